/*
 * Opens the given URL with Unity's Application.OpenURL and passes the same string out unchanged.
 * It has no validation and no error trigger.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock("OpenURL", "UnityEngine/Application", ParentName = "Application Do")]
	public class ApplicationOpenURLDo : LogicBlock
	{
		#region Parameters
		[Parameter(VariableType.In, typeof(String), Name = "url")]
		public Variable urlIn;
		[Parameter(VariableType.Out, typeof(String), Name = "url")]
		public Variable urlOut;
		#endregion Parameters

		#region Logic Triggers
		public override void OnInitializeDefaultData()
		{
			// Only Exit is registered here. The override below turns on custom triggers, and In
			// fires them after the default one.
			RegisterOutputTrigger("Exit");
		}
		
		[EntryTrigger]
		public void In()
		{
			Application.OpenURL((String)urlIn.Value);
			urlOut.Value = urlIn.Value;
			ActivateTrigger();
			ActivateCustomTriggers();
		}
		
		public override bool GetUseCustomTriggers()
		{
			return true;
		}
		#endregion
	}
}
