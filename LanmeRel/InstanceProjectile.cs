namespace LanmeRel
{
[Obvobex.Vizio.Runtime.VisualLogicBlockDescriptionAttribute("Instantiate a Projectile")]
[Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("Projectile", "Smart Tools\\Others")]
public class InstanceProjectile : Obvobex.Vizio.Runtime.LogicBlock
{
	// Variables are replaceable inputs and outputs.
	// Mark them with Blueprint Parameter Attribute for them to appear in the Inspector.
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Input, typeof(UnityEngine.Transform), Name = "Owner")]
	public Obvobex.Vizio.Runtime.Variable inOwner;
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Input, typeof(UnityEngine.Rigidbody), Name = "Original")]
	public Obvobex.Vizio.Runtime.Variable inObject;
	/// <summary>
	/// The input and this output share the name Original. The output passes the prefab through
	/// unchanged.
	/// </summary>
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Output, typeof(UnityEngine.Rigidbody), Name = "Original")]
	public Obvobex.Vizio.Runtime.Variable outObject;
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Output, typeof(UnityEngine.Rigidbody), Name = "Instance")]
	public Obvobex.Vizio.Runtime.Variable outInstance;
	
	/// <summary>
	/// Speed is applied along the instance's local forward axis, and the instance copies Owner's
	/// rotation. So speed 20 with Owner facing world +X gives velocity (20, 0, 0).
	/// </summary>
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Input, typeof(float), Name = "Projectile Speed")]
	public Obvobex.Vizio.Runtime.Variable inSpeed;
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Output, typeof(float), Name = "Projectile Speed")]
	public Obvobex.Vizio.Runtime.Variable outSpeed;

		[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Input, typeof(bool), Name = "Ignore Owner's Collider")]
		public Obvobex.Vizio.Runtime.Variable inIgnore;

		// override this method if you would like to customize
		// entry trigger names, output trigger names or data variable names.
		public override void OnInitializeDefaultData ()
			{
			// trigger names have to be registered.
			RegisterOutputTrigger("Success"); RegisterOutputTrigger("Failure");
			}
		
		// trigger action
		[Obvobex.Vizio.Runtime.EntryTriggerAttribute]
		public void Begin()
		{
				// Only Original is checked for null. Owner is dereferenced without a check, so it
				// must also be set.
				if (inObject.Value!=null)
				{
					//get owner position & rotation
					UnityEngine.Transform Owner=(UnityEngine.Transform)inOwner.Value;
					
					//spawn projectile object for input variables
					UnityEngine.Rigidbody instance = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate((UnityEngine.Rigidbody)inObject.Value, Owner.position, Owner.rotation);
					
					//set object velocity, based on owner position & rotation
					instance.velocity = instance.transform.TransformDirection(new UnityEngine.Vector3(0, 0, (float)inSpeed.Value));
					// Collisions with Owner are skipped only when the Ignore input is shown in the
					// inspector and set to true. This needs colliders on both the instance and
					// Owner.
					if (inIgnore.showInInspector && (bool)inIgnore.Value == true)
					UnityEngine.Physics.IgnoreCollision(instance.collider, Owner.collider);
					
					//Make variables equal to instance for other blocks or sequences. 
					outInstance.Value= instance;
					// Outputs are set before Success fires, so blocks chained to Success can read
					// the new instance.
					outObject.Value =(UnityEngine.Rigidbody)inObject.Value;
					outSpeed.Value = inSpeed.Value;
					
					//Output Success if we get here.
					ActivateTrigger("Success");
				}
				else 
				{
					// With a null Original, nothing is spawned and the outputs keep their previous
					// values.
					UnityEngine.Debug.LogWarning(this.ToString()+": Original Object null? Please, check out 'Parametres IN'");
					ActivateTrigger("Failure");
				}	
		}

	}

}
