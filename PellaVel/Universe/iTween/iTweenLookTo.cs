/*
 * Starts iTween's LookTo on a GameObject with an argument table built from the block's own
 * variables. Refresh, called from Awake, keeps every variable except target and error in
 * _parametres. In copies their current values into a new Hashtable keyed by name, hands it to
 * iTween and fires Out, or fires Error when target holds no GameObject.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Rotates a GameObject so it will look at a supplied Transform or Vector3 over time.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.LookTo", "iTween", ParentName = "iTweenLook")]
    [VisualLogicBlockDescriptionAttribute("Rotates a GameObject to look at a supplied Transform or Vector3 over time. FULL customization options.")]
    public class iTweenLookTo : LogicBlock
    {
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
        public Variable target;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Output, typeof(string), Name = "Error message")]
        public Variable error;

        private List<Variable> _parametres = new List<Variable>();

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

            Hashtable parametres = new Hashtable();

            foreach (Variable item in _parametres)
            {
                // For example, variables looktarget = (0, 1, 0) and time = 1.5 become the entries
                // looktarget and time. A repeated name makes Hashtable.Add throw.
                parametres.Add(item.Name, item.Value);
            }

            global::iTween.LookTo(target.Value as GameObject, parametres);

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

        public void Refresh()
        {
            // Cleared first so calling Refresh again rebuilds the list instead of appending
            // duplicates.
            _parametres.Clear();
            foreach (Variable item in variables)
            {
                if (item.Name != "error" && item.Name != "target")
                    _parametres.Add(item);
            }
        }
    }
}
