/*
 * Polls Input.GetMouseButton, which is true while the given button is held, stores the bool in
 * result and chooses an outgoing path from it.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock("GetMouseButton", "UnityEngine/Input", ParentName = "Input Do")]
	public class InputGetMouseButtonDo : LogicBlock
	{
		#region Parameters
		[Parameter(VariableType.In, typeof(Int32), Name = "button")]
		public Variable buttonIn;
		[Parameter(VariableType.Out, typeof(Int32), Name = "button")]
		public Variable buttonOut;
		[Parameter(VariableType.Out, typeof(bool), Name = "result")]
		public Variable result;
		#endregion Parameters

		#region Logic Triggers
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("TRUE");
			RegisterOutputTrigger("FALSE");
		}
		
		[EntryTrigger]
		public void In()
		{
			result.Value = Input.GetMouseButton((Int32)buttonIn.Value);
			buttonOut.Value = buttonIn.Value;
			// result is written before the branch, so both paths can read it. The true case uses
			// the parameterless trigger, while the false case fires FALSE by name.
			if((bool)result.Value) {
				ActivateTrigger();
			}
			else {
				ActivateTrigger("FALSE");
			}
		}
		#endregion
	}
}
