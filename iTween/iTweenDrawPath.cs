/*
 * Four logic blocks, each wrapping one overload of iTween.DrawPath, for a Vector3 or Transform
 * path with or without a colour. When the In trigger fires, a block reads its parameter variables,
 * casts their values to that overload's types, draws, and then fires Out. OnInitializeDefaultData
 * registers that Out trigger. No input is checked first, so a path or colour of the wrong type
 * throws before Out fires.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;
using System.Linq;

[VisualLogicBlock("iTween.DrawPath", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("When called from an OnDrawGizmos() function it will draw a curved path through the provided array of Vector3 or Transforms. iTween.DrawPath(Vector3[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPath")]
public class iTweenDrawPath : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Vector3[]), Name = "path")]
	public Variable path;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPath((Vector3[])path.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawPath", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("When called from an OnDrawGizmos() function it will draw a curved path through the provided array of Vector3 or Transforms. iTween.DrawPath(Vector3[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPath")]
public class iTweenDrawPath2 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Vector3[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Dynamic, typeof(Color), Name = "color")]
	public Variable color;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPath((Vector3[])path.Value, (Color)color.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawPath", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("When called from an OnDrawGizmos() function it will draw a curved path through the provided array of Vector3 or Transforms. iTween.DrawPath(Transform[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPath")]
public class iTweenDrawPath3 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Transform[]), Name = "path")]
	public Variable path;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPath((Transform[])path.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawPath", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("When called from an OnDrawGizmos() function it will draw a curved path through the provided array of Vector3 or Transforms. iTween.DrawPath(Transform[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPath")]
public class iTweenDrawPath4 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Transform[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Dynamic, typeof(Color), Name = "color")]
	public Variable color;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPath((Transform[])path.Value, (Color)color.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}
