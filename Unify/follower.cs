/*
 * Drives a CharacterController toward a target transform, using three speed bands chosen by
 * distance, plus gravity. While grounded, each Move call recomputes a flat direction to the
 * target, optionally faces it, and scales it to zero, Speed or Max Speed. In the air, the last
 * horizontal velocity is kept and only gravity builds up. The resulting velocity is applied
 * through the controller once per call, scaled by frame time.
 */
using UnityEngine;

using Obvobex.Vizio;
using Obvobex.Vizio.Runtime;


namespace Unify
{
    [VisualLogicBlockDescription("Max Speed use by block when character is far from target.\n Distance to target : X is minimum distance and Y is maximum distance\n ---------------- \n By Alex Marlow")]
    [VisualLogicBlock("Simple Follow Target", "Unify/AI", ParentName = "Follow")]
    public class follower : LogicBlock
    {
        #region parameters
        [Parameter(VariableType.Input, typeof(CharacterController), Name = "Character")]
        public Variable _ctrl;

        [Parameter(VariableType.Input, typeof(Transform), Name = "Target")]
        public Variable _target;

        [Parameter(VariableType.Input, typeof(float), Name = "Speed")]
        public Variable _speed;

        [Parameter(VariableType.Input, typeof(float), Name = "Max Speed")]
        public Variable _maxSpeed;

        [Parameter(VariableType.Input, typeof(float), Name = "Jump")]
        public Variable _jump;

        [Parameter(VariableType.Input, typeof(float), Name = "Gravity")]
        public Variable _gravity;

        [Parameter(VariableType.Input, typeof(Vector2), Name = "Distance to target")]
        public Variable _distLim;

        [Parameter(VariableType.Input, typeof(bool), Name = "Rotate Toward")]
        public Variable rotToward;

        [Parameter(VariableType.Output, typeof(CharacterController), Name = "Character")]
        public Variable outCharacter;

        [Parameter(VariableType.Output, typeof(Vector3), Name = "Move Direction")]
        public Variable outMovedirecion;

        [Parameter(VariableType.Output, typeof(string), Name = "Error")]
        public Variable error;
        #endregion
        /// <summary>
        /// Velocity carried between calls; its y component is what lets gravity accumulate while
        /// airborne.
        /// </summary>
        Vector3 moveDirection = new Vector3();

        [EntryTrigger("Move")]
        public void move()
        {
            outCharacter.Value = _ctrl.Value;
            CharacterController ctrl = (CharacterController)_ctrl.Value;
            if (ctrl == null)
            {
                error.Value = "CharacterController is null";
                ActivateTrigger("Error");
                return;
            }

            Transform target = _target.Value as Transform;
            if (target == null)
            {
                error.Value = "Target is null";
                ActivateTrigger("Error");
                return;
            }

            Transform tr = ctrl.transform;
            // X and Y are the lower and upper band edges. With the default (5, 15), a target 3
            // units away stops the character and fires Near Target, 20 away moves at Max Speed 10
            // and fires Far From Target, and 10 away moves at Speed 6.
            Vector2 distlim = (Vector2)_distLim.Value;

            // Each grounded call rebuilds moveDirection with y at 0, so gravity below subtracts
            // only one step and keeps the controller pressed down. Airborne calls keep subtracting
            // Gravity times deltaTime, about 0.196 per call with 9.8 at 0.02 seconds per frame.
            if (ctrl.isGrounded)
            {
                moveDirection = target.position - tr.position;
                // Distance is taken before y is zeroed, so a height difference counts toward the
                // bands while the movement stays horizontal.
                float dist = moveDirection.magnitude;
                moveDirection.y = 0;

                moveDirection = moveDirection.normalized;

                // Rotate the character toward target
                if ((bool)rotToward.Value && moveDirection != Vector3.zero)
                {
                    // Skipped for a zero direction, which happens when the target is straight
                    // above or below or at the same spot.
                    ctrl.transform.rotation = Quaternion.LookRotation(moveDirection);
                }

                // Apply speeds
                if (dist < distlim.x)
                {
                    moveDirection *= 0;
                    ActivateTrigger("Near Target");
                }
                else if (dist > distlim.y)
                {
                    moveDirection *= (float)_maxSpeed.Value;
                    ActivateTrigger("Far From Target");
                }
                else
                {
                    moveDirection *= (float)_speed.Value;
                }
                // Only grounded calls update this output; while airborne it keeps the last
                // grounded value.
                outMovedirecion.Value = moveDirection;
            }

            // Apply gravity
            moveDirection.y -= (float)_gravity.Value * Time.deltaTime;

            // Move the controller
            ctrl.Move(moveDirection * Time.deltaTime);
            // The argument-less trigger fires after every move, following any Near Target or Far
            // From Target trigger.
            ActivateTrigger();
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Done");
            RegisterOutputTrigger("Near Target");
            RegisterOutputTrigger("Far From Target");
            RegisterOutputTrigger("Error");
            _gravity.Value = 9.8f;
            _jump.Value = 5;
            _speed.Value = 6;
            _maxSpeed.Value = 10;
            _distLim.Value = new Vector2(5, 15);
        }
    }
}
