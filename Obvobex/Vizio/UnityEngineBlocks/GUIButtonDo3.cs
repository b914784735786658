/*
 * Draws an immediate-mode GUI button with the given rect, text and style, then branches on whether
 * it was clicked. The inputs are copied to their matching outputs after the call. The boolean
 * result chooses between the no-argument trigger and the named FALSE trigger.
 */
using System;
using Obvobex.Vizio.Runtime;
using EntryPointAttribute = Obvobex.Vizio.Runtime.EntryTriggerAttribute;
using UnityEngine;


namespace Obvobex.Vizio.UnityEngineBlocks
{
	
	[VisualLogicBlock("Button", @"UnityEngine/GUI", ParentName = "GUI Do")]
	public class GUIButtonDo3: LogicBlock
	{
		
		[Parameter(VariableType.INPUT, typeof(Rect), Name = "position")]
		public Variable positionIn;
	
		[Parameter(VariableType.OUTPUT, typeof(Rect), Name = "position")]
		public Variable positionOut;
	
		[Parameter(VariableType.INPUT, typeof(string), Name = "text")]
		public Variable textIn;
	
		[Parameter(VariableType.OUTPUT, typeof(string), Name = "text")]
		public Variable textOut;
	
		[Parameter(VariableType.INPUT, typeof(GUIStyle), Name = "style")]
		public Variable styleIn;
	
		[Parameter(VariableType.OUTPUT, typeof(GUIStyle), Name = "style")]
		public Variable styleOut;
	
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
			result.Value =  GUI.Button((Rect) positionIn.Value, (string) textIn.Value, (GUIStyle) styleIn.Value);
			positionOut.Value = positionIn.Value;
			textOut.Value = textIn.Value;
			styleOut.Value = styleIn.Value;
			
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
