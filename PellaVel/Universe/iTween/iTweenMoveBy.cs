/*
 * Drives iTween's MoveBy on a GameObject with an argument table assembled from the block's
 * variables. Awake calls Refresh to gather every variable except target and error. In copies their
 * values into a new Hashtable keyed by variable name, calls iTween and fires Out. When target
 * holds no GameObject, it fires Error without calling iTween.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Adds the supplied coordinates to a GameObject`s position.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.MoveBy", "iTween", ParentName = "iTweenMove")]
    [VisualLogicBlockDescriptionAttribute("Adds the supplied coordinates to a GameObject`s position. FULL customization options.")]
    public class iTweenMoveBy : LogicBlock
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
                // For example, variables amount = (0, 2, 0) and time = 1 produce the Hashtable
                // {amount: (0, 2, 0), time: 1}. A name appearing twice throws from Add.
                parametres.Add(item.Name, item.Value);
            }

            global::iTween.MoveBy(target.Value as GameObject, parametres);

            error.Value = "";
            // Out fires only after iTween.MoveBy returns, so blocks connected to Out run after the
            // call has been made.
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
            _parametres.Clear();
            foreach (Variable item in variables)
            {
                if (item.Name != "error" && item.Name != "target")
                    _parametres.Add(item);
            }
        }
    }
}
