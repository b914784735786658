using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Similar to ColorTo but incredibly less expensive for usage inside the Update function or similar 
/// looping situations involving a `live` set of changing values. Does not utilize an EaseType.
/// FULL customization options
/// </summary>
[VisualLogicBlock("iTween.ColorUpdate", "iTween", ParentName = "iTweenColor")]
[VisualLogicBlockDescription("Similar to ColorTo but incredibly less expensive for usage inside the Update function or similar looping situations involving a `live` set of changing values. Does not utilize an EaseType. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#ColorUpdate")]
public class iTweenColorUpdate : LogicBlock
{
	[Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
	public Variable target;

	[Parameter(VariableType.Output, typeof(string), Name = "Error message")]
	public Variable error;
	/// <summary>
	/// Variables forwarded to ColorUpdate by Name, filled in Refresh.
	/// </summary>
	private List<Variable> _parametres= new List<Variable> ();

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		GameObject targetObject = target.Value as GameObject;
		// Null or non-GameObject input goes to Error without touching iTween.
		if (targetObject == null)
		{
			error.Value = "target is null";
			ActivateTrigger("Error");
			return;
		}
		Hashtable args = new Hashtable ();
		// Repeated Names make Hashtable.Add throw, ending In before Out fires.
		foreach (Variable param in _parametres) {
			args.Add (param.Name,param.Value);
		}
		iTween.ColorUpdate ((GameObject)target.Value,args);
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
		// Snapshot of the variables taken at wake-up; call Refresh again if the set changes.
		Refresh ();
	}

	public void Refresh()
	{
		// Rebuilt from scratch each time so repeated calls do not double entries.
		_parametres.Clear ();
		foreach (var v in variables) {
			if(v.Name != "error" && v.Name != "target")
				_parametres.Add (v);
		}
	}
}
