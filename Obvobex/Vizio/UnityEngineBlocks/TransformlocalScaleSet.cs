/*
 * Sets a Transform's local scale from a Vector3 input, passes the same transform on, and continues
 * the flow. With no usable transform, it writes an error message and fires Error instead.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "localScale", "UnityEngine/Transform", ParentName = "Transform Set" )]
	public class TransformlocalScaleSet : LogicBlock
	{
		[Parameter( VariableType.Input, typeof( UnityEngine.Transform ), Name = "Transform" )]
		public Variable TransformIn;

		[Parameter( VariableType.Input, typeof( UnityEngine.Vector3 ), Name = "localScale" )]
		public Variable localScaleIn;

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
            
			// Local scale is relative to the parent, so the world size also depends on the
			// parent's scale. The unbox needs a boxed Vector3.
			value.localScale = (UnityEngine.Vector3)localScaleIn.Value;
			TransformOut.Value = value;

			ActivateTrigger();
		}
	}
}
