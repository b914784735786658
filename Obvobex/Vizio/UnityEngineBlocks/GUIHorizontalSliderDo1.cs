/*
 * Draws an immediate-mode horizontal slider with GUI.HorizontalSlider, using the explicit slider
 * and thumb styles. It stores the returned value in result, echoes every input to its matching
 * output, then fires the default trigger followed by the custom ones. Unity GUI calls are valid
 * only during OnGUI, so the chain that reaches In has to run there.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock("HorizontalSlider", "UnityEngine/GUI", ParentName = "GUI Do")]
	public class GUIHorizontalSliderDo1 : LogicBlock
	{
		#region Parameters
		[Parameter(VariableType.In, typeof(Rect), Name = "position")]
		public Variable positionIn;
		[Parameter(VariableType.Out, typeof(Rect), Name = "position")]
		public Variable positionOut;
		[Parameter(VariableType.In, typeof(Single), Name = "value")]
		public Variable valueIn;
		[Parameter(VariableType.Out, typeof(Single), Name = "value")]
		public Variable valueOut;
		[Parameter(VariableType.In, typeof(Single), Name = "leftValue")]
		public Variable leftValueIn;
		[Parameter(VariableType.Out, typeof(Single), Name = "leftValue")]
		public Variable leftValueOut;
		[Parameter(VariableType.In, typeof(Single), Name = "rightValue")]
		public Variable rightValueIn;
		[Parameter(VariableType.Out, typeof(Single), Name = "rightValue")]
		public Variable rightValueOut;
		[Parameter(VariableType.In, typeof(GUIStyle), Name = "slider")]
		public Variable sliderIn;
		[Parameter(VariableType.Out, typeof(GUIStyle), Name = "slider")]
		public Variable sliderOut;
		[Parameter(VariableType.In, typeof(GUIStyle), Name = "thumb")]
		public Variable thumbIn;
		[Parameter(VariableType.Out, typeof(GUIStyle), Name = "thumb")]
		public Variable thumbOut;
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
			// The slider keeps no state of its own: result is the value after any drag in this
			// event. To make a move persist, the graph must feed result back into value on the
			// next call.
			result.Value = GUI.HorizontalSlider((Rect)positionIn.Value, (Single)valueIn.Value, (Single)leftValueIn.Value, (Single)rightValueIn.Value, (GUIStyle)sliderIn.Value, (GUIStyle)thumbIn.Value);
			positionOut.Value = positionIn.Value;
			// valueOut holds the input before the drag. With left 0 and right 10, dragging from 4
			// to 7 gives result 7 but valueOut 4.
			valueOut.Value = valueIn.Value;
			leftValueOut.Value = leftValueIn.Value;
			rightValueOut.Value = rightValueIn.Value;
			sliderOut.Value = sliderIn.Value;
			thumbOut.Value = thumbIn.Value;
			ActivateTrigger();
			// Custom triggers fire after the default one, so a block on a custom trigger sees
			// result and the outputs already set.
			ActivateCustomTriggers();
		}
		
		public override bool GetUseCustomTriggers()
		{
			return true;
		}
		#endregion
	}
}
