/*
 * Four logic blocks wrapping the overloads of iTween.DrawPathGizmos, which draws through Gizmos,
 * for Vector3 or Transform paths with or without a colour. When In fires, each block casts its
 * variable values straight into the call and then fires the Out trigger it registered in
 * OnInitializeDefaultData. There is no error output, so a value of the wrong type throws from In
 * and Out never fires.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

[VisualLogicBlock("iTween.DrawPathGizmos", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a curved path through the provided array of Vector3s or Transforms with Gizmos.DrawLine(). Identical to DrawPath(). iTween.DrawPathGizmos(Vector3[] path) ", Url = "http://itween.pixelplacement.com/documentation.php#DrawPathGizmos")]
public class iTweenDrawPathGizmos : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Vector3[]), Name = "path")]
	public Variable path;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPathGizmos((Vector3[])path.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawPathGizmos", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a curved path through the provided array of Vector3s or Transforms with Gizmos.DrawLine(). Identical to DrawPath(). iTween.DrawPathGizmos(Vector3[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPathGizmos")]
public class iTweenDrawPathGizmos2 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Vector3[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Dynamic, typeof(Color), Name = "color")]
	public Variable color;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPathGizmos((Vector3[])path.Value, (Color)color.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawPathGizmos", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a curved path through the provided array of Vector3s or Transforms with Gizmos.DrawLine(). Identical to DrawPath(). iTween.DrawPathGizmos(Transform[] path) ", Url = "http://itween.pixelplacement.com/documentation.php#DrawPathGizmos")]
public class iTweenDrawPathGizmos3 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Transform[]), Name = "path")]
	public Variable path;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPathGizmos((Transform[])path.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawPathGizmos", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a curved path through the provided array of Vector3s or Transforms with Gizmos.DrawLine(). Identical to DrawPath(). iTween.DrawPathGizmos(Transform[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPathGizmos")]
public class iTweenDrawPathGizmos4 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Transform[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Dynamic, typeof(Color), Name = "color")]
	public Variable color;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPathGizmos((Transform[])path.Value, (Color)color.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}
