/*
 * Sets a Rigidbody's angular velocity from a Vector3 input, passes the same body on, and continues
 * the flow. With no usable body, it writes an error message and fires Error instead.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "angularVelocity", "UnityEngine/Rigidbody", ParentName = "Rigidbody Set" )]
	public class RigidbodyangularVelocitySet : LogicBlock
	{
		[Parameter( VariableType.Input, typeof( UnityEngine.Rigidbody ), Name = "Rigidbody" )]
		public Variable RigidbodyIn;

		[Parameter( VariableType.Input, typeof( UnityEngine.Vector3 ), Name = "angularVelocity" )]
		public Variable angularVelocityIn;

		[Parameter( VariableType.Output, typeof( UnityEngine.Rigidbody ), Name = "Rigidbody" )]
		public Variable RigidbodyOut;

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

			UnityEngine.Rigidbody value = RigidbodyIn.Value as UnityEngine.Rigidbody;
			// The as cast gives null for an empty or non-Rigidbody value, and Unity's equality
			// also treats a destroyed body as null, so all of these take the Error path.
			isSuccess = ( value != null );
			if ( isSuccess == false )
			{
				errorMessage.Value = "Rigidbody is NULL";
				ActivateTrigger( "Error" );
				return;
			}
            
			// Angular velocity is in radians per second. The unbox needs a boxed Vector3, and any
			// other content throws here rather than reaching Error.
			value.angularVelocity = (UnityEngine.Vector3)angularVelocityIn.Value;
			RigidbodyOut.Value = value;

			ActivateTrigger();
		}
	}
}
