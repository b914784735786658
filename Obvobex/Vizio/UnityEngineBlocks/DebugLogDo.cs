/*
 * Logs any object to the Unity console as a logic block, passing the same value through to
 * messageOut before firing the unnamed trigger and the custom triggers.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("Log", "UnityEngine/Debug", ParentName = "Debug Do")]
    public class DebugLogDo : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(object), Name = "message")]
        public Variable messageIn;
        [Parameter(VariableType.Output, typeof(object), Name = "message")]
        public Variable messageOut;

        public override void OnInitializeDefaultData()
        {
            this.RegisterOutputTrigger("Exit");
        }

        [EntryTriggerAttribute]
        public void In()
        {
            // Because the parameter is typed as object, any input type is accepted, and Unity logs
            // its string form.
            UnityEngine.Debug.Log(messageIn.Value);
            messageOut.Value = messageIn.Value;
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
