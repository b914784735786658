/*
 * Calls iTween's LookUpdate on a GameObject with arguments taken from the block's variables. Awake
 * runs Refresh to collect every variable other than target and error. Each In builds a fresh
 * Hashtable from their current values, passes it to iTween and fires Out, or fires Error when
 * target holds no GameObject.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;
    using System.Collections;
    using System.Collections.Generic;

    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.LookUpdate", "iTween", ParentName = "iTweenLook")]
    [VisualLogicBlockDescriptionAttribute("Rotates a GameObject to look at a supplied Transform or Vector3 over time. FULL customization options.")]
    public class iTweenLookUpdate : LogicBlock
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
                // A new Hashtable per call means no argument from an earlier call carries into
                // this one. Duplicate variable names make Add throw.
                parametres.Add(item.Name, item.Value);
            }

            global::iTween.LookUpdate(target.Value as GameObject, parametres);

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
            // Clearing before refilling keeps repeated Refresh calls from listing a variable
            // twice, which would make Hashtable.Add throw on the duplicate key in In.
            _parametres.Clear();
            foreach (Variable item in variables)
            {
                if (item.Name != "error" && item.Name != "target")
                    _parametres.Add(item);
            }
        }
    }
}
