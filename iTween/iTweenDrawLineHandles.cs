/*
 * Wraps the four iTween.DrawLineHandles overloads as visual logic blocks: a Vector3 path, a
 * Vector3 path with a colour, a Transform path, and a Transform path with a colour. All four share
 * one block name and the iTweenDraw parent, and differ only in their input types. When In fires,
 * each block casts its inputs, draws, then fires Out. None of them has an Error trigger or an
 * error output.
 */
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
	[Parameter(VariableType.Input, typeof(Vector3[]), Name = "path")]
	public Variable path;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// A direct cast: a null path passes through as null, but a value of another type throws
		// InvalidCastException before Out fires.
		iTween.DrawLineHandles ((Vector3[])path.Value);
		ActivateTrigger("Out");
	}

    public override void OnInitializeDefaultData()
    {
        // Registers the only output trigger, which In fires after each call that returns.
        RegisterOutputTrigger("Out");
    }
}

[VisualLogicBlock("iTween.DrawLineHandles", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a line through the provided array of Vector3s or Transforms with Handles.DrawLine(). iTween.DrawLineHandles(Vector3[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLineHandles")]
public class iTweenDrawLineHandles2 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Vector3[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Dynamic, typeof(Color), Name = "color")]
	public Variable color;

	[EntryTrigger("In")]
	public void In()
	{
		// Color is a struct, so unboxing a null colour value throws NullReferenceException rather
		// than passing null on.
		iTween.DrawLineHandles((Vector3[])path.Value, (Color)color.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawLineHandles", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a line through the provided array of Vector3s or Transforms with Handles.DrawLine(). iTween.DrawLineHandles(Transform[] path)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLineHandles")]
public class iTweenDrawLineHandles3 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Transform[]), Name = "path")]
	public Variable path;

	[EntryTrigger("In")]
	public void In()
	{
		// Transform[] here: an array of Vector3 values fails this cast, so a path must be wired to
		// the block variant that matches its type.
		iTween.DrawLineHandles((Transform[])path.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}

[VisualLogicBlock("iTween.DrawLineHandles", "iTween", ParentName = "iTweenDraw")]
[VisualLogicBlockDescription("Draws a line through the provided array of Vector3s or Transforms with Handles.DrawLine(). iTween.DrawLineHandles(Transform[] path, Color color)", Url = "http://itween.pixelplacement.com/documentation.php#DrawLineHandles")]
public class iTweenDrawLineHandles4 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(Transform[]), Name = "path")]
	public Variable path;
	[Parameter(VariableType.Dynamic, typeof(Color), Name = "color")]
	public Variable color;

	[EntryTrigger("In")]
	public void In()
	{
		// Both casts run before the draw, so a bad colour stops the call even when the path is
		// valid.
		iTween.DrawLineHandles((Transform[])path.Value, (Color)color.Value);
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}
