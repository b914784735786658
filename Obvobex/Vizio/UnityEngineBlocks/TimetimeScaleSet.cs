/*
 * Sets the global Time.timeScale from its float input, then fires the default output and the
 * custom triggers; the block has no output pins of its own.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("timeScale", "UnityEngine/Time", ParentName = "Time Set")]
    public class TimetimeScaleSet : Obvobex.Vizio.Runtime.LogicBlock
    {
        [Parameter(VariableType.In, typeof(float), Name = "timeScale")]
        public Variable timeScale;

        public TimetimeScaleSet()
        {
        }
        
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }

        [EntryTrigger]
        public void In()
        {
            // The change is global and affects everything driven by scaled time: 0 pauses it, 0.5
            // halves its speed and 1 restores normal speed.
            UnityEngine.Time.timeScale = (float) timeScale.Value;
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
