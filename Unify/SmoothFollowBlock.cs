/*
 * Keeps a camera behind a target at a set distance and height, easing its yaw and height toward
 * the target's instead of snapping. Each call rebuilds the position from the target and the
 * camera's current yaw and height, then turns the camera to face the target; without a target it
 * writes a message to Error and fires that trigger.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
	[VisualLogicBlock("Smooth Follow", "Unify/Camera", ParentName = "Controller")]
	public class SmoothFollowBlock : LogicBlock
	{
		[Parameter(VariableType.Input, typeof(Transform), Name="Camera")]
		public Variable looker;
		
		[Parameter(VariableType.Input, typeof(Transform), Name="Target")]
		public Variable target;
	
		[Parameter(VariableType.Input, typeof(float), Name="Distance", DefaultValue =10.0f)]
		public Variable distance;

		[Parameter(VariableType.Input, typeof(float), Name="Height", DefaultValue =5.0f)]
		public Variable height;

		[Parameter(VariableType.Input, typeof(float), Name="Height Damping", DefaultValue =2.0f)]
		public Variable heightDamping;

		[Parameter(VariableType.Input, typeof(float), Name="Rotation Damping", DefaultValue =3.0f)]
		public Variable rotationDamping;

		//Error
		[Parameter(VariableType.Output, typeof(string), Name="Error")]
		public Variable error;
		
		[EntryTrigger]
		public void In()
		{
			Transform target = this.target.Value as Transform;
			if(target!=null)
			{
				Transform looker = this.looker.Value as Transform;
				
				float wantedRotationAngle = target.eulerAngles.y;
				float wantedHeight = target.position.y +  (float)height.Value;
				float presentRotationAngle = looker.eulerAngles.y;
				float presentHeight = looker.position.y;
	
				// Damp the rotation around the y-axis
				presentRotationAngle = Mathf.LerpAngle (presentRotationAngle, wantedRotationAngle, (float)rotationDamping.Value * Time.deltaTime);
	
				// Damp the height
				presentHeight = Mathf.Lerp (presentHeight, wantedHeight, (float)heightDamping.Value * Time.deltaTime);
	
				// Convert the angle into a rotation
				Quaternion currentRotation = Quaternion.Euler (0, presentRotationAngle, 0);
	
				// Set the camera
				looker.position = target.position;
				// Steps back from the target along the damped yaw by the distance, 10 by default,
				// ignoring the target's pitch and roll.
				looker.position -= currentRotation * Vector3.forward * (float)distance.Value;
				// Only the height is replaced, so the height lags behind while the horizontal
				// position follows the yaw.
				looker.position = new Vector3(looker.position.x, presentHeight, looker.position.z);
	
				looker.LookAt (target);
			
                ActivateTrigger();
					return;
			}
			
			error.Value = "Target is NULL";
            ActivateTrigger("Error");
			
		}
		
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Exit");
			RegisterOutputTrigger("Error");
		}
	}
}
