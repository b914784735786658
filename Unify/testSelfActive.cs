/*
 * Flips a GameObject's active flag each time the chosen key is pressed, checking the key during
 * Unity's per-frame Update event.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Obvobex.Vizio.Runtime.Core;

namespace Unify
{
    [VisualLogicBlock("Toggle ","Tests")]
    public class testSelfActive : LogicBlock
    {
        [Parameter(VariableType.In, typeof(GameObject), Name = "Target")]
        public Variable target;
        [Parameter(VariableType.In, typeof(KeyCode), Name = "Key" )]
        public Variable key;

        [MonoBehaviourEvent(MonoBehaviourEventType.Update)]
        public void Update(params object[] parametres)
        {
            // GetKeyDown is true only on the frame the key goes down, so holding the key toggles
            // just once.
            if(Input.GetKeyDown((KeyCode)key.Value))
            {
                Toggle();
            }
        }

        /// <summary>
        /// Reads the active flag and writes its opposite, so each call switches the state.
        /// </summary>
        void Toggle()
        {
            ((GameObject)target.Value).active = !((GameObject)target.Value).active;
        }
    }
}
