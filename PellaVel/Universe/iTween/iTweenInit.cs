/*
 * Calls iTween.Init on the GameObject in target when In fires, then fires Out. When target holds
 * no GameObject, it writes "target is null" to the error output and fires Error instead, without
 * calling iTween.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;

    /// <summary>
    /// Sets up a GameObject to avoid hiccups when an initial iTween is added.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.Init", "iTween", ParentName = "iTweenMisc")]
    [VisualLogicBlockDescriptionAttribute("Sets up a GameObject to avoid hiccups when an initial iTween is added. It`s advisable to run this on every object you intend to run iTween on in its Start or Awake.")]
    public class iTweenInit : LogicBlock
    {
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
        public Variable target;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Output, typeof(string), Name = "Error message")]
        public Variable error;

        [Obvobex.Vizio.Runtime.EntryTrigger("In")]
        public void In()
        {
            GameObject targetObject = target.Value as GameObject;

            // A destroyed GameObject also compares equal to null under Unity's overloaded
            // operator, so it takes this branch too.
            if (targetObject == null)
            {
                error.Value = "target is null";
                ActivateTrigger("Error");
                return;
            }

            global::iTween.Init(target.Value as GameObject);

            // Reset to an empty string on success so the output does not carry a message from an
            // earlier failed call.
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
