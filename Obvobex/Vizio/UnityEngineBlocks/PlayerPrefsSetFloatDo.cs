using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks {
    // Add the block to the toolbox.
    // block name (and prefered parent name).
    [VisualLogicBlock("SetFloat", "UnityEngine/PlayerPrefs", ParentName = "PlayerPrefs Do")]
    public class PlayerPrefsSetFloatDo : LogicBlock {
        // Define the custom variables that will be used to store the block's data.
        [Parameter(VariableType.In, typeof(string), Name = "key")]
        public Variable keyIn;
        /// <summary>
        /// Key and value are echoed out so a chain of blocks can reuse them.
        /// </summary>
        [Parameter(VariableType.Out, typeof(string), Name = "key")]
        public Variable keyOut;
        [Parameter(VariableType.In, typeof(float), Name = "value")]
        public Variable valueIn;
        [Parameter(VariableType.Out, typeof(float), Name = "value")]
        public Variable valueOut;
        // Registers the trigger for the block.
        public override void OnInitializeDefaultData() { 
            base.RegisterOutputTrigger("Exit");
        }
        // Make a trigger corresponding to the event method to be executed every time the "InputTrigger", which has been attached, is activated.
        [EntryTrigger]
        public void In() {
            // The value is cast directly to float, so a boxed int or double in valueIn throws
            // instead of converting.
            PlayerPrefs.SetFloat((string)(keyIn.Value), (float)(valueIn.Value));
            keyOut.Value = keyIn.Value;
            valueOut.Value = valueIn.Value;
            base.ActivateTrigger();
            // Custom triggers fire after "Exit" since GetUseCustomTriggers returns true.
            base.ActivateCustomTriggers();
        }
        public override bool GetUseCustomTriggers() {
            return true;
        }
    }
}
