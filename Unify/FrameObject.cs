/*
 * Moves a camera so that a renderer's bounding box sits in front of it, either jumping there or
 * easing toward it on each call. Frame writes a message to Error and fires Error when the target
 * or camera is missing; otherwise it repositions the camera, passes the target out and fires Done.
 * OnInitializeDefaultData registers both triggers and sets the defaults.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
	[VisualLogicBlockDescription("\n ---------------- \n By Jordan Reyes"),VisualLogicBlock("Frame", "Unify/Camera", ParentName = "Controller")]
    public class FrameObject : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(Transform), Name = "Camera")]
        public Variable _camera;
        
        [Parameter(VariableType.Input, typeof(Renderer), Name = "Target")]
        public Variable _target;
    
        [Parameter(VariableType.Input, typeof(bool), Name = "Smooth")]
        public Variable _smooth;
        
        [Parameter(VariableType.Input, typeof(float), Name = "Speed")]
        public Variable _speed;
        
		[Parameter(VariableType.Output, typeof(Renderer), Name="Target")]
		public Variable _outTarget;
		
		//Error
		[Parameter(VariableType.Output, typeof(string), Name="Error")]
		public Variable error;
        

        [EntryTrigger("Frame")]
        public void Frame()
        {
			Renderer target = (Renderer)_target.Value;
			if(target==null)
	        {
			error.Value="Target is Null";
	            ActivateTrigger("Error");
				return;
	        }
                
            Transform camera = (Transform)_camera.Value;
				if(camera==null)
	            {
				error.Value="Camera is Null";
	                ActivateTrigger("Error");
					return;
	            }
                
            float distance;
            Vector3 focusPos;
            // The bounds diagonal is the viewing distance, so bigger objects push the camera
            // further back; size (2,2,1) gives 3.
            distance = target.bounds.size.magnitude;
            // Backs away from the bounds centre along the camera's own view direction, so only its
            // position changes; an unrotated camera gets centre plus (0,0,-3).
            focusPos = camera.rotation * new Vector3(0, 0, -distance) + target.bounds.center;
            if ((bool)_smooth.Value)
                focusPos = Vector3.Lerp(camera.position, focusPos, Time.deltaTime * (float)_speed.Value);
            camera.position = focusPos;

            _outTarget.Value=target;
            ActivateTrigger("Done");
        }

        public override void OnInitializeDefaultData()
        {
			RegisterOutputTrigger("Done");
			RegisterOutputTrigger("Error");
			
            // Takes the camera tagged MainCamera, if there is one at the moment the defaults are set.
            if (Camera.main != null) _camera.Value = Camera.main.transform;
            _smooth.Value = true;
            _speed.Value = 2;
        }
    }  // class
} // namespace
