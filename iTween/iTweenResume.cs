/*
 * Wraps the GameObject form of iTween.Resume. In sends a message through the Error trigger when
 * the target is missing. Otherwise it resumes the target's tweens, clears the message and fires
 * Out.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.Resume", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescriptionAttribute(@"Resumes iTweens. iTween.Resume(GameObject target)")]
public class iTweenResume : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(GameObject), Name = "target")]  public Variable target;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
GameObject temp_target = target.Value as GameObject; 
// Catches an unset value, a non-GameObject value and a destroyed object alike.
if (temp_target == null) 
{ 
	error.Value = "target is null";
	ActivateTrigger("Error");
	return; 
} 

        		iTween.Resume((GameObject)target.Value);
		
		

        	// Cleared so a past Error message does not persist after success.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
