/*
 * Computes one eased step of a float from currentValue toward targetValue at speed via
 * iTween.FloatUpdate and publishes it on Result. No target object is involved, so there is no null
 * check and no Error trigger; only Out is registered.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;

    /// <summary>
    /// Returns a float that is eased between a current and target value by the supplied speed.
    /// </summary>
    [VisualLogicBlockDescription("Returns a float that is eased between a current and target value by the supplied speed.")]
    [Obvobex.Vizio.Runtime.VisualLogicBlock("iTween.FloatUpdate", "iTween", ParentName = "iTweenMisc")]
    public class iTweenFloatUpdate : LogicBlock
    {
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(float), Name = "currentValue")]
        public Variable currentValue;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(float), Name = "targetValue")]
        public Variable targetValue;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(float), Name = "speed")]
        public Variable speed;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Output, typeof(float), Name = "Result")]
        public Variable Result;

        [Obvobex.Vizio.Runtime.EntryTrigger("In")]
        public void In()
        {
            // Each input is unboxed to float, so a non-float or null value throws out of In and
            // Out does not fire. Result is written first so blocks wired to Out read the new
            // value.
            Result.Value = global::iTween.FloatUpdate((float)currentValue.Value, (float)targetValue.Value, (float)speed.Value);

            ActivateTrigger("Out");
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Out");
        }
    }
}
