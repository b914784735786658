/*
 * On the Billboard entry trigger, subtracts the To transform's position from the From transform's
 * position and outputs that vector, optionally scaled to unit length. If either transform is null,
 * the block stops with an Error message that names the transform by its position in the list.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Get Direction", "Unify/Transform", ParentName = "Transform Do")]
    [VisualLogicBlockDescription(
       "")]
    public class GetDirection : LogicBlock
    {
        [Parameter(VariableType.In, typeof(Transform), Name = "From")]
        public Variable _target;
        [Parameter(VariableType.In, typeof(Transform), Name = "To")]
        public Variable _target2;
        [Parameter(VariableType.In, typeof(bool), Name = "Normalized")]
        public Variable _normalize;

        [Parameter(VariableType.Out, typeof(Vector3), Name = "Direction")]
        public Variable dir;
        [Parameter(VariableType.Out, typeof(string), Name = "Error")]
        public Variable error;

        [EntryTrigger("Billboard")]
        public void Culc()
        {
            Transform[] targets = new Transform[]{
                (Transform)_target.Value,
                (Transform)_target2.Value
            };
            // The counter starts at 1, so the message reads Target 1 for From and Target 2 for To.
            int i = 1;
            foreach (Transform tran in targets)
            {
                if (tran == null)
                {
                    error.Value = "Target " + i + "is null";
                    ActivateTrigger("Error");
                    return;
                }
                i++;
            }

            // The vector points from To toward From: From at (5,0,0) and To at (1,0,0) give
            // (4,0,0), or (1,0,0) when normalized.
            Vector3 direction = targets[0].position - targets[1].position;
            if ((bool)_normalize.Value)
            {
                // Equal positions give a zero vector, which stays zero when normalized.
                direction = direction.normalized;
            }
            dir.Value = direction;
            ActivateTrigger("Done");
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Next");
            RegisterOutputTrigger("Done");
            RegisterOutputTrigger("Error");
        }
    }
}
