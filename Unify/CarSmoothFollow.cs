/*
 * A visual logic block that, each time its Controll entry trigger fires, places a camera transform
 * behind a target and aims it there. Awake seeds the followed point and the look-at offset. Each
 * LateUpdate call then eases the followed point, camera height, yaw and distance, positions the
 * camera and points it above the followed point. The smoothed distance and the SmoothDamp
 * velocities live in fields, so each call continues from where the last one stopped. A missing
 * camera falls back to the main camera, and a missing target sets the Error output and fires the
 * Error trigger.
 */
namespace Unify {
	using Obvobex.Vizio.Runtime;

	using UnityEngine;


	[VisualLogicBlockDescription("Originally written by @Halvorsen from forum.unity3d.com\n ---------------- \n Converted To LB By Zenverel Syvorio", Url = "http://forum.unity3d.com/threads/85884-CarSmoothFollow")]
	[VisualLogicBlock("Car Smooth Follow", "Unify/Camera", ParentName = "Controller")]
	public class CarSmoothFollow : LogicBlock
	{
		[Parameter(VariableType.In, typeof(Transform), Name = "Camera")]
		public Variable _camera;

		[Parameter(VariableType.In, typeof(Transform), Name = "Target")]
		public Variable _target;

		[Parameter(VariableType.In, typeof(bool), Name = "Lerp to target")]
		public Variable _lerpToTarget;

		[Parameter(VariableType.In, typeof(float), Name = "Lerp target damping")]
		public Variable _lerpTargetDamping;

		[Parameter(VariableType.In, typeof(float), Name = "Distance")]
		public Variable _distance;

		[Parameter(VariableType.In, typeof(float), Name = "Height")]
		public Variable _height;

		[Parameter(VariableType.In, typeof(float), Name = "Height Damping")]
		public Variable _heightDamping;

		[Parameter(VariableType.In, typeof(float), Name = "Look At Height")]
		public Variable _lookAtHeight;

		[Parameter(VariableType.In, typeof(Rigidbody), Name = "Parent Rigidbody")]
		public Variable _parentRigidbody;

		[Parameter(VariableType.In, typeof(bool), Name = "Free Rotation")]
		public Variable _freeRotation;

		[Parameter(VariableType.In, typeof(float), Name = "Rotation Snap Time", DefaultValue = .3f)]
		public Variable _rotationSnapTime;

		[Parameter(VariableType.In, typeof(float), Name = "Distance Snap Time")]
		public Variable _distanceSnapTime;

		[Parameter(VariableType.In, typeof(float), Name = "Distance Multiplier")]
		public Variable _distanceMultiplier;

		[Parameter(VariableType.Out, typeof(string), Name = "Error")]
		public Variable error;


		/// <summary>
		/// Offset added to the followed point for LookAt; it is built once in Awake, so later
		/// changes to Look At Height are not picked up.
		/// </summary>
		private Vector3 lookAtVector;
		/// <summary>
		/// Smoothed camera-to-target distance, carried between calls; it starts at 0, so the camera
		/// eases outward to the wanted distance on the first calls.
		/// </summary>
		private float usedDistance;
		private Vector3 usedTarget;
		private float wantedRotationAngle, wantedHeight, currentRotationAngle, currentHeight;
		private Quaternion currentRotation;
		private Vector3 wantedPosition;
		/// <summary>
		/// SmoothDampAngle and SmoothDamp write their velocity back through these fields, and they
		/// must persist between calls for the damping to stay continuous.
		/// </summary>
		private float yVelocity = 0.0f;
		private float zVelocity = 0.0f;
		

		public override void Awake()
		{
			// A Target assigned before Awake gives the starting followed point; without one the
			// Controll call reports the error.
			lookAtVector = new Vector3(0, (float)_lookAtHeight.Value,0);
			if (_target.Value != null) usedTarget = ((Transform)_target.Value).position;
		}

		[EntryTrigger("Controll")]
		void LateUpdate()
		{
			Transform cam = _camera.Value as Transform;
			Transform target = _target.Value as Transform;
			
			// The main camera found here is written back into the input, so later calls skip the
			// lookup.
			if (cam == null)
			{
				_camera.Value = Camera.main.transform;
				cam = _camera.Value as Transform;
			}
			if (target == null)
			{
				error.Value = "Target is null";
				ActivateTrigger("Error");
				return;
			}

			if ((bool)_lerpToTarget.Value)
			{
				// The lerp factor is damping times frame time; damping 2 at 0.02 s gives 0.04,
				// closing 4% of the remaining gap per call, and a factor above 1 is clamped by
				// Lerp so the point snaps.
				usedTarget = Vector3.Lerp(usedTarget, target.position, (float)_lerpTargetDamping.Value*Time.deltaTime);
			}
			else
			{
				usedTarget = target.position;
			}

			wantedHeight = usedTarget.y + (float)_height.Value;
			currentHeight = cam.position.y;
			// Wanted yaw is the target's own heading, so the camera trails behind the direction
			// the target faces.
			wantedRotationAngle = target.eulerAngles.y;
			currentRotationAngle = cam.eulerAngles.y;

			// With free rotation the camera keeps its current yaw, and only its position and aim
			// follow the target.
			if (!(bool)_freeRotation.Value)
			{
				// SmoothDampAngle takes the short way around the wrap, so going from 350 to 10
				// degrees passes through 0 instead of sweeping back 340 degrees.
				currentRotationAngle = Mathf.SmoothDampAngle(currentRotationAngle, wantedRotationAngle, ref yVelocity, (float)_rotationSnapTime.Value);
			}

			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, (float)_heightDamping.Value * Time.deltaTime);
			wantedPosition = usedTarget;
			wantedPosition.y = currentHeight;
			// Wanted distance grows with the rigidbody's speed: distance 6, speed 20 and
			// multiplier 0.1 give 6 + 2 = 8 units.
			usedDistance = Mathf.SmoothDamp(usedDistance, (float)_distance.Value + (((Rigidbody)_parentRigidbody.Value).velocity.magnitude * (float)_distanceMultiplier.Value), ref zVelocity, (float)_distanceSnapTime.Value);
			// Rotating (0, 0, -d) by the yaw puts the camera d units behind the point along its
			// heading; at yaw 90 that is d units toward negative x.
			wantedPosition += Quaternion.Euler(0, currentRotationAngle, 0)*new Vector3(0, 0, -usedDistance);
			cam.position = wantedPosition;
			cam.LookAt(usedTarget + lookAtVector);
			ActivateTrigger();
		}
		
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Done");
			RegisterOutputTrigger("Error");
	}
}
}
