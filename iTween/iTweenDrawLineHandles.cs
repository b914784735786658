using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Draws a line through the provided array of Vector3s or Transforms with Handles.DrawLine()
/// iTween.DrawLineHandles(Vector3[] path)
/// </summary>
[VisualLogicBlock("iTween.DrawLineHandles", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a line through the provided array of Vector3s or Transforms with Handles.DrawLine(). iTween.DrawLineHandles(Vector3[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLineHandles")]
public class iTweenDrawLineHandles : LogicBlock
{
	/// <summary>
	/// Must be a Vector3 array; the cast throws for any other type.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Vector3[]), Name = "path")]
	public Variable path;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// Drawn through the Handles API, so it has to be triggered where handle drawing is active
		// for the line to appear.
		iTween.DrawLineHandles ((Vector3[])path.Value);
		ActivateTrigger("Out");
	}

    /// <summary>
    /// No Error trigger; this block reports failure only by exception.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
