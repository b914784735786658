/*
 * Moves target with iTween.MoveBy from two fixed inputs, a Vector3 amount and a float time. When
 * target holds no GameObject, In writes the error text and fires Error. Otherwise it calls iTween,
 * empties the error output and fires Out.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;

    /// <summary>
    /// Adds the supplied x, y, and z coordinates to a GameObject`s position.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.MoveBy", "iTween", ParentName = "iTweenMove")]
    [VisualLogicBlockDescriptionAttribute("Adds the supplied coordinates to a GameObject`s position. MINIMUM customization options.")]
    public class iTweenMoveBy2 : LogicBlock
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

            if (targetObject == null)
            {
                error.Value = "target is null";
                ActivateTrigger("Error");
                return;
            }

            // The unboxing casts require amount to be a Vector3 and time a float. Null or another
            // type throws InvalidCastException or NullReferenceException out of In.
            global::iTween.MoveBy(target.Value as GameObject, (Vector3)amount.Value, (float)time.Value);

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
