/*
 * Two logic blocks that compute iTween.PathLength for a Vector3[] or Transform[] path, store the
 * returned float in the Result variable, and then fire Out.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

[VisualLogicBlock("iTween.PathLength", "iTween", ParentName = "iTweenPath")]
[VisualLogicBlockDescription("Returns the length of a curved path drawn through the provided array of Vector3 or Transforms. iTween.PathLength(Vector3[])", Url = "http://itween.pixelplacement.com/documentation.php#DrawPathHandles")]
public class iTweenPathLength : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Vector3[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Out, typeof(float), Name = "Error message")]
	public Variable Result;

	[EntryTrigger("In")]
	public void In()
	{
		// The length is written before Out fires, so blocks linked to Out read the new value. A
		// path value of another array type throws and leaves Result unchanged.
		Result.Value = iTween.PathLength((Vector3[])path.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.PathLength", "iTween", ParentName = "iTweenPath")]
[VisualLogicBlockDescription("Returns the length of a curved path drawn through the provided array of Vector3 or Transforms. iTween.PathLength(Transform[])")]
public class iTweenPathLength2 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Transform[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Out, typeof(float), Name = "Error message")]
	public Variable Result;

	[EntryTrigger("In")]
	public void In()
	{
		// Same flow for Transform arrays. The cast requires an actual Transform[] value.
		Result.Value = iTween.PathLength((Transform[])path.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}
