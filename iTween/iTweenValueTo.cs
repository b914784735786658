/*
 * Starts an iTween ValueTo tween on a target GameObject, passing every block variable other than
 * error and target as a named iTween argument. Awake builds that argument list once through
 * Refresh. In copies the list into a Hashtable keyed by variable name, starts the tween and fires
 * Out, or fires Error when the target is null.
 */
using System.Collections;
using System.Collections.Generic;

using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlock("iTween.ValueTo", "iTween", ParentName="iTweenValue")]
[VisualLogicBlockDescription("Returns a value to a callback method interpolated between the supplied `from` and `to` values for application as desired.  Requires an `onupdate` callback that accepts the same type as the supplied `from` and `to` properties. FULL customization options.")]
public class iTweenValueTo: LogicBlock
{
	#region Public fields
	[Parameter(VariableType.DataIn,typeof(GameObject),Name="target")]
	public Variable target;

	[Parameter(VariableType.DataOut,typeof(string),Name="Error message")]
	public Variable error;
	#endregion Public fields
	
	#region Public Methods
	[EntryTrigger("In")]
	public void In()
	{
		GameObject _target = target.Value as GameObject;
		
		// A null target returns early, so no tween starts and Out does not fire.
		if(_target == null)
		{
			error.Value = "target is null";
			base.ActivateTrigger("Error");
			return;
		}
		
		Hashtable args = new Hashtable();
		
		foreach(Variable p in _parametres)
		{
			// Hashtable.Add throws on a duplicate key, so two variables with the same Name would
			// abort In before the tween starts.
			args.Add(p.Name,p.Value);		
		}
		
		iTween.ValueTo(target.Value as GameObject,args);
		
		// Clears any earlier error message so a successful run does not leave a stale one behind.
		error.Value = "";
		base.ActivateTrigger("Out");
	}
	
	public override void OnInitializeDefaultData()
	{
		base.RegisterOutputTrigger("Out");
		base.RegisterOutputTrigger("Error");
	}
	
	public override void Awake ()
	{	
		Refresh();
	}
	
	public void Refresh()
	{
		// Clearing first lets Refresh run again without duplicating entries.
		_parametres.Clear();	
		
		foreach(var v in variables)
		{			
			if(v.Name != "error" && v.Name != "target")
			{	
				_parametres.Add(v);
			}
		}
	}		
	
	#endregion Public Methods
	
	#region Private fields
	List<Variable> _parametres = new List<Variable>();
						
	#endregion Private fields

}
