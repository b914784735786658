/*
 * Wraps QualitySettings.DecreaseLevel as a visual logic block: calling In lowers the quality level
 * one step, then activates the unnamed trigger and the custom triggers.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
[VisualLogicBlock("DecreaseLevel", "UnityEngine/QualitySettings", ParentName = "QualitySettings Do")]
									public class QualitySettingsDecreaseLevelDo1 : LogicBlock
	{
	
											
		public QualitySettingsDecreaseLevelDo1() : base()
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
														QualitySettings.DecreaseLevel();
							ActivateTrigger();
							ActivateCustomTriggers();
												}

		public override bool GetUseCustomTriggers(){
			return true;
		}
	}
}
