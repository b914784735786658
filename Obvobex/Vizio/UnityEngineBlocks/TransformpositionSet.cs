/*
 * Sets a Transform's world-space position from a Vector3 input, passes the same transform on, and
 * continues the flow. With no usable transform, it writes an error message and fires Error
 * instead.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "position", "UnityEngine/Transform", ParentName = "Transform Set" )]
	public class TransformpositionSet : LogicBlock
	{
		[Parameter( VariableType.Input, typeof( UnityEngine.Transform ), Name = "Transform" )]
		public Variable TransformIn;

		[Parameter( VariableType.Input, typeof( UnityEngine.Vector3 ), Name = "position" )]
		public Variable positionIn;

		[Parameter( VariableType.Output, typeof( UnityEngine.Transform ), Name = "Transform" )]
		public Variable TransformOut;

		[Parameter( VariableType.Output, typeof( string ), Name = "Error Message" )]
		public Variable errorMessage;

		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger( "Exit" );
			RegisterOutputTrigger( "Error" );
		}

		[EntryTrigger]
		public void In()
		{
			Boolean isSuccess = true;

			UnityEngine.Transform value = TransformIn.Value as UnityEngine.Transform;
			// The as cast gives null for an empty or non-Transform value, and Unity's equality
			// also treats a destroyed transform as null, so all of these take the Error path.
			isSuccess = ( value != null );
			if ( isSuccess == false )
			{
				errorMessage.Value = "Transform is NULL";
				ActivateTrigger( "Error" );
				return;
			}
            
			// position is in world space, unlike localPosition, which is relative to the parent.
			// The unbox needs a boxed Vector3.
			value.position = (UnityEngine.Vector3)positionIn.Value;
			TransformOut.Value = value;

			ActivateTrigger();
		}
	}
}
