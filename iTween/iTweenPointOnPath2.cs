/*
 * Exposes the Vector3-array form of iTween.PointOnPath as a block. Firing In reads the path and
 * percent, writes the position into Result, then fires Out.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.PointOnPath", "iTween", ParentName = "iTweenPath")]
[VisualLogicBlockDescriptionAttribute(@"Returns a Vector3 position on a path at the provided percentage. iTween.PointOnPath(Vector3[] path, float percent)")]
public class iTweenPointOnPath2 : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(Vector3[]), Name = "path")]  public Variable path;
    [ParameterAttribute(VariableType.Input, typeof(float), Name = "percent")]  public Variable percent;

    [ParameterAttribute(VariableType.Out, typeof(Vector3), Name = "Result")]   public Variable Result;

    [EntryTriggerAttribute("In")]   public void In()
    {
// The casts unbox without checks, so a null or mismatched Value throws before Result changes or
// Out fires.
Result.Value = iTween.PointOnPath((Vector3[])path.Value,(float)percent.Value);		

        		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
