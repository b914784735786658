/*
 * Rounds the float input with Mathf.RoundToInt and passes the original float through to an output
 * pin, then fires the default output followed by the custom triggers.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("RoundToInt", "UnityEngine/Mathf", ParentName = "Mathf Do")]
    public class MathfRoundToIntDo : Obvobex.Vizio.Runtime.LogicBlock
    {
        [Parameter(VariableType.In, typeof(float), Name = "f")]
        public Variable fIn;
        [Parameter(VariableType.Out, typeof(float), Name = "f")]
        public Variable fOut;
        [Parameter(VariableType.Out, typeof(int), Name = "result")]
        public Variable result;

        public MathfRoundToIntDo()
        {
        }
        
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }

        [EntryTrigger]
        public void In()
        {
            // The boxed value must be a float or the cast throws; halves round to the even
            // integer, so 2.5 gives 2 and 3.5 gives 4.
            result .Value =  UnityEngine.Mathf.RoundToInt((float) fIn.Value);
            fOut .Value =  (float) fIn.Value;
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
