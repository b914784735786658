/*
 * Steers a transform along an array of waypoints without moving it. Each Move call reports the
 * unit direction from the transform to the current waypoint, and advances the waypoint index once
 * the transform is within Pick Distance. The index persists across calls, so the caller must move
 * the transform between calls; Reset sends it back to the first point. Loop decides whether
 * reaching the end restarts the path or stops it with Complete.
 */
using UnityEngine;

using Obvobex.Vizio;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlockDescription("\n ---------------- \n By Alex Marlow")]
    [VisualLogicBlock("Path Follow", "Unify/AI", ParentName = "Follow")]
    public class PathFollower : LogicBlock
    {
        #region parameters
        [Parameter(VariableType.Input, typeof(Transform), Name = "Target")]
        public Variable _ctrl;

        [Parameter(VariableType.Input, typeof(Vector3[]), Name = "Path")]
        public Variable _path;

        [Parameter(VariableType.Input, typeof(float), Name = "Pick Distance")]
        public Variable _pickDist;

        [Parameter(VariableType.Input, typeof(bool), Name = "Loop")]
        public Variable _loop;

        [Parameter(VariableType.Output, typeof(Transform), Name = "Target")]
        public Variable outCharacter;

        [Parameter(VariableType.Output, typeof(Vector3), Name = "Move Direction")]
        public Variable outMovedirecion;

        [Parameter(VariableType.Output, typeof(Vector3), Name = "Current Point")]
        public Variable outCurPoint;

        [Parameter(VariableType.Output, typeof(string), Name = "Error")]
        public Variable error;
        #endregion
        Vector3 moveDirection = new Vector3();
        /// <summary>
        /// Index of the waypoint being approached; a value equal to the path length marks the end
        /// of the path.
        /// </summary>
        int curPoint = 0;

        [EntryTrigger("Move")]
        public void move()
        {
            outCharacter.Value = _ctrl.Value;
            Transform tr = _ctrl.Value as Transform;
            if (tr == null)
            {
                error.Value = "Target is null";
                ActivateTrigger("Error");
                return;
            }
            // An empty array fires Complete on every call, with Loop on or off.
            if (_path.Value == null)
            {
                error.Value = "Path is Empty";
                ActivateTrigger("Error");
                return;
            }
            Vector3[] path = (Vector3[])_path.Value;
            bool loop = (bool)_loop.Value;
            // With Loop on, passing the last point fires Complete and then continues toward point
            // 0 in the same call. With Loop off, Complete fires on every call until Reset.
            if (curPoint >= path.Length && loop == true)
            {
                curPoint = 0;
                ActivateTrigger("Complete");
                if (path.Length == 0) return;
            }
            else if (curPoint >= path.Length && loop == false)
            {
                ActivateTrigger("Complete");
                return;
            }

            moveDirection = path[curPoint] - tr.position;
            float dist = moveDirection.magnitude;

            moveDirection = moveDirection.normalized;

            outMovedirecion.Value = moveDirection;
            outCurPoint.Value = path[curPoint];

            // Only one waypoint is taken per call, and Next fires even on the call that advances,
            // still reporting the waypoint just reached.
            if (dist <= (float)_pickDist.Value)
            {
                curPoint++;
            }
            ActivateTrigger("Next");
        }

        [EntryTrigger("Reset")]
        public void reset()
        {
            curPoint = 0;
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Next");
            RegisterOutputTrigger("Complete");
            RegisterOutputTrigger("Error");
        }
    }
}
