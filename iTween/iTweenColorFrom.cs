using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Changes a GameObject`s color values instantly then returns them to the provided properties over time.  
/// If a Light, GUIText or GUITexture component is attached, it will become the target of the animation.
/// FULL customization options
/// </summary>
[VisualLogicBlock("iTween.ColorFrom", "iTween", ParentName = "iTweenColor")]
[VisualLogicBlockDescription("Changes a GameObject`s color values instantly then returns them to the provided properties over time.  If a Light, GUIText or GUITexture component is attached, it will become the target of the animation. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#ColorFrom")]
public class iTweenColorFrom : LogicBlock
{
	[Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
	public Variable target;

	/// <summary>
	/// Written on both paths: the null-target message on Error, and an empty string on Out, so a
	/// message from an earlier call is not left behind.
	/// </summary>
	[Parameter(VariableType.Output, typeof(string), Name = "Error message")]
	public Variable error;
	/// <summary>
	/// Every block variable except those filtered in Refresh, passed to iTween under its own Name
	/// as an argument key.
	/// </summary>
	private List<Variable> _parametres= new List<Variable> ();

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		GameObject targetObject = target.Value as GameObject;
		// The "as" cast yields null for a missing value and for a value that is not a GameObject,
		// and both take the Error path without calling iTween.
		if (targetObject == null)
		{
			error.Value = "target is null";
			ActivateTrigger("Error");
			return;
		}
		Hashtable args = new Hashtable ();
		// Hashtable.Add throws on a repeated key, so two variables with the same Name stop the
		// call before the tween starts.
		foreach (Variable param in _parametres) {
			args.Add (param.Name,param.Value);
		}
		iTween.ColorFrom ((GameObject)target.Value,args);
		// Cleared only after the tween call returns, so an exception from iTween leaves the
		// previous message in place.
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
		// Builds the argument list once at wake-up; variables added later are not passed until
		// Refresh runs again.
		Refresh ();
	}

	/// <summary>
	/// Clears first so repeated calls rebuild the list instead of appending duplicates, which would
	/// make Add throw in In.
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
