/*
 * Wraps iTween.Resume filtered by a type string. A missing target writes a message and fires
 * Error. Otherwise In resumes that target's tweens of the given type, clears the message and fires
 * Out.
 */
using System;

using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.Resume", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescriptionAttribute(@"Resumes iTweens. iTween.Resume(GameObject target, string type)  ")]
public class iTweenResume3 : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(GameObject), Name = "target")]  public Variable target;
    /// <summary>
    /// Named _type in code while the block shows it as type.
    /// </summary>
    [ParameterAttribute(VariableType.Input, typeof(String), Name = "type")]  public Variable _type;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
GameObject temp_target = target.Value as GameObject; 
// Null covers empty, destroyed and non-GameObject values.
if (temp_target == null) 
{ 
	error.Value = "target is null";
	ActivateTrigger("Error");
	return; 
} 

        		// The string cast passes a null _type value through unchanged rather than
        		// throwing.
        		iTween.Resume((GameObject)target.Value,(String)_type.Value);
		
		

        	// Cleared so an old error text does not linger.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
