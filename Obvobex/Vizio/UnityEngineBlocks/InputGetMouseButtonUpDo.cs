/*
 * Checks whether a given mouse button was released this frame and branches on the answer. It
 * echoes the button index to its output and fires the no-argument trigger when the result is true,
 * FALSE otherwise.
 */
using System;
using Obvobex.Vizio.Runtime;
using EntryPointAttribute = Obvobex.Vizio.Runtime.EntryTriggerAttribute;
using UnityEngine;


namespace Obvobex.Vizio.UnityEngineBlocks
{
	
	[VisualLogicBlock("GetMouseButtonUp", @"UnityEngine/Input", ParentName = "Input Do")]
	public class InputGetMouseButtonUpDo: LogicBlock
	{
		
		[Parameter(VariableType.INPUT, typeof(int), Name = "button")]
		public Variable buttonIn;
	
		[Parameter(VariableType.OUTPUT, typeof(int), Name = "button")]
		public Variable buttonOut;
	
		[Parameter(VariableType.OUTPUT, typeof(bool), Name = "result")]
		public Variable result;
	
		
		public override void OnInitializeDefaultData ()
		{
RegisterOutputTrigger("TRUE");
RegisterOutputTrigger("FALSE");
		}
	
		[EntryPoint]
		public void In ()
		{
			// Action
			result.Value =  Input.GetMouseButtonUp((int) buttonIn.Value);
			buttonOut.Value = buttonIn.Value;
			
			if ((bool) result.Value == true)
			{
				ActivateTrigger();
			}
			else
			{
				ActivateTrigger("FALSE");
			}
			
			

		}

	}
}
