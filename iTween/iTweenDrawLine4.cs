using UnityEngine;
using Obvobex.Vizio.Runtime;


/// <summary>
/// When called from an OnDrawGizmos() function it will draw a line through the provided array of 
/// Vector3 or Transforms
/// iTween.DrawLine(Transform[] path, Color color)
/// </summary>
[VisualLogicBlock("iTween.DrawLine", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("When called from an OnDrawGizmos() function it will draw a line through the provided array of Vector3 or Transforms. iTween.DrawLine(Vector3[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLine")]
public class iTweenDrawLine4 : LogicBlock
{
	/// <summary>
	/// Transform array input; the positions are read when the block is triggered, not when it is
	/// wired.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Transform[]), Name = "path")]
	public Variable path;
	/// <summary>
	/// Must be a boxed Color; null throws on unboxing.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Color), Name = "color")]
	public Variable color;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// Both casts run before the call, so a wrong type in either input stops the block before
		// Out.
		iTween.DrawLine ((Transform[])path.Value,(Color)color.Value);
		ActivateTrigger("Out");
	}

    /// <summary>
    /// Only Out is registered; errors surface as exceptions.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
