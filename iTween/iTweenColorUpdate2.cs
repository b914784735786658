using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Similar to ColorTo but incredibly less expensive for usage inside the Update function or similar 
/// looping situations involving a `live` set of changing values. Does not utilize an EaseType.
/// MINIMUM customization options
/// </summary>
[VisualLogicBlock("iTween.ColorUpdate", "iTween", ParentName = "iTweenColor")]
[VisualLogicBlockDescription("Similar to ColorTo but incredibly less expensive for usage inside the Update function or similar looping situations involving a `live` set of changing values. Does not utilize an EaseType. MINIMUM customization options.", Url = "http://itween.pixelplacement.com/documentation.php#ColorUpdate")]
public class iTweenColorUpdate2 : LogicBlock
{
	[Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
	public Variable target;
	[Parameter(VariableType.Input, typeof(Color), Name = "color")]
	public Variable color;
	/// <summary>
	/// Unboxed as a float; a value of any other type throws in In.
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
		// Only the target is validated; a bad color or time throws rather than firing Error.
		if (targetObject == null)
		{
			error.Value = "target is null";
			ActivateTrigger("Error");
			return;
		}
		// Meant to be triggered repeatedly with changing values, so wiring it to fire every frame
		// is expected.
		iTween.ColorUpdate ((GameObject)target.Value, (Color)color.Value,(float)time.Value);
		// Reset on success to clear any earlier failure message.
		error.Value = "";
		ActivateTrigger("Out");
	}

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
