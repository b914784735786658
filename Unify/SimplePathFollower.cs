/*
 * Moves a transform along an array of waypoints at a fixed speed. Each Move call steps it toward
 * the current waypoint in world space, reports the direction and the waypoint, and advances to the
 * next waypoint once within Pick Distance. The waypoint index persists between calls until Reset.
 * Loop decides whether reaching the end restarts at the first point or keeps firing Complete.
 */
using UnityEngine;

using Obvobex.Vizio;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlock("Simple Path Follow", "Unify/AI", ParentName = "Follow")]
    [VisualLogicBlockDescription("\n ---------------- \n By Alex Marlow")]
    public class SimplePathFollower : LogicBlock
    {
        #region parameters
        [Parameter(VariableType.Input, typeof(Transform), Name = "Target")]
        public Variable _ctrl;

        [Parameter(VariableType.Input, typeof(Vector3[]), Name = "Path")]
        public Variable _path;

        [Parameter(VariableType.Input, typeof(float), Name = "Move Speed", DefaultValue = 5)]
        public Variable _speed;

        [Parameter(VariableType.Input, typeof(float), Name = "Pick Distance", DefaultValue = 0.5f)]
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
        /// Persistent waypoint index; a value equal to the path length means the whole path has
        /// been walked.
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
            // A looped path wraps and, after Complete fires, still steps toward point 0 in this
            // same call.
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

            // Normalizing removes the distance from the step so that speed alone sets its length.
            // Right on a waypoint the vector is zero and no step is taken.
            moveDirection = moveDirection.normalized;

            // The step is scaled by frame time: Move Speed 5 at 0.02 seconds per frame moves 0.1
            // units per call.
            tr.Translate(moveDirection * (float)_speed.Value * Time.deltaTime, Space.World);

            outMovedirecion.Value = moveDirection;
            outCurPoint.Value = path[curPoint];

            // dist was measured before the step, so with the default 0.5 the point is picked when
            // the pre-move distance is at most 0.5.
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
