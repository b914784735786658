/*
 * An orbit, pan, zoom and fly camera driven by mouse and keys on each Do call. Init, run from
 * Awake in play mode, picks the camera and the target pivot, creating the pivot in front of the
 * camera if none is given, and seeds distance and rotation from the camera's pose. Move applies at
 * most one of the zoom, orbit, pan or fly modes by modifier priority, then eases the distance
 * toward a clamped goal. It can also lerp the pivot toward a focus point, and finally it places
 * the camera behind the pivot. Pan and fly move the pivot, and the camera follows it.
 */
namespace Unify {
	using Obvobex.Vizio.Runtime;

	using UnityEngine;


	[VisualLogicBlockDescription("A 3ds max styled orbit/zoom/pan type camera. cobbled together from various sources by mirozo.------- Key Combos \n Pan : MMB \n Orbit : Alt + MMB \n Zoom : Alt + Ctrl + MMB or Wheel Mouse\n Fly Mode : \n Look : RMB \n Move Keys : Vertical And Horizontal keys and Move up/down : E/Q \n Move to Mouse Position: LShift + MMB\n ---------------- \n Converted To LB By Zenverel Syvorio", Url = "")]
	[VisualLogicBlock("Editor Camera Style", "Unify/Camera", ParentName = "Controller")]
	public class maxCamera : LogicBlock
	{
		[Parameter(VariableType.In, typeof(Transform), Name = "Camera")]
		public Variable _camera;

		[Parameter(VariableType.In, typeof(Transform), Name = "Target")]
		public Variable _target;
		
		[Parameter(VariableType.In, typeof(Vector3), Name = "Move To")] 
		public Variable	_targetToFucos;

		[Parameter(VariableType.In, typeof(float), Name = "Move To : Speed", DefaultValue = 5)]
		public Variable _targetToSpeed;


		[Parameter(VariableType.In, typeof(LayerMask), Name = "Layer1")]
		public Variable _targetTolayer;

		[Parameter(VariableType.In, typeof(Vector3), Name = "Target Offset")]
		public Variable _targetOffset;

		[Parameter(VariableType.In, typeof(float), Name = "Distance")]
		public Variable _distance;

		[Parameter(VariableType.In, typeof(Vector2), Name = "Distance Limit")]
		public Variable _distanceLimit;

		[Parameter(VariableType.In, typeof(Vector2), Name = "Sensitivity")]
		public Variable _Speed;


		[Parameter(VariableType.In, typeof(Vector2), Name = "Y Limit")]
		public Variable _yLimit;

		[Parameter(VariableType.In, typeof(float), Name = "Pan Speed")]
		public Variable _panSpeed;
		
		[Parameter(VariableType.In, typeof(float), Name = "Fly Speed", DefaultValue = 0.3f)]
		public Variable _flySpeed;


		[Parameter(VariableType.In, typeof(int), Name = "Zoom Rate")]
		public Variable _zoomRate;

		[Parameter(VariableType.In, typeof(float), Name = "Zoom Damp")]
		public Variable _zoomDampening;

		[Parameter(VariableType.Out, typeof(string), Name = "Error")]
		public Variable error;

		/// <summary>
		/// Accumulated yaw and pitch in degrees, advanced by mouse movement in the orbit and fly
		/// modes.
		/// </summary>
		private float xDeg = 0.0f;
		private float yDeg = 0.0f;
		/// <summary>
		/// The camera is placed at currentDistance, which eases toward desiredDistance each call.
		/// </summary>
		private float currentDistance;
		private float desiredDistance;
		private Quaternion currentRotation;
		private Quaternion desiredRotation;
		/// <summary>
		/// Rotation used for the final placement; it changes only in the orbit and fly modes, so
		/// panning keeps the current orientation.
		/// </summary>
		private Quaternion rotation;
		private Vector3 position;
		
		/// <summary>
		/// Set by Shift+middle-click or Focus On, and cleared by panning, flying or reaching the
		/// focus point.
		/// </summary>
		private bool focus = false;

		public override void Awake()
		{
			// Awake can run outside play mode, and returning early keeps Init from creating a
			// target object in the editor.
			if (!Application.isPlaying) return;

			Init();
		}

		public void Init()
		{
			Transform target = _target.Value as Transform;
			Transform cam = _camera.Value as Transform;
			float distance = (float) _distance.Value;

			if (cam == null)
			{
				cam = Camera.main.transform;
				_camera.Value = cam;
			}
			if (target == null)
			{
				GameObject targetObject = new GameObject("Cam Target");
				// The new pivot sits distance units along the camera's forward; a camera at the
				// origin facing +z with distance 5 gives (0, 0, 5).
				targetObject.transform.position = cam.position + (cam.forward * distance);
				target = targetObject.transform;
				_target.Value = target;
			}
			// Distance is recomputed from the actual positions, so with a supplied target it
			// overrides the Distance input and is written back to it.
			distance = Vector3.Distance(cam.position, target.position);
			currentDistance = distance;
			desiredDistance = distance;
			_distance.Value = distance;
			position = cam.position;
			rotation = cam.rotation;
			currentRotation = cam.rotation;
			desiredRotation = cam.rotation;
			// Vector3.Angle returns an unsigned angle from 0 to 180 degrees between the axes.
			xDeg = Vector3.Angle(Vector3.right, cam.right);
			yDeg = Vector3.Angle(Vector3.up, cam.up);
		}

		[EntryTrigger("Do")]
		public void Move()
		{
			// Error works as a status text that is overwritten through the call and ends as
			// "Done".
			error.Value = "start";
			Transform cam = _camera.Value as Transform;
			Transform target = _target.Value as Transform;
			Vector3 offset = (Vector3) _targetOffset.Value;
			Vector3 focusPoint = (Vector3) _targetToFucos.Value;
			float distance = (float) _distance.Value;
			Vector2 distanceLimit = (Vector2) _distanceLimit.Value;
			Vector2 sensitivity = (Vector2) _Speed.Value;
			Vector2 yLimit = (Vector2) _yLimit.Value;
			int zoomRate = (int) _zoomRate.Value;
			float panSpeed = (float) _panSpeed.Value;
			float flySpeed = (float) _flySpeed.Value;
			float zoomDamping = (float) _zoomDampening.Value;
			
			error.Value = "nothing";
			
			// Branches are tested in order, so Ctrl+Alt+middle zooms, Alt+middle orbits and plain
			// middle pans, and only one of them runs per call.
			if (Input.GetMouseButton(2) && (Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.LeftAlt)))
			{
				// Scaling by the current distance makes zoom proportional: Mouse Y 1, dt 0.02,
				// rate 40, factor 0.125 and distance 10 give a 1-unit change.
				desiredDistance -= (Input.GetAxis("Mouse Y")*Time.deltaTime) * zoomRate * .125f * Mathf.Abs(desiredDistance);
				error.Value = "Zooming";
			}
			else if (Input.GetMouseButton(2) && Input.GetKey(KeyCode.LeftAlt))
			{
				xDeg += Input.GetAxis("Mouse X") * sensitivity.x * 0.02f;
				yDeg -= Input.GetAxis("Mouse Y") * sensitivity.y * 0.02f;
				yDeg = math.ClampAngle(yDeg, yLimit.x, yLimit.y);
				desiredRotation = Quaternion.Euler(yDeg, xDeg, 0);
				currentRotation = cam.rotation;
				// Zoom damping also sets the rotation lerp; damping 5 at dt 0.02 moves 10% of the
				// way per call.
				rotation = Quaternion.Lerp(currentRotation, desiredRotation, Time.deltaTime * zoomDamping);
				cam.rotation = rotation;
				error.Value = "Rotating";
			}
			else if (Input.GetMouseButton(2) && !Input.GetKey(KeyCode.LeftShift))
			{
				focus = false;
				// Aligning the pivot with the camera makes the local Translate on the next line
				// move along the camera's right axis.
				target.rotation = cam.rotation;
				target.Translate(Vector3.right * -Input.GetAxis("Mouse X") * panSpeed);
				target.Translate((cam.up * -Input.GetAxis("Mouse Y") * panSpeed), Space.World);
				error.Value = "Draging";
			}
			else if (Input.GetMouseButton(1) && !Input.GetKey(KeyCode.LeftShift))
			{
				focus = false;
				target.rotation = cam.rotation;
				target.Translate(Vector3.forward * Input.GetAxis("Vertical") * flySpeed);
				target.Translate(Vector3.right * Input.GetAxis("Horizontal") * flySpeed);
				if (Input.GetKey("e")) target.Translate(cam.up * flySpeed, Space.World);
				if (Input.GetKey("q")) target.Translate(cam.up * -flySpeed, Space.World);
				xDeg += Input.GetAxis("Mouse X") * sensitivity.x * 0.02f;
				yDeg -= Input.GetAxis("Mouse Y") * sensitivity.y * 0.02f;
				yDeg = math.ClampAngle(yDeg, yLimit.x, yLimit.y);
				desiredRotation = Quaternion.Euler(yDeg, xDeg, 0);
				currentRotation = cam.rotation;
				rotation = Quaternion.Lerp(currentRotation, desiredRotation, Time.deltaTime * zoomDamping);
				// Parenting keeps the pivot's world pose, so rotating the camera swings the pivot
				// around the camera, and unparenting leaves it there; fly-look therefore turns the
				// view about the camera rather than the pivot.
				target.parent = cam;
				cam.rotation = rotation;
				target.parent = null;
				error.Value = "Rotating";
				error.Value = "Flying";
			}
			// Scroll-wheel zoom applies on every call, whatever mode ran above.
			desiredDistance -= (Input.GetAxis("Mouse ScrollWheel")*Time.deltaTime) * zoomRate * Mathf.Abs(desiredDistance);
			// The clamp bounds the zoom goal; the defaults keep it between 0.6 and 20.
			desiredDistance = Mathf.Clamp(desiredDistance, distanceLimit.x, distanceLimit.y);
			currentDistance = Mathf.Lerp(currentDistance, desiredDistance, Time.deltaTime*zoomDamping);
			error.Value = "Zooming";
			// GetMouseButtonDown fires only on the press frame. On a miss, focus is still set and
			// the pivot heads to the previous Move To value.
			if (Input.GetMouseButtonDown(2) && Input.GetKey(KeyCode.LeftShift)) {
				Ray ray = cam.camera.ScreenPointToRay (Input.mousePosition);
				RaycastHit hitInfo = new RaycastHit ();
				// The raycast hits only the layers in the Layer1 mask.
				if (Physics.Raycast (ray, out hitInfo, Mathf.Infinity, (LayerMask)_targetTolayer.Value)) {
					_targetToFucos.Value = hitInfo.point;
					focusPoint = hitInfo.point;
				}
				focus = true;
			}
			if (focus) {
				error.Value = "Focusing On "+focusPoint;
				target.position = Vector3.Lerp(target.position, focusPoint, Time.deltaTime * (float) _targetToSpeed.Value);
				if (target.position == focusPoint) {
						focus = false;
				}
			}

			// The camera sits currentDistance back along the rotation's forward, shifted by the
			// offset; with identity rotation, distance 5, the pivot at the origin and zero offset
			// it lands at (0, 0, -5).
			position = target.position - (rotation * Vector3.forward * currentDistance + offset);
			cam.position = position;
			error.Value = "Done";
			ActivateTrigger("Moved");
		}

		/// <summary>
		/// Only raises the flag; the pivot moves toward Move To during later Move calls.
		/// </summary>
		[EntryTrigger("Focus On")]
		public void FocusOn()
		{
			focus = true;
		}
		
		public override void OnInitializeDefaultData()
		{
			// Defaults: distance 5, limits 0.6 to 20, sensitivity 200, pitch limits of -80 to 80,
			// zoom rate 40, pan speed 0.3, damping 5.
			RegisterOutputTrigger("Moved");
			_distance.Value = 5f;
			_distanceLimit.Value = new Vector2(.6f, 20);
			_Speed.Value = new Vector2(200, 200);
			_yLimit.Value = new Vector2(-80, 80);
			_zoomRate.Value = 40;
			_panSpeed.Value = .3f;
			_zoomDampening.Value = 5f;
		}
	}
}
