/*
 * Applies iTween.LookUpdate to target with a fixed looktarget Vector3 and a time float instead of
 * an argument table. In rejects a missing target by writing the error text and firing Error.
 * Otherwise it calls iTween, empties the error output and fires Out.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;

    /// <summary>
    /// Rotates a GameObject so it will look at a supplied Transform or Vector3 over time.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.LookUpdate", "iTween", ParentName = "iTweenLook")]
    [VisualLogicBlockDescriptionAttribute("Rotates a GameObject to look at a supplied Transform or Vector3 over time. MINIMUM customization options.")]
    public class iTweenLookUpdate2 : LogicBlock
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

            // Both casts unbox: looktarget must be a Vector3 and time a float. A double or int in
            // time throws InvalidCastException rather than converting.
            global::iTween.LookUpdate(target.Value as GameObject, (Vector3)looktarget.Value, (float)time.Value);

            // Emptied on success so a message left by a previous failed call does not remain
            // visible.
            error.Value = "";
            ActivateTrigger("Out");
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Out");
            RegisterOutputTrigger("Error");
        }
    }
}
