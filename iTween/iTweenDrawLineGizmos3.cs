using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Draws a line through the provided array of Vector3s or Transforms with Gizmos.DrawLine()
/// Identical to DrawLine()
/// iTween.DrawLineGizmos(Transform[] path)
/// </summary>
[VisualLogicBlock("iTween.DrawLineGizmos", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a line through the provided array of Vector3s or Transforms with Gizmos.DrawLine(). Identical to DrawLine(). iTween.DrawLineGizmos(Transform[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLineGizmos")]
public class iTweenDrawLineGizmos3 : LogicBlock
{
	/// <summary>
	/// Transform positions are sampled when In runs.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Transform[]), Name = "path")]
	public Variable path;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// Drawn through the Gizmos API, so it has to be triggered during gizmo drawing to appear.
		iTween.DrawLineGizmos ((Transform[])path.Value);
		ActivateTrigger("Out");
	}

    /// <summary>
    /// No failure trigger; exceptions propagate to the caller.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
