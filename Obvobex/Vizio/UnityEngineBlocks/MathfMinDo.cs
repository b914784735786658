/*
 * Puts the smaller of two floats, computed with Mathf.Min, into result and passes both inputs out
 * unchanged. It then fires the default trigger and the custom triggers.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock("Min", "UnityEngine/Mathf", ParentName = "Mathf Do")]
	public class MathfMinDo : LogicBlock
	{
		#region Parameters
		[Parameter(VariableType.In, typeof(Single), Name = "a")]
		public Variable aIn;
		[Parameter(VariableType.Out, typeof(Single), Name = "a")]
		public Variable aOut;
		[Parameter(VariableType.In, typeof(Single), Name = "b")]
		public Variable bIn;
		[Parameter(VariableType.Out, typeof(Single), Name = "b")]
		public Variable bOut;
		[Parameter(VariableType.Out, typeof(Single), Name = "result")]
		public Variable result;
		#endregion Parameters

		#region Logic Triggers
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Exit");
		}
		
		[EntryTrigger]
		public void In()
		{
			// For a = 3 and b = -2, result is -2 while aOut and bOut stay 3 and -2. When the
			// inputs are equal, result is that same value.
			result.Value = Mathf.Min((Single)aIn.Value, (Single)bIn.Value);
			aOut.Value = aIn.Value;
			bOut.Value = bIn.Value;
			ActivateTrigger();
			ActivateCustomTriggers();
		}
		
		public override bool GetUseCustomTriggers()
		{
			return true;
		}
		#endregion
	}
}
