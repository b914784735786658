/*
 * Reads the active quality level index into result when entered, then fires the plain trigger
 * followed by the custom triggers. Overriding GetUseCustomTriggers to return true opts the block
 * into those custom triggers.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "GetQualityLevel", "UnityEngine/QualitySettings", ParentName = "QualitySettings Do" )]
	public class QualitySettingsGetQualityLevelDo : LogicBlock
	{
		[Parameter(VariableType.Output, typeof(System.Int32), Name = "result")]
		public Variable result;


		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger( "Exit" );
		}

		[EntryTrigger]
		public void In()
		{
			// The index is zero-based: with three levels configured and the second active, result
			// is 1.
			result.Value = UnityEngine.QualitySettings.GetQualityLevel();
			ActivateTrigger();
			ActivateCustomTriggers(); 
		}
		public override bool GetUseCustomTriggers(){ return true; }
	}
}
