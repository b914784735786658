/*
 * Exposes Screen.height as an int output with no entry trigger. When the output is read,
 * heightOut_onGetValue, the delegate named in ParameterEvents, writes the current value into the
 * event args.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
/// <summary>
/// The height output has no stored value; the delegate supplies it.
/// </summary>
[VisualLogicBlock( "height" , "UnityEngine/Screen", ParentName = "Screen Get")]
													public class ScreenheightGet : LogicBlock 
			{
			
						
																																	[Parameter(VariableType.Out, typeof(int), Name = "height"), ParameterEvents( OnGetValueDelegate = "heightOut_onGetValue")]
						public Variable height;
			
										
				public ScreenheightGet() : base ()
		{
		}
				public void heightOut_onGetValue(VariableEventArgs args)
		{
												args.variableValue = Screen.height;
								}
			}
}
