/*
 * Reads a Rigidbody's velocity as a visual logic block. In casts the Rigidbody input. If that
 * gives null, it writes an error message and fires Error. Otherwise it copies the velocity to the
 * velocity output and then activates the unnamed trigger.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
[VisualLogicBlock("velocity", "UnityEngine/Rigidbody", ParentName = "Rigidbody Get")]
									public class RigidbodyvelocityGet : LogicBlock
	{
	
																																																																[Parameter( VariableType.In, typeof(Rigidbody), Name="Rigidbody")]
		public Variable RigidbodyIn;
				
																																[Parameter(VariableType.Out, typeof(Vector3), Name="velocity")]
		public Variable velocityOut;
						
																																																																																																				[Parameter( VariableType.Out, typeof(string), Name="Error Message")]
								public Variable errorMessage;
				
											
		public RigidbodyvelocityGet() : base()
		{
		}
		public override void OnInitializeDefaultData()
		{
			base.RegisterOutputTrigger("Exit");	
			base.RegisterOutputTrigger("Error");	
		}
								[EntryTrigger]
		public void In()
		{
									// Define NOT, Not NOT ComparisonOperation 
		         bool nComparisonOperation = true;
		                bool PassedComparison = false;
				// The as cast gives null both when the input is empty and when it holds another
				// type, so both cases take the Error path.
				Rigidbody RigidbodyLocal  = RigidbodyIn.Value as Rigidbody;
				PassedComparison  = RigidbodyLocal != null;
				if(!PassedComparison){
									// Set Value
					errorMessage.Value  = "Rigidbody is NULL";
									//Activate Trigger based on ComparisonValue
					ActivateTrigger("Error");
									// Returning here keeps the velocity read below from touching a
									// null Rigidbody.
									return;
				}
				
				// nComparisonOperation stays true and the null case has already returned, so this
				// test always passes when reached.
				if(PassedComparison == nComparisonOperation){
												// Set Value
											velocityOut.Value  = RigidbodyLocal.velocity;
						
						
												//Activate Trigger based on ComparisonValue
						ActivateTrigger();
										}
									}
		}
}
