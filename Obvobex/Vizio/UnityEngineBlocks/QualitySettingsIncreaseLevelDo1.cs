/*
 * Wraps QualitySettings.IncreaseLevel as a visual logic block: calling In raises the quality level
 * one step, then activates the unnamed trigger and the custom triggers.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
[VisualLogicBlock("IncreaseLevel", "UnityEngine/QualitySettings", ParentName = "QualitySettings Do")]
									public class QualitySettingsIncreaseLevelDo1 : LogicBlock
	{
	
											
		public QualitySettingsIncreaseLevelDo1() : base()
		{
		}
		public override void OnInitializeDefaultData()
		{
			// Exit is the only output trigger this block registers.
			base.RegisterOutputTrigger("Exit");	
		}
		[EntryTrigger]
		public void In()
		{
														QualitySettings.IncreaseLevel();
							ActivateTrigger();
							ActivateCustomTriggers();
												}

		public override bool GetUseCustomTriggers(){
			return true;
		}
	}
}
