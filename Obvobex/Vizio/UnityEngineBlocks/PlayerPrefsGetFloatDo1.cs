using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks {
    // Add the block to the toolbox.
    // block name (and prefered parent name).
    [VisualLogicBlock("GetFloat", "UnityEngine/PlayerPrefs", ParentName = "PlayerPrefs Do")]
    public class PlayerPrefsGetFloatDo1 : LogicBlock {
        // Define the custom variables that will be used to store the block's data.
        [Parameter(VariableType.In, typeof(string), Name = "key")]
        public Variable keyIn;
        /// <summary>
        /// The key is echoed out unchanged for downstream blocks.
        /// </summary>
        [Parameter(VariableType.Out, typeof(string), Name = "key")]
        public Variable keyOut;
        [Parameter(VariableType.Out, typeof(float), Name = "result")]
        public Variable result;
        // Registers the trigger for the block.
        public override void OnInitializeDefaultData() { 
            base.RegisterOutputTrigger("Exit");
        }
        // Make a trigger corresponding to the event method to be executed every time the "InputTrigger", which has been attached, is activated.
        [EntryTrigger]
        public void In() {
            // With no default, a missing key returns 0.0, the same as a stored 0.
            result.Value = PlayerPrefs.GetFloat((string)(keyIn.Value));
            keyOut.Value = keyIn.Value;
            base.ActivateTrigger();
            // Custom triggers fire after "Exit" because GetUseCustomTriggers returns true.
            base.ActivateCustomTriggers();
        }
        public override bool GetUseCustomTriggers() {
            return true;
        }
    }
}
