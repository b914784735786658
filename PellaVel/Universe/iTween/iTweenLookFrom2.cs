namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;

    /// <summary>
    /// Describes a rotation that will look at a point (supplied as iTween( Target, Vector3 ) or iTween( Vector3) or on the transform (iTween( Transform ) or iTween( GameObject ) ) and then return to it`s starting rotation. This can be essential for many behaviors, especially homing projectiles, without the need to constantly retrigger the rotation behavior.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.LookFrom", "iTween", ParentName = "iTweenLook")]
    [VisualLogicBlockDescriptionAttribute("Instantly rotates a GameObject to look at the supplied Vector3 then returns it to it`s starting rotation over time. MINIMUM customization options.")]
    public class iTweenLookFrom2 : LogicBlock
    {
        /// <summary>
        /// Inputs with fixed names. looktarget must hold a boxed Vector3 and time a boxed float, or
        /// the casts in In throw.
        /// </summary>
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
            // An unset target or one of the wrong type gives null, which leads to the Error
            // trigger.
            GameObject targetObject = target.Value as GameObject;

            if (targetObject == null)
            {
                error.Value = "target is null";
                ActivateTrigger("Error");
                return;
            }

            // The target is checked, but the other two inputs are not. A cast failure here throws
            // before Out, and the error text is left unchanged.
            global::iTween.LookFrom(target.Value as GameObject, (Vector3)looktarget.Value, (float)time.Value);

            // Cleared on success so that an earlier failure message is not kept.
            error.Value = "";
            ActivateTrigger("Out");
        }

        /// <summary>
        /// Both triggers are registered here, so they exist before the first In call.
        /// </summary>
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Out");
            RegisterOutputTrigger("Error");
        }
    }
}
