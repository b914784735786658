/*
 * Wraps iTween.PutOnPath for a Transform target and a Vector3 path. In rejects a missing target
 * through the Error trigger with a message. Otherwise it calls iTween, clears the message and
 * fires Out.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.PutOnPath", "iTween", ParentName = "iTweenPath")]
[VisualLogicBlockDescriptionAttribute(@"Puts a GameObject on a path at the provided percentage. iTween.PutOnPath(Transform target, Vector3[] path, float percent)")]
public class iTweenPutOnPath3 : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(Transform), Name = "target")]  public Variable target;
    [ParameterAttribute(VariableType.Input, typeof(Vector3[]), Name = "path")]  public Variable path;
    [ParameterAttribute(VariableType.Input, typeof(float), Name = "percent")]  public Variable percent;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
Transform temp_target = target.Value as Transform; 
// The as-cast yields null for an empty, destroyed or non-Transform value, which stops before
// iTween is called.
if (temp_target == null) 
{ 
	error.Value = "target is null";
	ActivateTrigger("Error");
	return; 
} 

        		// Path and percent are unboxed without checks.
        		iTween.PutOnPath((Transform)target.Value,(Vector3[])path.Value,(float)percent.Value);
		
		

        	// Cleared so Out never leaves an earlier error text in place.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
