/*
 * Wraps the Hashtable form of iTween.RotateAdd, where every extra variable on the block becomes a
 * named option. Awake runs Refresh, which collects all variables except error and target into
 * _parametres. In validates the target, builds a Hashtable from those variables' names and current
 * values, passes it to iTween, and fires Out or Error.
 */
using System.Collections;
using System.Collections.Generic;

using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.RotateAdd", "iTween", ParentName = "iTweenRotate")]
[VisualLogicBlockDescriptionAttribute(@"Adds supplied Euler angles in degrees to a GameObject`s rotation over time. FULL customization options.")]
public class iTweenRotateAdd : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(GameObject), Name = "target")]  public Variable target;

    [ParameterAttribute(VariableType.Out, typeof(string), Name = "Error message")]   public Variable error;

    [EntryTriggerAttribute("In")]   public void In()
    {
        		GameObject temp_target = target.Value as GameObject;
		if (temp_target == null) 
		{ 
		error.Value = "target is null";
		ActivateTrigger("Error");
		return; 
		}
		
        		Hashtable table = new Hashtable();
		
		// Values are read at call time, so the table reflects the variables' current contents.
		foreach (Variable item in _parametres)
		{
		// Hashtable.Add throws on a duplicate key, so two collected variables with the same Name
		// stop the call. For example, extra variables amount and time give a two-entry table keyed
		// amount and time.
		table.Add(item.Name, item.Value);
		}
		
		iTween.RotateAdd((GameObject)target.Value,table);
		
		

        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
    /// <summary>
    /// Filled by Refresh; In only sees variables present at the last Refresh.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();

    public override void Awake()
    {
        Refresh();
    }

    public void Refresh()
    {
        // Clearing first keeps repeated Refresh calls from adding each variable twice.
        _parametres.Clear();
        foreach (var item in base.variables)
        {
            // The block's own target and error variables are excluded so they are not sent to
            // iTween as options.
            if(item.Name != "error" && item.Name != "target")
            _parametres.Add(item);
        }
    }
}
