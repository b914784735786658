/*
 * Two visual logic blocks start an iTween scale shake on the GameObject in their target input. On
 * In, each block checks the target and calls iTween.ShakeScale, then clears the error output and
 * fires Out; an absent target instead yields an error message and the Error trigger. The full
 * block turns its other input variables into named iTween arguments, listed once in Awake. The
 * second block supplies just amount and time.
 */
using UnityEngine;
using System.Collections;
using Obvobex.Vizio.Runtime;
using System.Collections.Generic;

[VisualLogicBlock("iTween.ShakeScale", "iTween", ParentName = "iTweenShake")]
[VisualLogicBlockDescription("Randomly shakes a GameObject`s scale by a diminishing amount over time. FULL customization options.")]
public class iTweenShakeScale : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    /// <summary>
    /// Refresh fills this list, and In copies it into a new hashtable on every run. A variable's
    /// Name is its argument key.
    /// </summary>
    private List<Variable> _parametres = new List<Variable>();

    [Parameter(VariableType.Output, typeof(string), Name = "Error message")]
    public Variable error;

    [EntryTrigger("In")]
    public void In()
    {
        // A null, destroyed or non-GameObject value in target takes the Error path.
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
            // Two variables with one name make Hashtable.Add throw, which skips Out.
            parametres.Add(item.Name, item.Value);
        }

        iTween.ShakeScale((GameObject)target.Value, parametres);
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
        // The list is emptied first, so each Refresh rebuilds it from scratch.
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

[VisualLogicBlock("iTween.ShakeScale", "iTween", ParentName = "iTweenShake")]
[VisualLogicBlockDescription("Randomly shakes a GameObject`s scale by a diminishing amount over time. MINIMUM customization options.")]
public class iTweenShakeScale2 : LogicBlock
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

        // Unboxing amount and time throws if either is empty or of another type.
        iTween.ShakeScale((GameObject)target.Value, (Vector3)amount.Value, (float)time.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
