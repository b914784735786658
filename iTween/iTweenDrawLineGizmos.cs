using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Draws a line through the provided array of Vector3s or Transforms with Gizmos.DrawLine()
/// Identical to DrawLine()
/// iTween.DrawLineGizmos(Vector3[] path)
/// </summary>
[VisualLogicBlock("iTween.DrawLineGizmos", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a line through the provided array of Vector3s or Transforms with Gizmos.DrawLine(). Identical to DrawLine(). iTween.DrawLineGizmos(Vector3[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLineGizmos")]
public class iTweenDrawLineGizmos : LogicBlock
{
	/// <summary>
	/// Must be a Vector3 array; any other type throws on the cast.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Vector3[]), Name = "path")]
	public Variable path;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// Drawn through the Gizmos API, so it only shows when triggered during gizmo drawing.
		iTween.DrawLineGizmos ((Vector3[])path.Value);
		// Fires after the draw call regardless of visibility.
		ActivateTrigger("Out");
	}

    /// <summary>
    /// No Error trigger is registered for this block.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
