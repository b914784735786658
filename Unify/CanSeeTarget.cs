/*
 * Decides whether one transform has a clear line of sight to another within a range, writing the
 * answer to Result and firing True, False or Error. Checks run cheapest first: null inputs, then
 * straight-line distance, then a physics line cast between the two positions lifted by Height.
 * Error doubles as a status message and is written on most outcomes, not only on failures.
 */
using UnityEngine;

using Obvobex.Vizio;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlock("Can See Target", "Unify/AI")]
    public class CanSeeTarget : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(Transform), Name = "From")]
        public Variable _from;

        [Parameter(VariableType.Input, typeof(Transform), Name = "To")]
        public Variable _to;

        [Parameter(VariableType.Input, typeof(Vector3), Name = "Height")]
        public Variable _height;

        [Parameter(VariableType.Input, typeof(float), Name = "See Range", DefaultValue = 10)]
        public Variable _seeRange;

        [Parameter(VariableType.Output, typeof(bool), Name = "Result")]
        public Variable result;

        [Parameter(VariableType.Output, typeof(string), Name = "Error")]
        public Variable error;

        [EntryTrigger("Can See Target ?")]
        public void cst()
        {
            Transform from = this._from.Value as Transform,
            to = this._to.Value as Transform;
            float range = (float)_seeRange.Value;
            Vector3 height = (Vector3)_height.Value;

            if (from == null || to == null)
            {
                error.Value = "From or To value is null";
                ActivateTrigger("Error");
                ActivateTrigger("False");
                return;
            }

            // The range test uses the unraised positions, so Height does not affect it. With See
            // Range 10, a target 10.5 units away goes to False without any cast.
            if (Vector3.Distance(from.position, to.position) > range)
            {
                result.Value = false;
                error.Value = "Target is not in see range ( not a error )";
                ActivateTrigger("False");
                return;
            }

            bool hit = false;
            RaycastHit hitInfo = new RaycastHit();
            // Both ends are raised by Height (1.5 units up by default), so the line runs above the
            // feet. Only the first collider crossed counts.
            if (Physics.Linecast(from.position + height, to.position + height, out hitInfo))
            {
                Debug.DrawLine(from.position + height, hitInfo.point);
                // This line assigns and tests at once. The first collider crossed must report the
                // same Transform as To, so a wall or any other object in between ends in False.
                if (hit = hitInfo.transform == to)
                {
                    error.Value = "Yes, this is the Target( not a error )";
                    result.Value = true;
                    ActivateTrigger("True");
                    return;
                }
            }
            else
            {
                error.Value = "NO ( not a error )" + hit.ToString();
            }
            result.Value = false;
            ActivateTrigger("False");
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("True");
            RegisterOutputTrigger("False");
            RegisterOutputTrigger("Error");
            _height.Value = new Vector3(0, 1.5f, 0);
        }
    }
}
