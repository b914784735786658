using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks {
    // Add the block to the toolbox.
    // block name (and prefered parent name).
    [VisualLogicBlock("GetInt", "UnityEngine/PlayerPrefs", ParentName = "PlayerPrefs Do")]
    public class PlayerPrefsGetIntDo1 : LogicBlock {
        // Define the custom variables that will be used to store the block's data.
        [Parameter(VariableType.In, typeof(string), Name = "key")]
        public Variable keyIn;
        /// <summary>
        /// The key is passed through unchanged so later blocks can reuse it without wiring the
        /// input again.
        /// </summary>
        [Parameter(VariableType.Out, typeof(string), Name = "key")]
        public Variable keyOut;
        [Parameter(VariableType.Out, typeof(int), Name = "result")]
        public Variable result;
        // Registers the trigger for the block.
        public override void OnInitializeDefaultData() { 
            base.RegisterOutputTrigger("Exit");
        }
        // Make a trigger corresponding to the event method to be executed every time the "InputTrigger", which has been attached, is activated.
        [EntryTrigger]
        public void In() {
            // With no default given, PlayerPrefs returns 0 when the key is missing, so a stored 0
            // and an absent key look the same.
            result.Value = PlayerPrefs.GetInt((string)(keyIn.Value));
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
