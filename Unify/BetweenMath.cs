/*
 * Tests whether Number lies strictly between Min and Max. It copies Number to the output
 * unchanged, sets Result, and fires the True or False trigger to match.
 */
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlock("Between", "Unify/Math", ParentName = "Algebra")]
    [VisualLogicBlockDescription("Check if number is between to number return true.\n ---------------- \n By Alex Marlow")]
    public class BetweenMath : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(float), Name = "Number")]
        public Variable innum;

        [Parameter(VariableType.Input, typeof(float), Name = "Min")]
        public Variable Min;

        [Parameter(VariableType.Input, typeof(float), Name = "Max")]
        public Variable Max;

        [Parameter(VariableType.Output, typeof(float), Name = "Number")]
        public Variable value;

        [Parameter(VariableType.Output, typeof(bool), Name = "Result")]
        public Variable Result;


        [EntryTrigger("In")]
        public void In()
        {
            value.Value = innum.Value;
            // Both bounds are exclusive. With Min 5 and Max 10, a Number of 5 or 10 gives False
            // and 7 gives True. If Min is not below Max, no number passes.
            if ((float)innum.Value < (float)Max.Value && (float)innum.Value > (float)Min.Value)
            {
                Result.Value = true;
                ActivateTrigger("True");
            }
            else
            {
                Result.Value = false;
                ActivateTrigger("False");
            }
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("True");
            RegisterOutputTrigger("False");
        }
    }
}
