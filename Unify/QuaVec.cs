/*
 * A logic block that, when In fires, rotates the input vector by the input quaternion, writes the
 * rotated vector to Result and fires Out.
 */
namespace Unify {
	using System;

	using Obvobex.Vizio.Runtime;

	using UnityEngine;


	[VisualLogicBlockDescription("Quaternion * Vector3")]
	[VisualLogicBlock("Quaternion * Vector3", "Unify/Math", ParentName = "Multiply")]
	public class QuaVec : LogicBlock
	{
		[Parameter(VariableType.In, typeof(Quaternion), Name = "Quaternion")]
		public Variable rotation;

		[Parameter(VariableType.In, typeof(Vector3), Name = "Vector3")]
		public Variable vector;

		[Parameter(VariableType.Out, typeof(Vector3), Name = "Result")]
		public Variable result;

		[EntryTrigger("In")]
		public void In() {
			// Unity defines only Quaternion * Vector3 in this operand order, and unboxing throws
			// unless the inputs hold exactly these types.
			result.Value =  (Quaternion)rotation.Value * (Vector3)vector.Value;
			ActivateTrigger("Out");
		}
		
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Out");
		}
	}
}
