/*
 * Moves target with iTween.MoveAdd using a Vector3 amount and a float time. In validates target
 * first, firing Error with a message if it is missing. On success it calls iTween, empties the
 * error output and fires Out.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;

    /// <summary>
    /// Translates a GameObject`s position over time.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.MoveAdd", "iTween", ParentName = "iTweenMove")]
    [VisualLogicBlockDescriptionAttribute("Translates a GameObject`s position over time. MINIMUM customization options.")]
    public class iTweenMoveAdd2 : LogicBlock
    {
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
        public Variable target;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(Vector3), Name = "amount")]
        public Variable amount;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(float), Name = "time")]
        public Variable time;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Output, typeof(string), Name = "Error message")]
        public Variable error;

        [Obvobex.Vizio.Runtime.EntryTrigger("In")]
        public void In()
        {
            GameObject targetObject = target.Value as GameObject;

            // A target.Value that is null, is not a GameObject, or is a destroyed GameObject
            // reaches this branch.
            if (targetObject == null)
            {
                error.Value = "target is null";
                ActivateTrigger("Error");
                return;
            }

            // amount must hold a boxed Vector3 and time a boxed float. A null or mismatched value
            // throws out of In, so neither Out nor Error fires.
            global::iTween.MoveAdd(target.Value as GameObject, (Vector3)amount.Value, (float)time.Value);

            error.Value = "";
            ActivateTrigger("Out");
        }

        public override void OnInitializeDefaultData()
        {
            // Registers the two trigger names In activates; the strings must match exactly.
            RegisterOutputTrigger("Out");
            RegisterOutputTrigger("Error");
        }
    }
}
