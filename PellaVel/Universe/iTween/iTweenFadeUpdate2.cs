/*
 * Fades a GameObject through iTween's FadeUpdate using three fixed inputs, target, alpha and time,
 * rather than a free argument list. In checks target, calls iTween with the two floats, clears the
 * error output and fires Out. A missing target sets the error text and fires Error without calling
 * iTween.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;

    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.FadeUpdate", "iTween", ParentName = "iTweenFade")]
    [VisualLogicBlockDescriptionAttribute("Similar to FadeTo but incredibly less expensive for usage inside the Update function or similar looping situations involving a `live` set of changing values. Does not utilize an EaseType. MINIMUM customization options.")]
    public class iTweenFadeUpdate2 : LogicBlock
    {
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
        public Variable target;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(float), Name = "alpha")]
        public Variable alpha;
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

            // The casts unbox, so alpha and time must each hold a boxed float. An int or double
            // throws InvalidCastException, and null throws NullReferenceException, out of In
            // before any trigger fires.
            global::iTween.FadeUpdate(target.Value as GameObject, (float)alpha.Value, (float)time.Value);

            error.Value = "";
            ActivateTrigger("Out");
        }

        public override void OnInitializeDefaultData()
        {
            // Names registered here must match the strings passed to ActivateTrigger in In.
            RegisterOutputTrigger("Out");
            RegisterOutputTrigger("Error");
        }
    }
}
