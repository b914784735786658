using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Draws a line through the provided array of Vector3s or Transforms with Gizmos.DrawLine()
/// Identical to DrawLine()
/// iTween.DrawLineGizmos(Vector3[] path, Color color)
/// </summary>
[VisualLogicBlock("iTween.DrawLineGizmos", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a line through the provided array of Vector3s or Transforms with Gizmos.DrawLine(). Identical to DrawLine(). iTween.DrawLineGizmos(Vector3[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLineGizmos")]
public class iTweenDrawLineGizmos2 : LogicBlock
{
	[Parameter(VariableType.Input, typeof(Vector3[]), Name = "path")]
	public Variable path;
	/// <summary>
	/// Unboxed as a Color, so this input must not be empty.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Color), Name = "color")]
	public Variable color;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// Both inputs are cast before the call; a failure in either skips Out.
		iTween.DrawLineGizmos ((Vector3[])path.Value,(Color)color.Value);
		ActivateTrigger("Out");
	}

    /// <summary>
    /// Only Out exists for this block.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
