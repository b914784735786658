/*
 * Two visual logic blocks start an iTween position shake on the GameObject in their target input.
 * On In, each block checks the target and calls iTween.ShakePosition, then clears the error output
 * and fires Out; a missing target sets the error text and fires Error instead. The full block
 * passes every other input variable as a named iTween argument, and Awake collects that list once.
 * The second block passes only amount and time.
 */
using UnityEngine;
using System.Collections;
using Obvobex.Vizio.Runtime;
using System.Collections.Generic;

[VisualLogicBlock("iTween.ShakePosition", "iTween", ParentName = "iTweenShake")]
[VisualLogicBlockDescription("Randomly shakes a GameObject`s position by a diminishing amount over time. FULL customization options.")]
public class iTweenShakePosition : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    /// <summary>
    /// Filled by Refresh. Each variable's Name becomes its iTween hashtable key, so the names must
    /// differ.
    /// </summary>
    private List<Variable> _parametres = new List<Variable>();

    [Parameter(VariableType.Output, typeof(string), Name = "Error message")]
    public Variable error;

    [EntryTrigger("In")]
    public void In()
    {
        GameObject gameObject = target.Value as GameObject;
        // The as cast turns an empty input, or a value of another type, into null. Unity also
        // treats a destroyed object as equal to null.
        if (gameObject == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        Hashtable parametres = new Hashtable();

        foreach (var item in _parametres)
        {
            // Hashtable.Add throws on a repeated key, so two variables with the same name stop the
            // call before Out fires.
            parametres.Add(item.Name, item.Value);
        }

        iTween.ShakePosition((GameObject)target.Value, parametres);
        // The error text is cleared only after the call returns, so an earlier error message stays
        // until a later success.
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
        // Clearing first keeps a repeated Refresh from listing a variable twice.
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


[VisualLogicBlock("iTween.ShakePosition", "iTween", ParentName = "iTweenShake")]
[VisualLogicBlockDescription("Randomly shakes a GameObject`s position by a diminishing amount over time. MINIMUM customization options.")]
public class iTweenShakePosition2 : LogicBlock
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

        // These casts unbox the values, so an empty or mistyped amount or time throws here and
        // neither trigger fires.
        iTween.ShakePosition((GameObject)target.Value, (Vector3)amount.Value, (float)time.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
