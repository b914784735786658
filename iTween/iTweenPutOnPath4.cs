/*
 * Wraps iTween.PutOnPath where both the target and the path points are Transforms. In stops at the
 * Error trigger with a message when the target is missing. Otherwise it calls iTween, clears the
 * message and fires Out.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.PutOnPath", "iTween", ParentName = "iTweenPath")]
[VisualLogicBlockDescriptionAttribute(@"Puts a GameObject on a path at the provided percentage. iTween.PutOnPath(Transform target, Transform[] path, float percent)")]
public class iTweenPutOnPath4 : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(Transform), Name = "target")]  public Variable target;
    [ParameterAttribute(VariableType.Input, typeof(Transform[]), Name = "path")]  public Variable path;
    [ParameterAttribute(VariableType.Input, typeof(float), Name = "percent")]  public Variable percent;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
Transform temp_target = target.Value as Transform; 
// An empty, destroyed or non-Transform value all land here, so iTween is never called with a null
// target.
if (temp_target == null) 
{ 
	error.Value = "target is null";
	ActivateTrigger("Error");
	return; 
} 

        		// Only the target was validated; path and percent casts can still throw.
        		iTween.PutOnPath((Transform)target.Value,(Transform[])path.Value,(float)percent.Value);
		
		

        	// Reset on success so a previous failure's text does not remain.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
