using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Draws a line through the provided array of Vector3s or Transforms with Gizmos.DrawLine()
/// Identical to DrawLine()
/// iTween.DrawLineGizmos(Transform[] path,Color color)
/// </summary>
[VisualLogicBlock("iTween.DrawLineGizmos", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a line through the provided array of Vector3s or Transforms with Gizmos.DrawLine(). Identical to DrawLine(). iTween.DrawLineGizmos(Transform[] path,Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLineGizmos")]
public class iTweenDrawLineGizmos4 : LogicBlock
{
	[Parameter(VariableType.Input, typeof(Transform[]), Name = "path")]
	public Variable path;
	/// <summary>
	/// Must hold a boxed Color; null throws.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Color), Name = "color")]
	public Variable color;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// Casting both inputs up front means a bad value stops the block before Out.
		iTween.DrawLineGizmos ((Transform[])path.Value,(Color)color.Value);
		ActivateTrigger("Out");
	}

    /// <summary>
    /// Only Out is registered for this block.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
