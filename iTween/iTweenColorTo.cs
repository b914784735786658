using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Changes a GameObject`s color values over time.  If a Light, GUIText or GUITexture component is attached, they 
/// will become the target of the animation.
/// FULL customization options
/// </summary>
[VisualLogicBlock("iTween.ColorTo", "iTween", ParentName = "iTweenColor")]
[VisualLogicBlockDescription("Changes a GameObject`s color values over time.  If a Light, GUIText or GUITexture component is attached, they will become the target of the animation. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#ColorTo")]
public class iTweenColorTo : LogicBlock
{
	[Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
	public Variable target;

	[Parameter(VariableType.Output, typeof(string), Name = "Error message")]
	public Variable error;
	/// <summary>
	/// Holds the variables forwarded as named tween arguments, filled in Refresh and read on every
	/// In.
	/// </summary>
	private List<Variable> _parametres= new List<Variable> ();

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		GameObject targetObject = target.Value as GameObject;
		// Fails through the Error trigger when the input is empty or holds a non-GameObject, since
		// "as" returns null in both cases.
		if (targetObject == null)
		{
			error.Value = "target is null";
			ActivateTrigger("Error");
			return;
		}
		Hashtable args = new Hashtable ();
		// Each Name becomes a Hashtable key; Add throws if two variables share a Name.
		foreach (Variable param in _parametres) {
			args.Add (param.Name,param.Value);
		}
		iTween.ColorTo ((GameObject)target.Value,args);
		error.Value = "";
		ActivateTrigger("Out");
	}

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

	public override void Awake()
	{
		// The argument list is fixed at wake-up, so it reflects only the variables present at that
		// time.
		Refresh ();
	}

	/// <summary>
	/// Clearing before filling keeps the list free of repeats when called more than once.
	/// </summary>
	public void Refresh()
	{
		_parametres.Clear ();
		foreach (var v in variables) {
			if(v.Name != "error" && v.Name != "target")
				_parametres.Add (v);
		}
	}
}
