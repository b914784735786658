using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// When called from an OnDrawGizmos() function it will draw a line through the provided array of 
/// Vector3 or Transforms
/// iTween.DrawLine(Vector3[] path)
/// </summary>
[VisualLogicBlock("iTween.DrawLine", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("When called from an OnDrawGizmos() function it will draw a line through the provided array of Vector3 or Transforms. iTween.DrawLine(Vector3[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLine")]
public class iTweenDrawLine : LogicBlock
{
	/// <summary>
	/// Must hold a Vector3 array; the direct cast throws for any other type.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Vector3[]), Name = "path")]
	public Variable path;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// Drawing only shows when this runs during gizmo drawing, so the block has to be triggered
		// from that context to be visible.
		iTween.DrawLine ((Vector3[])path.Value);
		// Out fires right after the draw call, whether or not anything was visible.
		ActivateTrigger("Out");
	}

    /// <summary>
    /// No Error trigger; a bad path surfaces as an exception.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
