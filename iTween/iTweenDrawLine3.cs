using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// When called from an OnDrawGizmos() function it will draw a line through the provided array of 
/// Vector3 or Transforms
/// iTween.DrawLine(Transform[] path)
/// </summary>
[VisualLogicBlock("iTween.DrawLine", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("When called from an OnDrawGizmos() function it will draw a line through the provided array of Vector3 or Transforms. iTween.DrawLine(Transform[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLine")]
public class iTweenDrawLine3 : LogicBlock
{
	/// <summary>
	/// Takes Transforms instead of points, so the line follows their positions at the moment In
	/// runs.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Transform[]), Name = "path")]
	public Variable path;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// A null array casts to null and goes to iTween unchecked.
		iTween.DrawLine ((Transform[])path.Value);
		// Out follows the draw call directly.
		ActivateTrigger("Out");
	}

    /// <summary>
    /// No failure trigger is registered.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
