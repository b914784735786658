/*
 * Sets a named integer parameter on an Animator and passes its inputs through to its outputs. A
 * null or non-Animator input writes an error text and fires Error. Otherwise SetInteger runs,
 * nameOut, valueOut and result are filled, and the default trigger fires.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock("SetInteger", "UnityEngine/Animator", ParentName = "Animator Do")]
	public class AnimatorSetIntegerDo : LogicBlock
	{
		#region Parameters
		[Parameter(VariableType.In, typeof(Animator), Name = "Animator Instance")]
		public Variable AnimatorIn;
		[Parameter(VariableType.Out, typeof(string), Name = "Error Message")]
		public Variable errorMessage;
		[Parameter(VariableType.In, typeof(string), Name = "name")]
		public Variable nameIn;
		[Parameter(VariableType.Out, typeof(string), Name = "name")]
		public Variable nameOut;
		[Parameter(VariableType.In, typeof(int), Name = "value")]
		public Variable valueIn;
		[Parameter(VariableType.Out, typeof(int), Name = "value")]
		public Variable valueOut;
		[Parameter(VariableType.Out, typeof(Animator), Name = "Animator")]
		public Variable result;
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
			// The `as` cast maps a missing input and a wrong-typed object alike to null, so the
			// check below catches both and returns before anything is written to the outputs.
			Animator animator = AnimatorIn.Value as Animator;
			
		if (animator == null)
		{
			errorMessage.Value = "Animator Instance is NULL";
			ActivateTrigger("Error");
			return;
		}
		// Only the animator is validated. The name and Int32 value are cast as they are, and a bad
		// value there never reaches Error.
		animator.SetInteger((String)nameIn.Value, (Int32)valueIn.Value);
		nameOut.Value = nameIn.Value;
		valueOut.Value = valueIn.Value;
		result.Value =  animator;
			ActivateTrigger();
		}
		#endregion
	}
}
