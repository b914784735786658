/*
 * Exposes iTween.RotateTo as a logic block whose tween settings are the block's own extra
 * variables. Awake runs Refresh, which keeps every variable except target and error; In copies
 * those into a Hashtable keyed by variable name and hands it to iTween with the target. Success
 * clears the error output and fires Out; a missing target fires Error instead.
 */
using Obvobex.Vizio.Runtime;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Rotates a GameObject to the supplied Euler angles in degrees over time. FULL customization options.
/// </summary>
[VisualLogicBlock("iTween.RotateTo", "iTween", ParentName = "iTweenRotate")]
[VisualLogicBlockDescription("Rotates a GameObject to the supplied Euler angles in degrees over time. FULL customization options.")]
public class iTweenRotateTo : LogicBlock
{
    #region Parameters
    [Parameter(VariableType.In, typeof(GameObject), Name = "target")]
    public Variable target;
    
    [Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error;
    #endregion Parameters
    #region Triggers
    [EntryTrigger("In")]
	public void In()
    {
	    GameObject go = target.Value as GameObject;
        if (go == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        Hashtable args = new Hashtable();
        // Example: variables target, error, rotation and time yield args holding rotation and time
        // with their current values.
        foreach (var parameter in _parametres)
        {
            // Hashtable.Add throws on a duplicate key, so two variables sharing a name stop the
            // call before Out fires.
            args.Add(parameter.Name, parameter.Value);
        }

        iTween.RotateTo(target.Value as GameObject, args);
        error.Value = "";
		ActivateTrigger("Out");
    }
    #endregion

    public override void OnInitializeDefaultData()
    {
		RegisterOutputTrigger("Out");
		RegisterOutputTrigger("Error");
    }
    //Список переменных, задействованных в Entry trigger
    List<Variable> _parametres = new List<Variable>();

    public override void Awake()
    {
        Refresh();
    }

    /// <summary>
    /// Освежить список переменных задействованных в Entry table. исключая Target
    /// </summary>
    public void Refresh() {
        _parametres.Clear();
        foreach (Variable item in this.variables)
        {
            if (item.Name != "error" && item.Name != "target")
            {
                _parametres.Add(item);
            }
        }
    }
}
