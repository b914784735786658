/*
 * Wraps the Hashtable form of iTween.RotateBy. Awake runs Refresh to gather every variable except
 * error and target. In checks the target, then turns each gathered variable into a key named after
 * it, holding its current value. That table goes to iTween, which rotates the target by the
 * supplied values times 360. Out or Error fires afterwards.
 */
using System.Collections;
using System.Collections.Generic;

using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.RotateBy", "iTween", ParentName = "iTweenRotate")]
[VisualLogicBlockDescriptionAttribute(@"Multiplies supplied values by 360 and rotates a GameObject by calculated amount over time. FULL customization options.")]
public class iTweenRotateBy : LogicBlock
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
		
		// Reads live values, so changes made before In fires are used.
		foreach (Variable item in _parametres)
		{
		// A duplicate Name makes Hashtable.Add throw, so no rotation starts and neither Out nor
		// Error fires.
		table.Add(item.Name, item.Value);
		}
		
		iTween.RotateBy((GameObject)target.Value, table);
		
		

        	error.Value = "";
		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
    /// <summary>
    /// Rebuilt only by Refresh; variables added after it are not sent until Refresh runs again.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();

    public override void Awake()
    {
        Refresh();
    }

    public void Refresh()
    {
        // Cleared first so calling Refresh twice does not duplicate entries, which would make Add
        // throw in In.
        _parametres.Clear();
        foreach (var item in base.variables)
        {
            // Filters out the block's own target and error variables so only option variables
            // reach iTween.
            if(item.Name != "error" && item.Name != "target")
            _parametres.Add(item);
        }
    }
}
