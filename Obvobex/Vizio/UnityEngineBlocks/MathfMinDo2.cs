/*
 * Puts the smaller of two integers into result and echoes both inputs to their outputs. It then
 * fires the no-argument trigger followed by the custom triggers.
 */
using System;
using Obvobex.Vizio.Runtime;
using EntryPointAttribute = Obvobex.Vizio.Runtime.EntryTriggerAttribute;
using UnityEngine;


namespace Obvobex.Vizio.UnityEngineBlocks
{
	
	[VisualLogicBlock("Min", @"UnityEngine/Mathf", ParentName = "Mathf Do")]
	public class MathfMinDo2: LogicBlock
	{
		
		[Parameter(VariableType.INPUT, typeof(int), Name = "a")]
		public Variable aIn;
	
		[Parameter(VariableType.OUTPUT, typeof(int), Name = "a")]
		public Variable aOut;
	
		[Parameter(VariableType.INPUT, typeof(int), Name = "b")]
		public Variable bIn;
	
		[Parameter(VariableType.OUTPUT, typeof(int), Name = "b")]
		public Variable bOut;
	
		[Parameter(VariableType.OUTPUT, typeof(int), Name = "result")]
		public Variable result;
	
		
		public override void OnInitializeDefaultData ()
		{
RegisterOutputTrigger("Exit");
		}
	
		[EntryPoint]
		public void In ()
		{
			// Action
			result.Value =  Mathf.Min((int) aIn.Value, (int) bIn.Value);
			aOut.Value = aIn.Value;
			bOut.Value = bIn.Value;
			
			ActivateTrigger();
			ActivateCustomTriggers();

		}

	    public override bool GetUseCustomTriggers()
	    {
			return true;
		}
	}
}
