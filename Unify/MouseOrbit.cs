/*
 * Orbits a camera transform around a target from mouse input, pulling it in front of obstacles on
 * a chosen layer mask. Awake seeds the yaw and pitch from the camera's current angles, and the
 * starting distance from Distance. Each Orbit call then adds the mouse deltas and clamps the pitch
 * with the Y Limit bounds. It shortens the distance where a ray from the target hits something,
 * eases toward that distance, and places and rotates the camera before publishing the results.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Mouse Orbit", "Unify/Camera", ParentName = "Controller")]
    [VisualLogicBlockDescription("Rotate the transform around an object.\n Target is object you want Target 2 rotate around it.\n ---------------- \n By Alex Marlow")]
    public class MouseOrbit : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(Transform), Name = "Target")]
        public Variable _target;

        [Parameter(VariableType.Input, typeof(Transform), Name = "Camera")]
        public Variable _target2;

        [Parameter(VariableType.Input, typeof(Vector3), Name = "Distance", Show = false)]
        public Variable _dist;

        [Parameter(VariableType.Input, typeof(LayerMask), Name = "Line Of Sight Mask", DefaultValue = -1, Show = false)]
        public Variable lineOfSightMask;
        [Parameter(VariableType.Input, typeof(float), Name = "Closer Radius", DefaultValue = 0.2f, Show = false)]
        public Variable closerRadius;

        [Parameter(VariableType.Input, typeof(Vector2), Name = "Sensitivity", Show = false)]
        public Variable _sens;

        [Parameter(VariableType.Input, typeof(Vector2), Name = "Y Limit", Show = false)]
        public Variable _limit;

        [Parameter(VariableType.Output, typeof(Transform), Name = "Target")]
        public Variable outTarget;

        [Parameter(VariableType.Output, typeof(Transform), Name = "Camera")]
        public Variable outTarget2;

        [Parameter(VariableType.Output, typeof(Vector3), Name = "Position")]
        public Variable outPos;

        [Parameter(VariableType.Output, typeof(Quaternion), Name = "Rotation")]
        public Variable outRot;
        /// <summary>
        /// Yaw and pitch in degrees, the smoothed distance and its SmoothDamp velocity persist
        /// between calls; this state is what lets the orbit accumulate and ease.
        /// </summary>
        float x;
        float y;
        float currentDistance = 10;
        float distanceVelocity;

        public override void Awake()
        {
            // A missing Camera input falls back to the main camera, stored back into the variable
            // so Orbit uses it too.
            if ((Transform)_target2.Value == null)
                _target2.Value = Camera.main.transform;
            Vector3 angles = ((Transform)_target2.Value).eulerAngles;
            x = angles.y;
            y = angles.x;

            // Distance holds a negative z offset, so the default (0, 0, -5) starts the orbit 5
            // units away.
            currentDistance = -((Vector3)_dist.Value).z;
        }

        [EntryTrigger("Orbit")]
        public void Orbit()
        {
            // Exit fires on every call, even when nothing was moved, and after the outputs are
            // written when something was.
            if (_target.Value == null)
            {
                ActivateTrigger("Exit");
                return;
            }

            Transform target = _target.Value as Transform,
            cam = _target2.Value as Transform;
            Vector2 sens = (Vector2)_sens.Value;
            Vector2 limit = (Vector2)_limit.Value;
            Vector3 dist = (Vector3)_dist.Value;

            // Each step is the axis delta times sensitivity times 0.02, so a Mouse X delta of 1
            // with the default 250 adds 5 degrees of yaw.
            x += Input.GetAxis("Mouse X") * sens.x * 0.02f;
            y -= Input.GetAxis("Mouse Y") * sens.y * 0.02f;

            y = math.ClampAngle(y, limit.x, limit.y);

            Quaternion rotation = Quaternion.Euler(y, x, 0);

            Vector3 direction = rotation * -Vector3.forward;
            // The ray runs from the target back toward the camera for the full configured
            // distance. A hit 3 units out with Closer Radius 0.2 yields 2.8.
            float distance = AdjustLineOfSight(target.position, direction, -dist.z);

            // Easing over about 0.06 seconds keeps the camera from snapping when an obstacle
            // appears or clears.
            currentDistance = Mathf.SmoothDamp(currentDistance, distance, ref distanceVelocity, .06f);
            dist.z = -currentDistance;

            // The whole offset is rotated, so Distance x and y shift the camera sideways and up
            // within the orbit frame.
            Vector3 position = rotation * dist + target.position;

            outRot.Value = cam.rotation = rotation;
            outPos.Value = cam.position = position;
            outTarget.Value = target;
            outTarget2.Value = cam;
            ActivateTrigger("Exit");
        }

        private float AdjustLineOfSight(Vector3 target, Vector3 direction, float distance)
        {
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(target, direction, out hit, distance, (int)(LayerMask)lineOfSightMask.Value))
                return hit.distance - (float)closerRadius.Value;
            return distance;
        }

        public override void OnInitializeDefaultData()
        {
            this._sens.Value = new Vector2(250, 120);
            this._limit.Value = new Vector2(-20, 80);
            this._dist.Value = new Vector3(0, 0, -5);
            this.RegisterOutputTrigger("Exit");
        }
    }
}
