/*
 * Two visual logic blocks start an iTween rotation shake on the GameObject in their target input.
 * On In, each block checks the target and calls iTween.ShakeRotation, then clears the error output
 * and fires Out; without a valid target it writes a message and fires Error. The full block
 * forwards its remaining input variables as named iTween arguments, gathered in Awake. The second
 * block forwards only amount and time.
 */
using UnityEngine;
using System.Collections;
using Obvobex.Vizio.Runtime;
using System.Collections.Generic;

[VisualLogicBlock("iTween.ShakeRotation", "iTween", ParentName = "iTweenShake")]
[VisualLogicBlockDescription("Randomly shakes a GameObject`s rotation by a diminishing amount over time. FULL customization options.")]
public class iTweenShakeRotation : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    /// <summary>
    /// Built by Refresh from the block's variables. Each variable's name becomes a hashtable key,
    /// so a variable added after Awake is left out until Refresh runs again.
    /// </summary>
    private List<Variable> _parametres = new List<Variable>();

    [Parameter(VariableType.Output, typeof(string), Name = "Error message")]
    public Variable error;

    [EntryTrigger("In")]
    public void In()
    {
        // A null, destroyed or non-GameObject target takes the Error path.
        GameObject gameObject = target.Value as GameObject;
        if (gameObject == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        Hashtable parametres = new Hashtable();

        foreach (var item in _parametres)
        {
            // A duplicate variable name makes Hashtable.Add throw, and Out is then never reached.
            parametres.Add(item.Name, item.Value);
        }

        iTween.ShakeRotation((GameObject)target.Value, parametres);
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
        this.Refresh();
    }

    public void Refresh()
    {
        // The list is reset before it is rebuilt, so repeated calls stay free of duplicates.
        _parametres.Clear();

        foreach (var item in variables)
        {
            if (item.Name != "error" && item.Name != "target")
            {
                _parametres.Add(item);
            }
        }
    }
}

[VisualLogicBlock("iTween.ShakeRotation", "iTween", ParentName = "iTweenShake")]
[VisualLogicBlockDescription("Randomly shakes a GameObject`s rotation by a diminishing amount over time. MINIMUM customization options.")]
public class iTweenShakeRotation2 : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    [Parameter(VariableType.Input, typeof(Vector3), Name = "amount")]
    public Variable amount;
    [Parameter(VariableType.Input, typeof(float), Name = "time")]
    public Variable time;

    [Parameter(VariableType.Output, typeof(string), Name = "Error message")]
    public Variable error;

    [EntryTrigger("In")]
    public void In()
    {
        GameObject gameObject = target.Value as GameObject;
        if (gameObject == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        // An empty or wrongly typed amount or time throws while unboxing, before either trigger
        // fires.
        iTween.ShakeRotation((GameObject)target.Value, (Vector3)amount.Value, (float)time.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
