/*
 * Reads the width of a Rect input into widthOut, then fires the plain trigger followed by the
 * custom triggers. Overriding GetUseCustomTriggers to return true opts the block into those custom
 * triggers.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "width", "UnityEngine/Rect", ParentName = "Rect Get" )]
	public class RectwidthGet : LogicBlock
	{
		[Parameter( VariableType.Input, typeof(UnityEngine.Rect), Name = "Rect" )]
		public Variable RectIn;

		[Parameter( VariableType.Output, typeof( System.Single ), Name = "width" )]
		public Variable widthOut;

		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger( "Exit" );
		}

		[EntryTrigger]
		public void In()
		{
			// Rect is a struct, so this unboxes a copy; a null or non-Rect value throws here.
			// Example: Rect(10, 20, 100, 50) gives width 100.
			UnityEngine.Rect value = (UnityEngine.Rect)RectIn.Value;
			widthOut.Value = value.width;
			ActivateTrigger();
			ActivateCustomTriggers();
		}
		public override bool GetUseCustomTriggers(){ return true; }
	}
}
