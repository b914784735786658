/*
 * Wraps Unity's load-level-by-name call as a visual logic block: In loads the scene named by
 * nameIn, echoes that name to nameOut, then fires its triggers.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("LoadLevel", "UnityEngine/Application", ParentName = "Application Do")]
    public class ApplicationLoadLevelDo1 : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(string), Name = "name")]
        public Variable nameIn;
        [Parameter(VariableType.Output, typeof(string), Name = "name")]
        public Variable nameOut;

        public override void OnInitializeDefaultData()
        {
            this.RegisterOutputTrigger("Exit");
        }

        [EntryTriggerAttribute]
        public void In()
        {
            // A non-string input throws here, before nameOut is written or any trigger fires.
            UnityEngine.Application.LoadLevel((string)nameIn.Value);
            nameOut.Value = nameIn.Value;
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
