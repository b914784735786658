/*
 * Draws a random integer between two bounds with the int overload of Random.Range, writes it to
 * result, echoes both bounds to their outputs and then fires the default output and the custom
 * triggers.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{

    [VisualLogicBlock("Range", "UnityEngine/Random", ParentName = "Random Do")]
    public class RandomRangeDo1 : Obvobex.Vizio.Runtime.LogicBlock
    {
        [Parameter(VariableType.In, typeof(int), Name = "min")]
        public Variable minIn;
        [Parameter(VariableType.Out, typeof(int), Name = "min")]
        public Variable minOut;
        [Parameter(VariableType.In, typeof(int), Name = "max")]
        public Variable maxIn;
        [Parameter(VariableType.Out, typeof(int), Name = "max")]
        public Variable maxOut;
        [Parameter(VariableType.Out, typeof(int), Name = "result")]
        public Variable result;

        public RandomRangeDo1()
        {
        }
        
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }

        [EntryTrigger]
        public void In()
        {
            // The int overload includes min and excludes max, so min 0 and max 10 yields a value
            // from 0 through 9, and equal bounds return that value; both inputs must hold boxed
            // ints or the cast throws.
            result .Value =  UnityEngine.Random.Range((int) minIn.Value, (int) maxIn.Value);
            minOut .Value =  (int) minIn.Value;
            maxOut .Value =  (int) maxIn.Value;
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
