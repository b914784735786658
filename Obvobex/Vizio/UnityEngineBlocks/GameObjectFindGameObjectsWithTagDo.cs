/*
 * Finds every active GameObject carrying a tag as a logic block: In writes the array to result,
 * echoes the tag to tagOut, then fires its triggers.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("FindGameObjectsWithTag", "UnityEngine/GameObject", ParentName = "GameObject Do")]
    public class GameObjectFindGameObjectsWithTagDo : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(string), Name = "tag")]
        public Variable tagIn;
        [Parameter(VariableType.Output, typeof(string), Name = "tag")]
        public Variable tagOut;
        [Parameter(VariableType.Output, typeof(GameObject[]), Name = "result")]
        public Variable result;

        public override void OnInitializeDefaultData()
        {
            this.RegisterOutputTrigger("Exit");
        }

        [EntryTriggerAttribute]
        public void In()
        {
            // Unity returns an empty array when nothing matches but throws for a tag not defined
            // in the project, so in that case neither output is set.
            result.Value = GameObject.FindGameObjectsWithTag((string)tagIn.Value);
            tagOut.Value = tagIn.Value;
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
