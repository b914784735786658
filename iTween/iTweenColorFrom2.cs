using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Changes a GameObject`s color values instantly then returns them to the provided properties over time.  
/// If a Light, GUIText or GUITexture component is attached, it will become the target of the animation.
/// MINIMUM customization options
/// </summary>
[VisualLogicBlock("iTween.ColorFrom", "iTween", ParentName = "iTweenColor")]
[VisualLogicBlockDescription("Changes a GameObject`s color values instantly then returns them to the provided properties over time.  If a Light, GUIText or GUITexture component is attached, it will become the target of the animation. MINIMUM customization options.", Url = "http://itween.pixelplacement.com/documentation.php#ColorFrom")]
public class iTweenColorFrom2 : LogicBlock
{
	[Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
	public Variable target;
	/// <summary>
	/// Unboxed as a Color and time as a float in In; a null or differently typed value throws
	/// instead of firing Error.
	/// </summary>
	[Parameter(VariableType.Input, typeof(Color), Name = "color")]
	public Variable color;
	[Parameter(VariableType.Input, typeof(float), Name = "time")]
	public Variable time;

	[Parameter(VariableType.Output, typeof(string), Name = "Error message")]
	public Variable error;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		GameObject targetObject = target.Value as GameObject;
		// Only the target is checked here; color and time are not validated before the call.
		if (targetObject == null)
		{
			error.Value = "target is null";
			ActivateTrigger("Error");
			return;
		}
		// This overload takes just colour and duration, so easing, delay and the other tween
		// options cannot be set from this block.
		iTween.ColorFrom ((GameObject)target.Value, (Color)color.Value,(float)time.Value);
		// Reset on success so a message from an earlier failed call does not stay on the output.
		error.Value = "";
		ActivateTrigger("Out");
	}

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
