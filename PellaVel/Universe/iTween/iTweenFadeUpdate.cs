/*
 * Drives iTween's FadeUpdate from a visual logic graph, passing every block variable except target
 * and error to iTween as a named argument. Awake calls Refresh to snapshot those variables into
 * _parametres. Each In call copies their current values into a new Hashtable, calls iTween and
 * fires Out. When target holds no usable GameObject, it fires Error and skips iTween.
 */
namespace PellaVel.Universe.iTween
{
    using Obvobex.Vizio.Runtime;
    using UnityEngine;
    using PellaVel;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Utilize iTween to fade the opacity of a GameObject or GUITexture.
    /// </summary>
    [Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("iTween.FadeUpdate", "iTween", ParentName = "iTweenFade")]
    [VisualLogicBlockDescriptionAttribute("Similar to FadeTo but incredibly less expensive for usage inside the Update function or similar looping situations involving a `live` set of changing values. Does not utilize an EaseType. FULL customization options.")]
    public class iTweenFadeUpdate : LogicBlock
    {
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
        public Variable target;
        [Obvobex.Vizio.Runtime.Parameter(VariableType.Output, typeof(string), Name = "Error message")]
        public Variable error;

        /// <summary>
        /// Filled only by Refresh, so it is empty before Awake and misses variables added later
        /// until Refresh runs again.
        /// </summary>
        private List<Variable> _parametres = new List<Variable>();

        [Obvobex.Vizio.Runtime.EntryTrigger("In")]
        public void In()
        {
            GameObject targetObject = target.Value as GameObject;

            // A value that is not a GameObject, or a destroyed one under Unity's overloaded
            // equality, also lands here.
            if (targetObject == null)
            {
                error.Value = "target is null";
                ActivateTrigger("Error");
                return;
            }

            Hashtable parametres = new Hashtable();

            foreach (Variable item in _parametres)
            {
                // Keys are variable names: variables alpha = 0.5 and time = 2 yield {alpha: 0.5,
                // time: 2}. Two variables with the same name make Hashtable.Add throw, and then
                // neither trigger fires.
                parametres.Add(item.Name, item.Value);
            }

            global::iTween.FadeUpdate(target.Value as GameObject, parametres);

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
            _parametres.Clear();
            foreach (Variable item in variables)
            {
                if (item.Name != "error" && item.Name != "target")
                    _parametres.Add(item);
            }
        }
    }
}
