/*
 * Rotates target toward a point with iTween.LookTo, taking just three inputs: the GameObject, a
 * Vector3 to face and a duration. A missing target fires Error with a message and skips iTween.
 * Otherwise iTween is called, the error output is emptied and Out fires.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;

    /// <summary>
    /// Rotates a GameObject so it will look at a supplied Transform or Vector3 over time.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.LookTo", "iTween", ParentName = "iTweenLook")]
    [VisualLogicBlockDescriptionAttribute("Rotates a GameObject to look at a supplied Transform or Vector3 over time. MINIMUM customization options.")]
    public class iTweenLookTo2 : LogicBlock
    {
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
        public Variable target;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(Vector3), Name = "looktarget")]
        public Variable looktarget;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(float), Name = "time")]
        public Variable time;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Output, typeof(string), Name = "Error message")]
        public Variable error;

        [Obvobex.Vizio.Runtime.EntryTrigger("In")]
        public void In()
        {
            GameObject targetObject = target.Value as GameObject;

            if (targetObject == null)
            {
                error.Value = "target is null";
                ActivateTrigger("Error");
                return;
            }

            // looktarget must hold a boxed Vector3 and time a boxed float. Any other type, or
            // null, makes the unboxing cast throw out of In, so neither trigger fires.
            global::iTween.LookTo(target.Value as GameObject, (Vector3)looktarget.Value, (float)time.Value);

            error.Value = "";
            ActivateTrigger("Out");
        }

        public override void OnInitializeDefaultData()
        {
            // Registers the two output names that In activates; the strings must match exactly.
            RegisterOutputTrigger("Out");
            RegisterOutputTrigger("Error");
        }
    }
}
