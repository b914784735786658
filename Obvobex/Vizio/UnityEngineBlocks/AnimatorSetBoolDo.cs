/*
 * Sets a named bool parameter on an Animator, then copies its inputs to its outputs. In checks the
 * animator first. When it is missing, In writes an error text and fires Error. Otherwise it calls
 * SetBool, fills nameOut, valueOut and result, and fires the default trigger.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock("SetBool", "UnityEngine/Animator", ParentName = "Animator Do")]
	public class AnimatorSetBoolDo : LogicBlock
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
		[Parameter(VariableType.In, typeof(bool), Name = "value")]
		public Variable valueIn;
		[Parameter(VariableType.Out, typeof(bool), Name = "value")]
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
			// The `as` cast yields null both for an unset input and for an object that is not an
			// Animator, so both cases take the Error path below.
			Animator animator = AnimatorIn.Value as Animator;
			
		if (animator == null)
		{
			errorMessage.Value = "Animator Instance is NULL";
			ActivateTrigger("Error");
			return;
		}
		// Only the animator is checked. The name and bool casts run without a check, and a bad
		// value there is never routed to Error.
		animator.SetBool((String)nameIn.Value, (Boolean)valueIn.Value);
		nameOut.Value = nameIn.Value;
		valueOut.Value = valueIn.Value;
		result.Value =  animator;
			ActivateTrigger();
		}
		#endregion
	}
}
