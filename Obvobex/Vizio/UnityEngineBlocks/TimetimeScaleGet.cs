/*
 * Exposes Time.timeScale as a float output with no entry trigger. When the output is read,
 * timeScaleOut_onGetValue, the delegate named in ParameterEvents, writes the current value into
 * the event args.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
/// <summary>
/// The timeScale output has no stored value; the delegate supplies it.
/// </summary>
[VisualLogicBlock( "timeScale" , "UnityEngine/Time", ParentName = "Time Get")]
													public class TimetimeScaleGet : LogicBlock 
			{
			
						
																																	[Parameter(VariableType.Out, typeof(float), Name = "timeScale"), ParameterEvents( OnGetValueDelegate = "timeScaleOut_onGetValue")]
						public Variable timeScale;
			
										
				public TimetimeScaleGet() : base ()
		{
		}
				public void timeScaleOut_onGetValue(VariableEventArgs args)
		{
												args.variableValue = Time.timeScale;
								}
			}
}
