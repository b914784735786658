/*
 * Four logic blocks wrapping the overloads of iTween.DrawPathHandles, which draws through Handles,
 * taking a Vector3 or Transform path and an optional colour. Firing In reads the block's
 * variables, casts them to the overload's parameter types and draws. Only then does it fire the
 * Out trigger registered in OnInitializeDefaultData. No input is checked beforehand, so a mistyped
 * value surfaces as an exception from In.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

[VisualLogicBlock("iTween.DrawPathHandles", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a curved path through the provided array of Vector3s or Transforms with Handles.DrawLine(). iTween.DrawPathHandles(Vector3[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPathHandles")]
public class iTweenDrawPathHandles : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Vector3[]), Name = "path")]
	public Variable path;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPathHandles((Vector3[])path.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawPathHandles", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a curved path through the provided array of Vector3s or Transforms with Handles.DrawLine(). iTween.DrawPathHandles(Vector3[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPathHandles")]
public class iTweenDrawPathHandles2 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Vector3[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Dynamic, typeof(Color), Name = "color")]
	public Variable color;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPathHandles((Vector3[])path.Value, (Color)color.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawPathHandles", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a curved path through the provided array of Vector3s or Transforms with Handles.DrawLine(). iTween.DrawPathHandles(Transform[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPathHandles")]
public class iTweenDrawPathHandles3 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Transform[]), Name = "path")]
	public Variable path;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPathHandles((Transform[])path.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawPathHandles", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a curved path through the provided array of Vector3s or Transforms with Handles.DrawLine(). iTween.DrawPathHandles(Transform[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawPathHandles")]
public class iTweenDrawPathHandles4 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Transform[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Dynamic, typeof(Color), Name = "color")]
	public Variable color;

	[EntryTrigger("In")]
	public void In()
	{
		iTween.DrawPathHandles((Transform[])path.Value, (Color)color.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}
