/*
 * Wraps iTween.Resume with both a type string and an includechildren flag. In fires Error with a
 * message when the target is missing. Otherwise it resumes the matching tweens on the target, and
 * on its children when the flag is set, then clears the message and fires Out.
 */
using System;

using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.Resume", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescriptionAttribute(@"Resumes iTweens. iTween.Resume(GameObject target, string type, bool includechildren)   ")]
public class iTweenResume4 : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(GameObject), Name = "target")]  public Variable target;
    [ParameterAttribute(VariableType.Input, typeof(String), Name = "type")]  public Variable _type;
    [ParameterAttribute(VariableType.Input, typeof(bool), Name = "includechildren")]  public Variable includechildren;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
GameObject temp_target = target.Value as GameObject; 
// Empty, destroyed and non-GameObject values all stop here.
if (temp_target == null) 
{ 
	error.Value = "target is null";
	ActivateTrigger("Error");
	return; 
} 

        		// A null type string passes through unchanged, but an unset includechildren throws
        		// on unboxing.
        		iTween.Resume((GameObject)target.Value,(String)_type.Value,(bool)includechildren.Value);
		
		

        	// Reset so success never shows a stale message.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
