/*
 * Rotates a transform from a 2D look input. Each Do call adds input times sensitivity to
 * accumulated yaw and pitch angles, clamps them, and sets the local rotation to the rotation
 * captured in Awake combined with those angles. Axes selects yaw only, pitch only, or both.
 * Because the result is rebuilt from originalRotation every call, any other change to the local
 * rotation between calls is overwritten. If Awake found no target, originalRotation stays
 * identity.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlockDescription( "This Will rotate Camera by Mouse movement. \n " +
                                  "usage: Attach the transform of GameObject you want to rotate and set what axis should it rotate.\n " +
                                  "use Sensitivity to controll rotation Speed\n " +
                              "Minimum and Maximum are for Rotate Limitation. \n " +
                              "---------------- \n " +
                              "By Dana Morel" )]
    [VisualLogicBlock( "Look (Custom Input)","Unify/Camera", ParentName="Controller" )]
    public class LookCustom : LogicBlock
    {
        /// <summary>
        /// Any Axes value other than MouseXAndY and MouseX falls to the pitch-only branch.
        /// </summary>
        public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }

        [Parameter( VariableType.Input, typeof(Transform) , Name="Camera" )]
        public Variable _target;

        [Parameter( VariableType.Input, typeof(Vector2) , Name="Input" )]
        public Variable _input;

        [Parameter( VariableType.Input, typeof(RotationAxes), Name="Axes" , Show=false)]
        public Variable _axes;

        [Parameter( VariableType.Input, typeof(Vector2), Name="Sensitivity" , Show=false)]
        public Variable _sensitivity;

        [Parameter( VariableType.Input, typeof(Vector2), Name="Minimum" , Show=false)]
        public Variable _minimum;

        [Parameter( VariableType.Input, typeof(Vector2), Name="Maximum" , Show=false)]
        public Variable _maximum;

        [Parameter( VariableType.Output, typeof(Transform), Name="Camera" )]
        public Variable Result;

        [Parameter( VariableType.Output, typeof(Quaternion), Name="Rotation" )]
        public Variable resultRot;

        [Parameter( VariableType.Output, typeof(string), Name="Error" )]
        public Variable error;

        // Mouse Look
        private float rotationX = 0F;
        /// <summary>
        /// Accumulated angles in degrees: rotationX is yaw about up and rotationY is pitch about
        /// left; both persist across calls.
        /// </summary>
        private float rotationY = 0F;
        /// <summary>
        /// This is the base rotation captured once in Awake, and every result is relative to it.
        /// </summary>
        private Quaternion originalRotation = Quaternion.identity;

        public override void Awake()
        {
            Transform target = ( Transform )_target.Value;
            if ( target == null ) {
                error.Value = "Target is null";
                ActivateTrigger( "Error" );
                return;
            }
            // The rotation is read once, so a transform bound later keeps this earlier base
            // rotation.
            originalRotation = target.localRotation;
        }

        [EntryTrigger( title: "Do" )]
        public void mouseLook()
        {
            Transform target = ( Transform )_target.Value;

            if ( target == null ) {
                error.Value = "Target is null";
                ActivateTrigger( "Error" );
                return;
            }

            Vector2 minimum = (Vector2) _minimum.Value;
            Vector2 maximum = (Vector2) _maximum.Value;
            Vector2 input = (Vector2) _input.Value;
            Vector2 sensitivity = (Vector2) _sensitivity.Value;
            RotationAxes axes = (RotationAxes) _axes.Value;

            // Camera is output before the branch, so it is set whichever axis mode runs.
            Result.Value = _target.Value;
            // Read the input axis
            if ( axes == RotationAxes.MouseXAndY ) {  
                // For example, input.x 0.5 with sensitivity 15 adds 7.5 degrees of yaw.
                rotationX += input.x * sensitivity.x;
                rotationY += input.y * sensitivity.y;

                // The value from ClampAngle with this axis's Minimum and Maximum is stored back
                // into the accumulator, so the limits act on the running total and not only on
                // this call's output.
                rotationX = math.ClampAngle(rotationX, minimum.x, maximum.x);
                rotationY = math.ClampAngle(rotationY, minimum.y, maximum.y);

                Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);

                // Yaw is multiplied before pitch, so pitch turns about the already-yawed sideways
                // axis.
                resultRot.Value = target.localRotation = originalRotation * xQuaternion * yQuaternion;
            }
            else if ( axes == RotationAxes.MouseX ) {
                rotationX += input.x * sensitivity.x;
                rotationX = math.ClampAngle(rotationX, minimum.x, maximum.x );
                Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
                resultRot.Value = target.localRotation = originalRotation * xQuaternion;
            }
            else {
                rotationY += input.y * sensitivity.y;
                rotationY = math.ClampAngle(rotationY, minimum.y, maximum.y);

                Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);
                resultRot.Value = target.localRotation = originalRotation * yQuaternion;
            }
            ActivateTrigger( "Exit" );
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger( "Exit" );
            RegisterOutputTrigger( "Error" );

            _sensitivity.Value = new Vector2( 15f, 15f );
            // Yaw limits of ±360 allow a full turn, while pitch is limited to ±60.
            _minimum.Value = new Vector2( -360f, -60f );
            _maximum.Value = new Vector2( 360f, 60f );
            // Takes the camera tagged MainCamera, if there is one when defaults are set.
            if ( Camera.main != null ) _target.Value = Camera.main.transform;
        }
    }
}
