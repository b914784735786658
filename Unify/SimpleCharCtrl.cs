/*
 * Moves a CharacterController from the Vertical and Horizontal input axes, with jumping and
 * gravity. The move vector is a field kept between calls: it is rebuilt from input only while
 * grounded, and in the air it keeps its horizontal part while gravity lowers its vertical part
 * each call.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{	
	[VisualLogicBlockDescription("\n ---------------- \n By Jordan Reyes"),VisualLogicBlock("Simple Controller", "Unify/Character")]
	public class SimpleCharCtrl : LogicBlock 
	{
		[Parameter(VariableType.Input, typeof(CharacterController), Name="CharacterController")]
		public Variable ctrl;
		
		[Parameter(VariableType.Input, typeof(float), Name="Speed")]
		public Variable speed;
		
		[Parameter(VariableType.Input, typeof(float), Name="Jump")]
		public Variable jump;
		
		[Parameter(VariableType.Input, typeof(float), Name="Gravity")]
		public Variable gravity;
		
		[Parameter(VariableType.Input, typeof(bool), Name="Fix Direction")]
		public Variable fixDir;
		
		[Parameter(VariableType.Input, typeof(bool), Name="Rotate Toward")]
		public Variable rotToward;
		
		[Parameter(VariableType.Output, typeof(CharacterController), Name="Character")]
		public Variable outCharacter;
		
		[Parameter(VariableType.Output, typeof(Vector3), Name="Move Direction")]
		public Variable outMovedirecion;
		
		//Error
		[Parameter(VariableType.Output, typeof(string), Name="Error")]
		public Variable error;
		
		
		private Vector3 moveDirection = Vector3.zero;
		
        [EntryTrigger("Move")]
        public void move()
		{
			outCharacter.Value = ctrl.Value;
			
		//Check Error
			CharacterController character = ctrl.Value as CharacterController;
			if(character==null)
			{
				error.Value="CharacterController is null";
				ActivateTrigger("Error");
				return;
			}
				
			if(character.isGrounded)
			{
				Vector3 forward = Vector3.forward;
				Vector3 right = Vector3.right;
				if((bool)fixDir.Value)
				{
					forward = Camera.main.transform.TransformDirection(Vector3.forward);
					forward.y = 0;
					forward = forward.normalized;
					right = new Vector3(forward.z, 0, -forward.x);
				}
				moveDirection = Input.GetAxis ("Vertical") * forward + Input.GetAxis ("Horizontal") * right;
				// Stops diagonal input moving faster: input (1,1) gives length 1, not about 1.41.
				moveDirection = moveDirection.normalized;
				
				if ((bool)rotToward.Value && (moveDirection != Vector3.zero))
					character.transform.rotation = Quaternion.LookRotation (moveDirection);
					
				// Sent before speed scaling, so this output is a unit direction or zero.
				outMovedirecion.Value=moveDirection;
															
				moveDirection *= (float)speed.Value;
				if (Input.GetButton ("Jump"))
				{
					moveDirection.y = (float)jump.Value;
				} 
			}
			// Gravity builds up across calls: at 9.8 and a 0.02 second frame the vertical speed
			// drops 0.196 per call, starting from 5 after a jump.
			moveDirection.y = moveDirection.y - ((float)gravity.Value * Time.deltaTime);
			character.Move (moveDirection * Time.deltaTime);
			
            ActivateTrigger();
		}
		
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Done");
			RegisterOutputTrigger("Error");
			
			gravity.Value = 9.8f;
			jump.Value = 5;
			speed.Value = 8;
			fixDir.Value=true;
			
		}
	}
}
