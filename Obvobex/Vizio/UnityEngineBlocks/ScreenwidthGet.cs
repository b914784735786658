using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks {
    // Add the block to the toolbox.
    // block name (and prefered parent name).
    [VisualLogicBlock("width", "UnityEngine/Screen", ParentName = "Screen Get")]
    public class ScreenwidthGet : LogicBlock {
        // Define the custom variables that will be used to store the block's data.
        [Parameter(VariableType.Out, typeof(int), Name = "width")]
        [ParameterEvents(OnGetValueDelegate = "widthOut_onGetValue")]
        public Variable width;
        /// <summary>
        /// The width is read whenever the output is requested, so it follows resolution changes
        /// without an entry trigger.
        /// </summary>
        public void widthOut_onGetValue(VariableEventArgs args) {
            args.variableValue = Screen.width; // Same as return value.
        }
    }
}
