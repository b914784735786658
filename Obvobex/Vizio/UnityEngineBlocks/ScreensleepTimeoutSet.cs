/*
 * Writes Screen.sleepTimeout from a logic block's int input, then fires the block's triggers; no
 * output passes the value on.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("sleepTimeout","UnityEngine/Screen", ParentName="Screen Set")]
    public class ScreensleepTimeoutSet : LogicBlock 
    {
        [Parameter(VariableType.In, typeof(int), Name="sleepTimeout")]
        public Variable sleepTimeout;

        public ScreensleepTimeoutSet()
        {
        }        

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }        

        [EntryTrigger]
        public void In()
        {
            // The value is the number of seconds of inactivity before the screen dims, or a
            // SleepTimeout constant such as NeverSleep (-1); the input must hold a boxed int.
            UnityEngine.Screen.sleepTimeout = ((int)sleepTimeout.Value);

            ActivateTrigger();

            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
