/*
 * Sets a SphereCollider's radius from a float input, passes the same collider on, and continues
 * the flow. With no usable collider, it writes an error message and fires Error instead.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "radius", "UnityEngine/SphereCollider", ParentName = "SphereCollider Set" )]
	public class SphereColliderradiusSet : LogicBlock
	{
		[Parameter( VariableType.Input, typeof( UnityEngine.SphereCollider ), Name = "SphereCollider" )]
		public Variable SphereColliderIn;

		[Parameter( VariableType.Input, typeof( System.Single ), Name = "radius" )]
		public Variable radiusIn;

		[Parameter( VariableType.Output, typeof( UnityEngine.SphereCollider ), Name = "SphereCollider" )]
		public Variable SphereColliderOut;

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

			UnityEngine.SphereCollider value = SphereColliderIn.Value as UnityEngine.SphereCollider;
			// The as cast gives null for an empty or non-SphereCollider value, and Unity's
			// equality also treats a destroyed collider as null, so all of these take the Error
			// path.
			isSuccess = ( value != null );
			if ( isSuccess == false )
			{
				errorMessage.Value = "SphereCollider is NULL";
				ActivateTrigger( "Error" );
				return;
			}
            
			// The radius is in local units and is scaled by the transform's largest scale axis.
			// The unbox needs a boxed float.
			value.radius = (System.Single)radiusIn.Value;
			SphereColliderOut.Value = value;

			ActivateTrigger();
		}
	}
}
