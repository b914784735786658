/*
 * Wraps iTween.PutOnPath for a GameObject target and a Transform-array path. A missing target
 * sends a message through Error and skips the call. A valid target is placed on the path, the
 * message is cleared and Out fires.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.PutOnPath", "iTween", ParentName = "iTweenPath")]
[VisualLogicBlockDescriptionAttribute(@"Puts a GameObject on a path at the provided percentage. iTween.PutOnPath(GameObject target, Transform[] path, float percent)")]
public class iTweenPutOnPath2 : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(GameObject), Name = "target")]  public Variable target;
    [ParameterAttribute(VariableType.Input, typeof(Transform[]), Name = "path")]  public Variable path;
    [ParameterAttribute(VariableType.Input, typeof(float), Name = "percent")]  public Variable percent;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
GameObject temp_target = target.Value as GameObject; 
// Null here covers an unset value, a value of another type and a destroyed Unity object.
if (temp_target == null) 
{ 
	error.Value = "target is null";
	ActivateTrigger("Error");
	return; 
} 

        		// Path and percent are not checked, so a wrong type throws from the cast.
        		iTween.PutOnPath((GameObject)target.Value,(Transform[])path.Value,(float)percent.Value);
		
		

        	// Reset so a stale message from an earlier Error run is not left behind.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
