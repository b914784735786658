/*
 * Splits the x component off a Vector3 input. When the x output is read, the delegate named in
 * ParameterEvents unboxes the input and writes its x into the event args.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
[VisualLogicBlock( "x" , "UnityEngine/Vector3", ParentName = "Vector3 Get")]
													public class Vector3xGet : LogicBlock 
			{
			
																						[Parameter(VariableType.In, typeof(Vector3), Name = "Vector3")]
						public Variable Vector3In;
			
																						[Parameter(VariableType.Out, typeof(float), Name = "x"), ParameterEvents( OnGetValueDelegate = "xOutOut_onGetValue")]
						public Variable xOut;
			
										
				public Vector3xGet() : base ()
		{
		}
				public void xOutOut_onGetValue(VariableEventArgs args)
		{
												// The unboxing cast throws if the input holds null
												// or any value that is not a Vector3.
												args.variableValue = ((Vector3)Vector3In.Value).x;
								}
			}
}
