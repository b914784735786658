using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Returns a full-screen Texures2D for use with CameraFade
/// </summary>
[VisualLogicBlock("iTween.CameraTexture", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription("Creates and returns a full-screen Texture2D for use with CameraFade. ", Url = "http://itween.pixelplacement.com/documentation.php#CameraTexture")]
public class iTweenCameraTexture : LogicBlock
{
	/// <summary>
	/// Read as a Color by unboxing in In, so the value must be a boxed Color; a null or other type
	/// throws before any output is set.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Color), Name = "color")]
	public Variable color;

	[Parameter(VariableType.Output, typeof(Texture2D), Name = "Result")]
	public Variable Result;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// The new texture is written to Result before Out fires, so blocks wired to Out read the
		// finished texture.
		Result.Value = iTween.CameraTexture((Color)color.Value);
		ActivateTrigger("Out");
	}

	/// <summary>
	/// Only Out is registered; this block has no Error trigger, so a bad input surfaces as an
	/// exception rather than a trigger.
	/// </summary>
	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
}
