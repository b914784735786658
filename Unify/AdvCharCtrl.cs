/*
 * Drives a Unity CharacterController each time the Move entry trigger fires. It reads a move
 * direction and tuning values, eases horizontal velocity toward the target, applies gravity and
 * any pending jump, moves the controller and turns it toward the face direction. Jump only sets a
 * flag, and the next Move call consumes it inside ApplyGravity, so a jump takes effect only when
 * Move runs. Horizontal velocity, vertical speed and facing persist in fields between calls, and
 * the results are copied to the outputs before the default trigger fires.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Unify
{
    /// <summary>
    /// Procesing Character Controller Input
    /// </summary>
    [VisualLogicBlock("Advance Controller","Unify/Character" )]
    [VisualLogicBlockDescription( "\n " +
                                  "---------------- \n " +
                                  "By Dana Morel" )]
    public class AdvCharCtrl : LogicBlock
    {
        [Parameter( VariableType.Input, typeof(CharacterController) , Name="CharacterController" )]
        public Variable ctrl;

        [Parameter( VariableType.Input, typeof(Vector3), Name="Move Direction" )]
        public Variable moveDir;

        [Parameter( VariableType.Input, typeof(Vector3), Name="Face Direction" )]
        public Variable faceDir;

        [Parameter( VariableType.Input, typeof(float), Name="Speed", DefaultValue = 8f )]
        public Variable speed;

        [Parameter( VariableType.Input, typeof(float), Name="Jump", DefaultValue = 5f )]
        public Variable jump;

        [Parameter( VariableType.Input, typeof(float), Name="Gravity", DefaultValue = 20f )]
        public Variable gravity;

        [Parameter( VariableType.Input, typeof(float), Name="Rotation Speed", DefaultValue = 10f )]
        public Variable rotSpeed;

        [Parameter( VariableType.Input, typeof(float), Name="Velocity Change", DefaultValue = 10f )]
        public Variable velocity;

        [Parameter( VariableType.Input, typeof(bool), Name="Controll In Air" )]
        public Variable ctrlinair;

        [Parameter( VariableType.Output, typeof(CharacterController), Name="Character" )]
        public Variable outCharacter;

        [Parameter( VariableType.Output, typeof(Vector3), Name="Move Direction" )]
        public Variable outMovedirecion;

        [Parameter( VariableType.Output, typeof(Vector3),Name="Target Direction" )]
        public Variable outTargetdirecion;

        [Parameter( VariableType.Output, typeof(Vector3), Name="Face Direction" )]
        public Variable outfacedirecion;

        [Parameter( VariableType.Output, typeof(float), Name="Fall Speed" )]
        public Variable outFallSpeed;

        [Parameter( VariableType.Output, typeof(string), Name="Error" )]
        public Variable error;

        /// <summary>
        /// Ground-plane target velocity from the latest steering step; it keeps its value between
        /// calls and is output as Target Direction.
        /// </summary>
        private Vector3 targetDirection;
        /// <summary>
        /// Smoothed horizontal velocity; while airborne without air control it keeps its last
        /// value, so the character carries its momentum.
        /// </summary>
        private Vector3 moveDirection;
        private Vector3 faceDirection;
        /// <summary>
        /// Vertical speed in units per second; ApplyGravity resets it when grounded and overwrites
        /// it with the jump strength when a jump is pending.
        /// </summary>
        private float verticalSpeed;
        /// <summary>
        /// Set by Jump and cleared by the next ApplyGravity, so several Jump calls between Move
        /// calls give one jump.
        /// </summary>
        private bool jumped;

        [EntryTrigger( title: "Move" )]
        public void move()
        {
            outCharacter.Value = ctrl.Value;

            CharacterController controller = ctrl.Value as CharacterController;

            // On this path Character is already output, but there is no movement and the default
            // trigger does not fire.
            if ( controller == null ) {
                error.Value = "CharacterController is null";
                ActivateTrigger( "Error" );
                return;
            }

            // Steering is read only when grounded or when Controll In Air is true; otherwise the
            // previous moveDirection and faceDirection are reused unchanged.
            if ( controller.isGrounded || (bool)ctrlinair.Value ) {
                targetDirection = ( Vector3 ) moveDir.Value;
                targetDirection.y = 0;
                // Flattening and then normalizing makes speed independent of input length: input
                // (3,1,4) becomes (0.6,0,0.8), times speed 8 gives (4.8,0,6.4) with magnitude 8. A
                // zero input stays zero.
                targetDirection = targetDirection.normalized;
                targetDirection *= (float)speed.Value;

                if ( targetDirection.magnitude > 0.2f ) {
                    ActivateTrigger( "Moving" );
                }
                else {
                    ActivateTrigger( "Idle" );
                }

                // The Lerp factor is deltaTime times Velocity Change: 0.02 × 10 = 0.2 closes 20%
                // of the gap each call, and a factor of 1 or more reaches the target at once.
                moveDirection = Vector3.Lerp( moveDirection, targetDirection, Time.deltaTime * (float)velocity.Value );

                faceDirection = (Vector3)faceDir.Value;
                faceDirection.y = 0;
                faceDirection = faceDirection.normalized;
            }
            else if ( verticalSpeed < -0.2f ) {
                ActivateTrigger( "Falling" );
            }
            // Gravity runs after steering and before Move, so the displacement below includes this
            // step's gravity and any jump.
            ApplyGravity();

            // CharacterController.Move takes a displacement, so the combined velocity is scaled by
            // deltaTime.
            controller.Move( ( moveDirection + ( Vector3.up * verticalSpeed ) ) * Time.deltaTime );

            // LookRotation needs a nonzero direction, so turning is skipped while the face
            // direction is zero.
            if ( faceDirection != Vector3.zero ) {
                controller.transform.rotation = Quaternion.Lerp( controller.transform.rotation, Quaternion.LookRotation( faceDirection ), Time.deltaTime * (float)rotSpeed.Value  );
            }

            outFallSpeed.Value = verticalSpeed;
            outMovedirecion.Value = moveDirection;
            // Face Direction outputs the raw input, not the flattened and normalized
            // faceDirection.
            outfacedirecion.Value = faceDir.Value;
            outTargetdirecion.Value = targetDirection;

            ActivateTrigger();
        }

        [EntryTrigger( title: "Jump" )]
        public void Jump()
        {
            ActivateTrigger( "Jumped" );
            jumped = true;
        }

        /// <summary>
        /// When grounded, vertical speed is reset to one step of gravity (20 × 0.02 = -0.4) instead
        /// of accumulating, which keeps the controller pressed down. When airborne, gravity is
        /// subtracted every step. A pending jump then overwrites either result, whether or not the
        /// controller is grounded.
        /// </summary>
        private void ApplyGravity()
        {
            if ( ( (CharacterController)ctrl.Value ).isGrounded ) {
                verticalSpeed = -(float)gravity.Value * Time.deltaTime;
            }
            else {
                verticalSpeed -= (float)gravity.Value * Time.deltaTime;
            }

            if ( jumped ) {
                verticalSpeed = (float)jump.Value;
                jumped = false;
            }
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger( "Done" );
            RegisterOutputTrigger( "Idle" );
            RegisterOutputTrigger( "Moving" );
            RegisterOutputTrigger( "Jumped" );
            RegisterOutputTrigger( "Falling" );
            RegisterOutputTrigger( "Error" );
        }
    }
}
