using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks {
    // Add the block to the toolbox.
    // block name (and prefered parent name).
    [VisualLogicBlock("Destroy", "UnityEngine/Object", ParentName = "Object Do")]
    public class ObjectDestroyDo : LogicBlock {
        // Define the custom variables that will be used to store the block's data.
        public Variable objIn;
        /// <summary>
        /// The object is echoed out at once, but it is destroyed after tIn seconds, so later use
        /// may find it gone.
        /// </summary>
        public Variable objOut;
        [Parameter(VariableType.In, typeof(float), Name = "t")]
        public Variable tIn;
        [Parameter(VariableType.Out, typeof(float), Name = "t")]
        public Variable tOut;
        // Registers the trigger for the block.
        public override void OnInitializeDefaultData() { 
            base.RegisterOutputTrigger("Exit");
        }
        // Make a trigger corresponding to the event method to be executed every time the "InputTrigger", which has been attached, is activated.
        [EntryTrigger]
        public void In() {
            // Destruction is delayed by tIn seconds; 0 destroys it at the end of the current
            // frame, not immediately.
            Object.Destroy((Object)(objIn.Value), (float)(tIn.Value));
            objOut.Value = objIn.Value;
            tOut.Value = tIn.Value;
            base.ActivateTrigger();
            // Custom triggers fire after "Exit" because GetUseCustomTriggers returns true.
            base.ActivateCustomTriggers();
        }
        public override bool GetUseCustomTriggers() {
            return true;
        }
    }
}
