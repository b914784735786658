/*
 * Two visual logic blocks pass their inputs to iTween.Stab, which plays an audio clip on the
 * GameObject in their target input. On In, each block checks the target, makes the call, clears
 * the error output and fires Out; without a valid target it writes a message and fires Error. The
 * full block forwards every other input variable as a named iTween argument, gathered by Refresh
 * from Awake. The second block passes just the clip and a time.
 */
using UnityEngine;
using System.Collections;
using Obvobex.Vizio.Runtime;
using System.Collections.Generic;

/// <summary>
/// Plays an AudioClip once based on supplied volume and pitch and following any delay. AudioSource is optional as iTween will provide one. FULL customization options.
/// </summary>
[VisualLogicBlock("iTween.Stab", "iTween", ParentName = "iTweenStab")]
[VisualLogicBlockDescription("Plays an AudioClip once based on supplied volume and pitch and following any delay. AudioSource is optional as iTween will provide one. FULL customization options.")]
public class iTweenStab : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    /// <summary>
    /// Holds every variable except those named error and target. Refresh updates it, so later
    /// changes to the variable set need another Refresh.
    /// </summary>
    private List<Variable> _parametres = new List<Variable>();

    [Parameter(VariableType.Output, typeof(string), Name = "Error message")]
    public Variable error;

    [EntryTrigger("In")]
    public void In()
    {
        // If the cast yields null, because the input is empty, of another type or a destroyed
        // object, the block fires Error and skips the call.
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
            // Key and value are copied as they stand. A repeated name makes Hashtable.Add throw.
            parametres.Add(item.Name, item.Value);
        }

        iTween.Stab((GameObject)target.Value, parametres);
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
        // Clearing before the loop keeps a second Refresh from doubling the entries.
        _parametres.Clear();

        foreach (var item in variables)
        {
            // Both names are skipped, so they are never sent to iTween as arguments.
            if (item.Name != "error" && item.Name != "target")
            {
                _parametres.Add(item);
            }
        }
    }
}

/// <summary>
/// Plays an AudioClip once based on supplied volume and pitch and following any delay. AudioSource is optional as iTween will provide one. MINIMUM customization options.
/// </summary>
[VisualLogicBlock("iTween.Stab", "iTween", ParentName = "iTweenStab")]
[VisualLogicBlockDescription("Plays an AudioClip once based on supplied volume and pitch and following any delay. AudioSource is optional as iTween will provide one. MINIMUM customization options.")]
public class iTweenStab2 : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    [Parameter(VariableType.Input, typeof(AudioClip), Name = "audioClip")]
    public Variable audioClip;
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

        // An explicit AudioClip cast lets a null clip through, but an empty time throws when
        // unboxed.
        iTween.Stab((GameObject)target.Value, (AudioClip)audioClip.Value, (float)time.Value);
        // Reached only if Stab returns normally; a thrown call leaves the last error text in
        // place.
        error.Value = "";
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
