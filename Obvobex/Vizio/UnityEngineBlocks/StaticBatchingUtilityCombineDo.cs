using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks {
    // Add the block to the toolbox.
    // block name (and prefered parent name).
    [VisualLogicBlock("Combine", "UnityEngine/StaticBatchingUtility", ParentName = "StaticBatchingUtility Do")]
    public class StaticBatchingUtilityCombineDo : LogicBlock {
        // Define the custom variables that will be used to store the block's data.
        [Parameter(VariableType.In, typeof(GameObject), Name = "staticBatchRoot")]
        public Variable staticBatchRootIn;
        /// <summary>
        /// The root is passed through so later blocks can keep working on the same hierarchy.
        /// </summary>
        [Parameter(VariableType.Out, typeof(GameObject), Name = "staticBatchRoot")]
        public Variable staticBatchRootOut;
        // Registers the trigger for the block.
        public override void OnInitializeDefaultData() { 
            base.RegisterOutputTrigger("Exit");
        }
        // Make a trigger corresponding to the event method to be executed every time the "InputTrigger", which has been attached, is activated.
        [EntryTrigger]
        public void In() {
            // Static children under the root are merged for batching, so moving them afterwards no
            // longer moves what is drawn.
            StaticBatchingUtility.Combine((GameObject)(staticBatchRootIn.Value));
            staticBatchRootOut.Value = staticBatchRootIn.Value;
            base.ActivateTrigger();
            // Custom triggers fire after "Exit" as GetUseCustomTriggers opts in.
            base.ActivateCustomTriggers();
        }
        public override bool GetUseCustomTriggers() {
            return true;
        }
    }
}
