/*
 * Wraps iTween.Resume with an includechildren flag. A missing target fires Error with a message.
 * Otherwise In resumes tweens on the target, and on its children when the flag is set, clears the
 * message and fires Out.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.Resume", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescriptionAttribute(@"Resumes iTweens. iTween.Resume(GameObject target, bool includechildren) ")]
public class iTweenResume2 : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(GameObject), Name = "target")]  public Variable target;
    [ParameterAttribute(VariableType.Input, typeof(bool), Name = "includechildren")]  public Variable includechildren;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
GameObject temp_target = target.Value as GameObject; 
// An empty, destroyed or wrongly typed target stops here before iTween runs.
if (temp_target == null) 
{ 
	error.Value = "target is null";
	ActivateTrigger("Error");
	return; 
} 

        		// includechildren is unboxed directly, so an unset value throws here.
        		iTween.Resume((GameObject)target.Value,(bool)includechildren.Value);
		
		

        	// Cleared so a previous Error message does not remain.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
