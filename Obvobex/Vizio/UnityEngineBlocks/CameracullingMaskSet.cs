/*
 * Assigns an integer layer mask to a Camera's cullingMask. When the input is not a Camera, it
 * writes an error message and fires Error. Otherwise it outputs the camera and fires the default
 * trigger.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock("cullingMask", "UnityEngine/Camera", ParentName = "Camera Set")]
	public class CameracullingMaskSet : LogicBlock
	{
		#region Parameters
		public  Variable CameraIn;
		[Parameter(VariableType.In, typeof(Int32), Name = "cullingMask")]
		public Variable cullingMaskIn;
		public Variable CameraOut;
		[Parameter(VariableType.Out, typeof(string), Name = "Error Message")]
		public Variable errorMessage;
		#endregion Parameters

		#region Logic Triggers
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Exit");
			RegisterOutputTrigger("Error");
		}
		
		[EntryTrigger]
		public void In()
		{
			bool check = true;
			Camera camera = CameraIn.Value as Camera;
			
		bool found = camera != null ;
		
		if(!found)
		{
			this.errorMessage.Value = "Camera is NULL";
			ActivateTrigger("Error");
		} else
		if(found == check)
		{
			// The mask is a bit field of layers. For example, 256 (1 << 8) renders only layer 8, 0
			// renders none and -1 renders all.
			camera.cullingMask = (Int32)cullingMaskIn.Value;
			CameraOut.Value = camera;
			ActivateTrigger();
		}
		
		}
		#endregion
	}
}
