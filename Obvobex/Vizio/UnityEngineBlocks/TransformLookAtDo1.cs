/*
 * Turns a Transform to face a target Transform, using worldUp as the up hint. It passes the
 * target, the up vector and the turned transform on, then continues the flow. With no usable
 * transform, it writes an error message and fires Error instead.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "LookAt", "UnityEngine/Transform", ParentName = "Transform Do" )]
	public class TransformLookAtDo1 : LogicBlock
	{
		[Parameter( VariableType.Input, typeof( UnityEngine.Transform ), Name = "Transform Instance" )]
		public Variable TransformIn;

		[Parameter( VariableType.Output, typeof( string ), Name = "Error Message" )]
		public Variable errorMessage;

		[Parameter(VariableType.Input, typeof(UnityEngine.Transform), Name = "target")]
		public Variable targetIn;

		[Parameter(VariableType.Output, typeof(UnityEngine.Transform), Name = "target")]
		public Variable targetOut;

		[Parameter(VariableType.Input, typeof(UnityEngine.Vector3), Name = "worldUp")]
		public Variable worldUpIn;

		[Parameter(VariableType.Output, typeof(UnityEngine.Vector3), Name = "worldUp")]
		public Variable worldUpOut;


		[Parameter(VariableType.Output, typeof(UnityEngine.Transform), Name = "Transform")]
		public Variable result;


		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger( "Exit" );
			RegisterOutputTrigger( "Error" );
		}

		[EntryTrigger]
		public void In()
		{

			UnityEngine.Transform value = TransformIn.Value as UnityEngine.Transform;
			// This also catches a wrong type, because the as cast yields null, and a destroyed
			// transform, because of Unity's equality.
			if ( value == null )
			{
				errorMessage.Value = "Transform Instance is NULL";
				ActivateTrigger( "Error" );
				return;
			}
			// Forward is pointed at the target's position, and the up axis leans toward worldUp.
			// Both casts need exactly a Transform and a boxed Vector3.
			value.LookAt((UnityEngine.Transform)targetIn.Value,(UnityEngine.Vector3)worldUpIn.Value);
			targetOut.Value = targetIn.Value;
			worldUpOut.Value = worldUpIn.Value;
			// result holds the same Transform that was rotated, not a copy.
			result.Value = value;
          
			ActivateTrigger();
		}
	}
}
