/*
 * Splits the y component off a Vector3 input. When the y output is read, the delegate named in
 * ParameterEvents unboxes the input and writes its y into the event args.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
[VisualLogicBlock( "y" , "UnityEngine/Vector3", ParentName = "Vector3 Get")]
													public class Vector3yGet : LogicBlock 
			{
			
																						[Parameter(VariableType.In, typeof(Vector3), Name = "Vector3")]
						public Variable Vector3In;
			
																						[Parameter(VariableType.Out, typeof(float), Name = "y"), ParameterEvents( OnGetValueDelegate = "yOutOut_onGetValue")]
						public Variable yOut;
			
										
				public Vector3yGet() : base ()
		{
		}
				public void yOutOut_onGetValue(VariableEventArgs args)
		{
												// The unboxing cast throws if the input holds null
												// or any value that is not a Vector3.
												args.variableValue = ((Vector3)Vector3In.Value).y;
								}
			}
}
