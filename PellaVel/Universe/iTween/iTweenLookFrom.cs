namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Describes a rotation that will look at a point (supplied as iTween( Target, Vector3 ) or iTween( Vector3) or on the transform (iTween( Transform ) or iTween( GameObject ) ) and then return to it`s starting rotation. This can be essential for many behaviors, especially homing projectiles, without the need to constantly retrigger the rotation behavior.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.LookFrom", "iTween", ParentName = "iTweenLook")]
    [VisualLogicBlockDescriptionAttribute("Instantly rotates a GameObject to look at the supplied Vector3 then returns it to it`s starting rotation over time. FULL customization options.")]
    public class iTweenLookFrom : LogicBlock
    {
        /// <summary>
        /// The object that is turned. Where it looks and for how long come only from the forwarded
        /// options.
        /// </summary>
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
        public Variable target;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Output, typeof(string), Name = "Error message")]
        public Variable error;

        /// <summary>
        /// Filled in Awake from all variables except "error" and "target". Each entry becomes one
        /// option of the LookFrom call.
        /// </summary>
        private List<Variable> _parametres = new List<Variable>();

        [Obvobex.Vizio.Runtime.EntryTrigger("In")]
        public void In()
        {
            GameObject targetObject = target.Value as GameObject;

            // A null target or a wrong-typed value stops here, and iTween is not called.
            if (targetObject == null)
            {
                error.Value = "target is null";
                ActivateTrigger("Error");
                return;
            }

            // A fresh table each time, so the values are captured per trigger and never shared
            // between calls.
            Hashtable parametres = new Hashtable();

            foreach (Variable item in _parametres)
            {
                // Keys are the input names as they stand. A repeated name makes Hashtable.Add
                // throw, and then neither Out nor Error fires.
                parametres.Add(item.Name, item.Value);
            }

            global::iTween.LookFrom(target.Value as GameObject, parametres);

            // Success clears any message left from an earlier Error.
            error.Value = "";
            ActivateTrigger("Out");
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Out");
            RegisterOutputTrigger("Error");
        }

        public override void Awake()
        {
            Refresh();
        }

        /// <summary>
        /// Call this again after adding or renaming inputs, or the new inputs are not forwarded.
        /// Clear comes first so that entries are never duplicated.
        /// </summary>
        public void Refresh()
        {
            _parametres.Clear();
            foreach (Variable item in variables)
            {
                if (item.Name != "error" && item.Name != "target")
                    _parametres.Add(item);
            }
        }
    }
}
