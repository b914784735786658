/*
 * Exposes iTween.PointOnPath to visual logic as a block. Firing In reads a Transform array path
 * and a float percent, writes the computed position into Result, then fires Out.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.PointOnPath", "iTween", ParentName = "iTweenPath")]
[VisualLogicBlockDescriptionAttribute(@"Returns a Vector3 position on a path at the provided percentage. iTween.PointOnPath(Transform[] path, float percent)")]
public class iTweenPointOnPath : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(Transform[]), Name = "path")]  public Variable path;
    [ParameterAttribute(VariableType.Input, typeof(float), Name = "percent")]  public Variable percent;

    [ParameterAttribute(VariableType.Out, typeof(Vector3), Name = "Result")]   public Variable Result;

    [EntryTriggerAttribute("In")]   public void In()
    {
// Both casts unbox directly, so a null or differently typed Value throws here, before Result is
// written or Out fires.
Result.Value = iTween.PointOnPath((Transform[])path.Value,(float)percent.Value);		

        		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
