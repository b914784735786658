/*
 * Wraps iTween.PutOnPath for a GameObject target and a Vector3 path. In validates the target
 * first. A missing target writes a message and fires Error. Otherwise In calls iTween, clears the
 * message and fires Out.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.PutOnPath", "iTween", ParentName = "iTweenPath")]
[VisualLogicBlockDescriptionAttribute(@"Puts a GameObject on a path at the provided percentage. iTween.PutOnPath(GameObject target, Vector3[] path, float percent)")]
public class iTweenPutOnPath : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(GameObject), Name = "target")]  public Variable target;
    [ParameterAttribute(VariableType.Input, typeof(Vector3[]), Name = "path")]  public Variable path;
    [ParameterAttribute(VariableType.Input, typeof(float), Name = "percent")]  public Variable percent;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
GameObject temp_target = target.Value as GameObject; 
// The as-cast gives null for an empty or non-GameObject value, and Unity's equality also treats a
// destroyed object as null.
if (temp_target == null) 
{ 
	error.Value = "target is null";
	ActivateTrigger("Error");
	return; 
} 

        		// Only the target is checked; path and percent are unboxed directly.
        		iTween.PutOnPath((GameObject)target.Value,(Vector3[])path.Value,(float)percent.Value);
		
		

        	// Cleared on success so an earlier failure's message does not linger on the output.
        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        // Both names must be registered because In fires either Out or Error.
        RegisterOutputTrigger("Error");
    }
}
