/*
 * Sets the text shown by a GUIText component. The input is checked with an as-cast. On failure an
 * error message is written and Error fires. On success the string is assigned, the component is
 * forwarded and the no-argument trigger fires.
 */
using System;
using Obvobex.Vizio.Runtime;
using EntryPointAttribute = Obvobex.Vizio.Runtime.EntryTriggerAttribute;
using UnityEngine;


namespace Obvobex.Vizio.UnityEngineBlocks
{
	
	[VisualLogicBlock("text", @"UnityEngine/GUIText", ParentName = "GUIText Set")]
	public class GUITexttextSet: LogicBlock
	{
		
		[Parameter(VariableType.INPUT, typeof(GUIText), Name = "GUIText")]
		public Variable GUITextIn;
	
		[Parameter(VariableType.INPUT, typeof(string), Name = "text")]
		public Variable textIn;
	
		[Parameter(VariableType.OUTPUT, typeof(GUIText), Name = "GUIText")]
		public Variable GUITextOut;
	
		[Parameter(VariableType.OUTPUT, typeof(string), Name = "Error Message")]
		public Variable errorMessage;
	
		
		public override void OnInitializeDefaultData ()
		{
RegisterOutputTrigger("Exit");
RegisterOutputTrigger("Error");
		}
	
		[EntryPoint]
		public void In ()
		{
			// Validation
			bool _result = true;
			GUIText _validatedGUIText = GUITextIn.Value as GUIText;
			bool _validatedGUITextValidationResult = _validatedGUIText != null;
			
			// _result is always true, so the second branch runs whenever the component is
			// non-null.
			if (!_validatedGUITextValidationResult)
			{
				errorMessage.Value = "GUIText is NULL";
				ActivateTrigger("Error");
			}
			else if (_validatedGUITextValidationResult == _result)
			{
				// Action
				_validatedGUIText.text = (string) textIn.Value;
				GUITextOut.Value = _validatedGUIText;
				
				ActivateTrigger();
			}
			
			
		}

	}
}
