/*
 * Wraps the fixed-argument form of iTween.RotateBy. In rotates a GameObject by amount times 360
 * degrees over time, or fires Error with a message when the target is missing. For example, an
 * amount x of 0.5 gives 180 degrees on x.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.RotateBy", "iTween", ParentName = "iTweenRotate")]
[VisualLogicBlockDescriptionAttribute(@"Multiplies supplied values by 360 and rotates a GameObject by calculated amount over time. MINIMUM customization options.")]
public class iTweenRotateBy2 : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(GameObject), Name = "target")]  public Variable target;
    [ParameterAttribute(VariableType.Input, typeof(Vector3), Name = "amount")]  public Variable amount;
    [ParameterAttribute(VariableType.Input, typeof(float), Name = "time")]  public Variable time;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
        		GameObject temp_target = target.Value as GameObject; 
		// The check covers empty, destroyed and non-GameObject values before iTween is called.
		if (temp_target == null) 
		{ 
		error.Value = "target is null";
		ActivateTrigger("Error");
		return; 
		} 
		
		// amount and time unbox directly and throw on an unset value.
		iTween.RotateBy((GameObject)target.Value,(Vector3)amount.Value,(float)time.Value);
		
		

        	// Cleared so success never carries an earlier message.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
