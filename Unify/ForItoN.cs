/*
 * Counts from First Number up to, but not including, Last Number in Step increments. Next fires
 * once per value, with Real Index set to the current number and Index set to its offset from the
 * start. On Start fires before the loop and End Loop fires after it, when Length holds Last minus
 * First.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;


namespace Unify
{
    [VisualLogicBlock("For i to n", "Unify/Array", ParentName = "Loop")]
    [VisualLogicBlockDescription(
        "\n ---------------- \n By JalreTra")]
    public class ForItoN : LogicBlock
    {
        [Parameter(VariableType.In, typeof(int), Name = "First Number")]
        public Variable inI;
        [Parameter(VariableType.In, typeof(int), Name = "Last Number")]
        public Variable inN;
        [Parameter(VariableType.In, typeof(int), Name = "Step", Show = false)]
        public Variable step;
        
        [Parameter(VariableType.Out, typeof(int), Name = "Length")]
        public Variable len;
        [Parameter(VariableType.Out, typeof(int), Name = "Real Index")]
        public Variable outRI;
        [Parameter(VariableType.Out, typeof(int), Name = "Index")]
        public Variable out0;
        [EntryTrigger("For")]
        public void For()
        {
            int i = (int)inI.Value;
            int first = i;
            int n = (int)inN.Value;
            int s = (int)step.Value;
            // Length is Last minus First, not the number of iterations: first 2, last 8 and step 2
            // give a length of 6, but only 2, 4 and 6 are visited.
            int length = n - i;
            // Equal first and last values mean there is no work, so Error fires and On Start, Next
            // and End Loop do not.
            if (length == 0)
            {
                ActivateTrigger("Error");
                return;
            }
            ActivateTrigger("On Start");
            // The Next firings sit between StackOff and StackOn, which stay paired around the
            // loop.
            StackOff();

            for (; i < n; i += s)
            {
                outRI.Value = i;
                out0.Value = i - first;
                ActivateTrigger("Next");
            }

            StackOn();
            len.Value = length;
            ActivateTrigger("End Loop");
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("On Start");
            RegisterOutputTrigger("Next");
            RegisterOutputTrigger("End Loop");
            RegisterOutputTrigger("Error");
            // Step is hidden in the editor, so it defaults to 1 here.
            step.Value = 1; 
        }
    }
}
