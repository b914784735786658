/*
 * Runs iTween's MoveAdd on a GameObject, forwarding the block's other variables as named iTween
 * arguments. _parametres is filled by Refresh when Awake runs. Each In turns those variables'
 * current values into a Hashtable keyed by name, calls iTween and fires Out. A missing target sets
 * the error message and fires Error with no iTween call.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Translates a GameObject`s position over time.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.MoveAdd", "iTween", ParentName = "iTweenMove")]
    [VisualLogicBlockDescriptionAttribute("Translates a GameObject`s position over time. FULL customization options.")]
    public class iTweenMoveAdd : LogicBlock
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
                parametres.Add(item.Name, item.Value);
            }

            global::iTween.MoveAdd(target.Value as GameObject, parametres);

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
            // Running Refresh here means _parametres reflects the variables present at Awake;
            // later additions need another Refresh.
            Refresh();
        }

        public void Refresh()
        {
            _parametres.Clear();
            foreach (Variable item in variables)
            {
                // Only the names target and error are excluded, so every other variable, whatever
                // its name, is sent to iTween as an argument.
                if (item.Name != "error" && item.Name != "target")
                    _parametres.Add(item);
            }
        }
    }
}
