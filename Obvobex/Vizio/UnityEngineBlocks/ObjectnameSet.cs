using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks {
    // Add the block to the toolbox.
    // block name (and prefered parent name).
    [VisualLogicBlock("name", "UnityEngine/Object", ParentName = "Object Set")]
    public class ObjectnameSet : LogicBlock {
        // Define the custom variables that will be used to store the block's data.
        public Variable ObjectIn;
        /// <summary>
        /// The new name is cast straight from the input, so a null input sets a null name rather
        /// than failing here.
        /// </summary>
        [Parameter(VariableType.In, typeof(string), Name = "name")]
        public Variable nameIn;
        public Variable ObjectOut;
        [Parameter(VariableType.Out, typeof(string), Name = "Error Message")]
        public Variable errorMessage;
        // Registers the trigger for the block.
        public override void OnInitializeDefaultData() { 
            // "Exit" is listed first and is the trigger the parameterless ActivateTrigger call
            // fires on success.
            base.RegisterOutputTrigger("Exit");
            // "Error" fires only when the input is not a Unity Object, and errorMessage says why.
            base.RegisterOutputTrigger("Error");
        }
        // Make a trigger corresponding to the event method to be executed every time the "InputTrigger", which has been attached, is activated.
        [EntryTrigger]
        public void In() {
            const bool SUCCESS = true;
            var instance = ObjectIn.Value as Object;
            // The "as" cast gives null both for a missing object and for a value of another type,
            // so both go to "Error".
            var success = instance != null;
            if( success == false ) {
                errorMessage.Value = "Object is NULL";
                base.ActivateTrigger("Error");
                return;
            }
            if( success == SUCCESS ) {
                instance.name = (string)(nameIn.Value);
                ObjectOut.Value = instance;
                base.ActivateTrigger();
            }
        }
    }
}
