/*
 * Rotates a transform from mouse movement around the vertical axis, the horizontal axis or both,
 * keeping running angles in fields so each call adds to the last. Awake stores the transform's
 * starting local rotation, and every call builds the new rotation on top of that stored one rather
 * than the current one. Without a transform the entry fires Error; otherwise it writes the
 * transform and the new rotation to its outputs and fires Exit.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
	[VisualLogicBlockDescription("Will rotate object by Mouse movement. \n usage: Attach the transform of GameObject you want to rotate and set what axis should it rotate.\n use Sensitivity to controll rotation Speed\n Minimum and Maximum are for Rotate Limitation. \n --> Jordan Reyes <--")]
	[VisualLogicBlock("Mouse Look", "Unify/Camera", ParentName = "Controller")]
	public class MouseLook : LogicBlock
	{
		[Parameter(VariableType.Input, typeof(Transform), Name="Camera")]
		public Variable _target;
		
		[Parameter(VariableType.Input, typeof(RotationAxes), Name="Axes",Show=false)]
		public Variable _axes;
		
		[Parameter(VariableType.Input, typeof(Vector2), Name="Sensitivity",Show=false)]
		public Variable _sensitivity;
		
		[Parameter(VariableType.Input, typeof(Vector2), Name="Minimum",Show=false)]
		public Variable _minimum;
		
		[Parameter(VariableType.Input,typeof(Vector2),Name="Maximum",Show=false)]
		public Variable _maximum;
		
		[Parameter(VariableType.Output,typeof(Transform),Name="Camera")]
		public Variable Result;
		
		[Parameter(VariableType.Output,typeof(Quaternion),Name="Rotation")]
		public Variable resultRot;

		/// <summary>
		/// Accumulated yaw and pitch in degrees, kept between calls and changed only by mouse input
		/// and clamping.
		/// </summary>
		private float rotationX;
		private float rotationY;
		/// <summary>
		/// Stays identity if Awake finds no transform, so rotations are then built from identity.
		/// </summary>
		private Quaternion originalRotation = Quaternion.identity;
		
		public enum RotationAxes
		{
			MouseXAndY = 0,
			MouseX = 1,
			MouseY = 2
		}
		
		public override void Awake ()
		{
			Transform target = (Transform)_target.Value;
			if(target==null)
			{
				ActivateTrigger("Error");
				return;
			}
			originalRotation = target.localRotation;
		}
		
		
		[EntryTrigger("Mouse Look")]
		public void mouseLook()
		{
			Transform target = (Transform)_target.Value;
			if(target==null)
			{
				
				ActivateTrigger("Error");
				return;
			}
			
			Vector2 minimum = (Vector2)_minimum.Value;
			Vector2 maximum = (Vector2)_maximum.Value;
			Vector2 sensitivity = (Vector2)_sensitivity.Value;
			RotationAxes axes = (RotationAxes)_axes.Value;
			
			Result.Value = _target.Value;
			
			
	        if (axes == RotationAxes.MouseXAndY) {
	            // Mouse delta times sensitivity gives degrees: a delta of 0.2 at the default 15
	            // adds 3 degrees.
	            rotationX += Input.GetAxis("Mouse X") * sensitivity.x;
	            rotationY += Input.GetAxis("Mouse Y") * sensitivity.y;
	
	            // ClampAngle wraps once by 360 before clamping, so within the default yaw range of
	            // -360..360 an angle of 361 becomes 1, while pitch stays in -60..60.
	            rotationX = math.ClampAngle (rotationX, minimum.x, maximum.x);
	            rotationY = math.ClampAngle (rotationY, minimum.y, maximum.y);
				
	            Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
	            Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, Vector3.left);
	
	            // Yaw is composed before pitch, so pitch turns around the sideways axis already
	            // turned by the yaw.
	            resultRot.Value = target.localRotation = originalRotation * xQuaternion * yQuaternion;
	        } else if (axes == RotationAxes.MouseX) {
	            rotationX += Input.GetAxis("Mouse X") * sensitivity.x;
	            rotationX = math.ClampAngle (rotationX, minimum.x, maximum.x);
				
	            Quaternion xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
	            resultRot.Value = target.localRotation = originalRotation * xQuaternion;
	        } else {
	            rotationY += Input.GetAxis("Mouse Y") * sensitivity.y;
	            rotationY = math.ClampAngle (rotationY, minimum.y, maximum.y);
				
	            Quaternion yQuaternion = Quaternion.AngleAxis (rotationY, Vector3.left);
	            resultRot.Value = target.localRotation = originalRotation * yQuaternion;
	        }
			
			ActivateTrigger("Exit");
		}
		
		public override void OnInitializeDefaultData(){
			RegisterOutputTrigger("Exit");
			RegisterOutputTrigger("Error");
			
			_sensitivity.Value=new Vector2(15,15);
			_minimum.Value= new Vector2(-360,-60);
			_maximum.Value= new Vector2(360,60);
		}
	}  // class
} // namespace
