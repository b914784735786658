/*
 * Loads a Unity scene by its build index when the In entry point fires. It then copies that index
 * to the output and fires the no-argument trigger followed by the custom triggers.
 */
using System;
using Obvobex.Vizio.Runtime;
using EntryPointAttribute = Obvobex.Vizio.Runtime.EntryTriggerAttribute;
using UnityEngine;


namespace Obvobex.Vizio.UnityEngineBlocks
{
	
	[VisualLogicBlock("LoadLevel", @"UnityEngine/Application", ParentName = "Application Do")]
	public class ApplicationLoadLevelDo: LogicBlock
	{
		
		[Parameter(VariableType.INPUT, typeof(int), Name = "index")]
		public Variable indexIn;
	
		[Parameter(VariableType.OUTPUT, typeof(int), Name = "index")]
		public Variable indexOut;
	
		
		public override void OnInitializeDefaultData ()
		{
RegisterOutputTrigger("Exit");
		}
	
		[EntryPoint]
		public void In ()
		{
			// Action
			Application.LoadLevel((int) indexIn.Value) ;
			// The output is copied after the load call, so later blocks read the same index that
			// was requested.
			indexOut.Value = indexIn.Value;
			
			ActivateTrigger();
			ActivateCustomTriggers();

		}

	    public override bool GetUseCustomTriggers()
	    {
			return true;
		}
	}
}
