/*
 * Wraps the fixed-argument form of iTween.RotateAdd. In adds an amount of Euler degrees to a
 * GameObject's rotation over time, or fires Error with a message when the target is missing.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.RotateAdd", "iTween", ParentName = "iTweenRotate")]
[VisualLogicBlockDescriptionAttribute(@"Adds supplied Euler angles in degrees to a GameObject`s rotation over time. MINIMUM customization options.")]
public class iTweenRotateAdd2 : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(GameObject), Name = "target")]  public Variable target;
    [ParameterAttribute(VariableType.Input, typeof(Vector3), Name = "amount")]  public Variable amount;
    [ParameterAttribute(VariableType.Input, typeof(float), Name = "time")]  public Variable time;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
        		GameObject temp_target = target.Value as GameObject; 
		// Empty, destroyed and non-GameObject values all route to Error without calling iTween.
		if (temp_target == null) 
		{ 
		error.Value = "target is null";
		ActivateTrigger("Error");
		return; 
		} 
		
		// amount and time are unboxed directly, so an unset or mismatched value throws here.
		iTween.RotateAdd((GameObject)target.Value,(Vector3)amount.Value,(float)time.Value);
		
		

        	// Cleared on success so an earlier error text does not remain.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
