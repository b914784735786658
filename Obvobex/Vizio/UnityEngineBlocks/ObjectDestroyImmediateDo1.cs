/*
 * Destroys the given Unity object at once rather than at the end of the frame, then passes the
 * same reference on and fires both the plain trigger and the custom triggers.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "DestroyImmediate", "UnityEngine/Object", ParentName = "Object Do" )]
	public class ObjectDestroyImmediateDo1 : LogicBlock
	{
		public Variable objIn;

		public Variable objOut;


		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger( "Exit" );
		}

		[EntryTrigger]
		public void In()
		{
			UnityEngine.Object.DestroyImmediate((UnityEngine.Object)objIn.Value);
			// The forwarded reference now compares equal to null under Unity's equality.
			objOut.Value = objIn.Value;
			ActivateTrigger();
			ActivateCustomTriggers(); 
		}
		public override bool GetUseCustomTriggers(){ return true; }
	}
}
