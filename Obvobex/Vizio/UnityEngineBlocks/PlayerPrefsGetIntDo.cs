using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks {
    // Add the block to the toolbox.
    // block name (and prefered parent name).
    [VisualLogicBlock("GetInt", "UnityEngine/PlayerPrefs", ParentName = "PlayerPrefs Do")]
    public class PlayerPrefsGetIntDo : LogicBlock {
        // Define the custom variables that will be used to store the block's data.
        [Parameter(VariableType.In, typeof(string), Name = "key")]
        public Variable keyIn;
        /// <summary>
        /// Inputs are echoed to outputs so downstream blocks can read the same key and default.
        /// </summary>
        [Parameter(VariableType.Out, typeof(string), Name = "key")]
        public Variable keyOut;
        [Parameter(VariableType.In, typeof(int), Name = "defaultValue")]
        public Variable defaultValueIn;
        [Parameter(VariableType.Out, typeof(int), Name = "defaultValue")]
        public Variable defaultValueOut;
        [Parameter(VariableType.Out, typeof(int), Name = "result")]
        public Variable result;
        // Registers the trigger for the block.
        public override void OnInitializeDefaultData() { 
            base.RegisterOutputTrigger("Exit");
        }
        // Make a trigger corresponding to the event method to be executed every time the "InputTrigger", which has been attached, is activated.
        [EntryTrigger]
        public void In() {
            // A missing key yields defaultValueIn; the int cast throws if the input holds a boxed
            // value that is not an int.
            result.Value = PlayerPrefs.GetInt((string)(keyIn.Value), (int)(defaultValueIn.Value));
            keyOut.Value = keyIn.Value;
            defaultValueOut.Value = defaultValueIn.Value;
            base.ActivateTrigger();
            // Custom triggers fire after "Exit", as GetUseCustomTriggers opts in.
            base.ActivateCustomTriggers();
        }
        public override bool GetUseCustomTriggers() {
            return true;
        }
    }
}
