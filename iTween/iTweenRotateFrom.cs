/*
 * Wraps the Hashtable form of iTween.RotateFrom, which sets the target's Euler angles at once and
 * then returns it to its starting rotation over time. Awake runs Refresh to gather every variable
 * except error and target. In checks the target, copies those variables' names and current values
 * into a Hashtable, passes it to iTween, and fires Out or Error.
 */
using System.Collections;
using System.Collections.Generic;

using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.RotateFrom", "iTween", ParentName = "iTweenRotate")]
[VisualLogicBlockDescriptionAttribute(@"Instantly changes a GameObject`s Euler angles in degrees then returns it to it`s starting rotation over time. FULL customization options.")]
public class iTweenRotateFrom : LogicBlock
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
		
		// Each entry takes the variable's value at the moment In fires.
		foreach (Variable item in _parametres)
		{
		// Hashtable.Add throws if two collected variables share a Name, so the call never reaches
		// iTween.
		table.Add(item.Name, item.Value);
		}
		
		iTween.RotateFrom((GameObject)target.Value,table);
		
		

        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
    /// <summary>
    /// Holds the option variables between Refresh and In; it goes stale if variables change without
    /// another Refresh.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();

    public override void Awake()
    {
        Refresh();
    }

    public void Refresh()
    {
        // Emptied first so repeat calls rebuild rather than append.
        _parametres.Clear();
        foreach (var item in base.variables)
        {
            // Keeps the block's own target and error out of the options sent to iTween.
            if(item.Name != "error" && item.Name != "target")
            _parametres.Add(item);
        }
    }
}
