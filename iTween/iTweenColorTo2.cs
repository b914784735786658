using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Changes a GameObject`s color values over time.  If a Light, GUIText or GUITexture component is attached, 
/// they will become the target of the animation.
/// MINIMUM customization options
/// </summary>
[VisualLogicBlock("iTween.ColorTo", "iTween", ParentName = "iTweenColor")]
[VisualLogicBlockDescription("Changes a GameObject`s color values over time.  If a Light, GUIText or GUITexture component is attached, they will become the target of the animation. MINIMUM customization options.", Url = "http://itween.pixelplacement.com/documentation.php#ColorTo")]
public class iTweenColorTo2 : LogicBlock
{
	[Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
	public Variable target;
	[Parameter(VariableType.Input, typeof(Color), Name = "color")]
	public Variable color;
	/// <summary>
	/// Must hold a boxed float; an int or double in the variable fails the unboxing cast.
	/// </summary>
	[Parameter(VariableType.Input, typeof(float), Name = "time")]
	public Variable time;

	[Parameter(VariableType.Output, typeof(string), Name = "Error message")]
	public Variable error;
	
	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		GameObject targetObject = target.Value as GameObject;
		// A missing target takes the Error path and no tween is started.
		if (targetObject == null)
		{
			error.Value = "target is null";
			ActivateTrigger("Error");
			return;
		}
		iTween.ColorTo ((GameObject)target.Value, (Color)color.Value,(float)time.Value);
		// Emptied on success so downstream blocks see no stale error text.
		error.Value = "";
		ActivateTrigger("Out");
	}
    
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
