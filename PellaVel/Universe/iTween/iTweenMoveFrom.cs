/*
 * Calls iTween's MoveFrom on a GameObject, passing every block variable other than target and
 * error as a named argument. Refresh, run from Awake, caches those variables in _parametres. Each
 * In builds a Hashtable from their current values, hands it to iTween and fires Out, or fires
 * Error and skips iTween when target is missing.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;
    using System.Collections;
    using System.Collections.Generic;

    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.MoveFrom", "iTween", ParentName = "iTweenMove")]
    [VisualLogicBlockDescriptionAttribute("Instantly changes a GameObject`s position to a supplied destination then returns it to it`s starting position over time. FULL customization options.")]
    public class iTweenMoveFrom : LogicBlock
    {
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
        public Variable target;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Output, typeof(string), Name = "Error message")]
        public Variable error;

        /// <summary>
        /// Empty until Refresh runs, so an In call before Awake sends an empty Hashtable to iTween.
        /// </summary>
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
                // With no extra variables the table stays empty and iTween still receives it. With
                // duplicate names, Add throws and no trigger fires.
                parametres.Add(item.Name, item.Value);
            }

            global::iTween.MoveFrom(target.Value as GameObject, parametres);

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
            // Clearing keeps repeated Refresh calls from storing a variable twice, which would
            // make the Add in In throw on its duplicate key.
            _parametres.Clear();
            foreach (Variable item in variables)
            {
                if (item.Name != "error" && item.Name != "target")
                    _parametres.Add(item);
            }
        }
    }
}
