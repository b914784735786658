/*
 * Exposes Time.deltaTime as an output computed whenever the value is read, with no entry trigger
 * or flow of its own.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "deltaTime", "UnityEngine/Time", ParentName = "Time Get" )]
	public class TimedeltaTimeGet : LogicBlock
	{
		[Parameter( VariableType.Output, typeof(System.Single), Name = "deltaTime" )]
		[ParameterEvents(OnGetValueDelegate = "deltaTimeOut_onGetValue")]
		public Variable deltaTime;

		public void deltaTimeOut_onGetValue(VariableEventArgs args)
		{
			// The value is read fresh on each access, so inside FixedUpdate Unity returns the
			// fixed timestep.
			args.variableValue = UnityEngine.Time.deltaTime;
		}

	}
}
