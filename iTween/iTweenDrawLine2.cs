using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// When called from an OnDrawGizmos() function it will draw a line through the provided array of 
/// Vector3 or Transforms
/// iTween.DrawLine(Vector3[] path, Color color)
/// </summary>
[VisualLogicBlock("iTween.DrawLine", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("When called from an OnDrawGizmos() function it will draw a line through the provided array of Vector3 or Transforms. iTween.DrawLine(Vector3[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLine")]
public class iTweenDrawLine2 : LogicBlock
{
	[Parameter(VariableType.Input, typeof(Vector3[]), Name = "path")]
	public Variable path;
	/// <summary>
	/// Unboxed as a Color; a null value throws, unlike path, which casts to null.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Color), Name = "color")]
	public Variable color;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// Same as the single-argument form, but with an explicit line colour.
		iTween.DrawLine ((Vector3[])path.Value,(Color)color.Value);
		// Fires once the call returns; the drawing is not kept between calls.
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
