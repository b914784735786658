/*
 * Logic block that drives iTween.AudioUpdate on a target GameObject with options taken from the
 * block's variables. Awake calls Refresh, which caches every variable except those named error and
 * target. Each In call then builds a fresh hashtable from that cache, keyed by variable name, and
 * hands over the values as they are at that moment.
 */
using Obvobex.Vizio.Runtime;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.AudioUpdate", "iTween", ParentName = "iTweenAudio")]
[VisualLogicBlockDescription(@"Similar to AudioTo but incredibly less expensive for usage inside the Update function or similar looping situations involving a `live` set of changing values. Does not utilize an EaseType. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#AudioUpdate")]
public class iTweenAudioUpdate : LogicBlock
{
    /// <summary>
    /// Cache filled by Refresh; call Refresh again after changing the block's variables, since In
    /// never rereads them.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();

    [Parameter(VariableType.In, typeof(GameObject), Name = "target")]
    public Variable target = null;

    [Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error = null;

    [EntryTrigger("In")]
    public void In()
    {
        // A null value and a non-GameObject value both become null through as, so either one leads
        // to the Error trigger.
        GameObject targetObject = target.Value as GameObject;

        if (targetObject == null)
        {
            error.Value = "target is null";

            ActivateTrigger("Error");
        }
        else
        {
            Hashtable hashtable = new Hashtable();
            foreach (var item in _parametres)
            {
                hashtable.Add(item.Name, item.Value);
            }

            iTween.AudioUpdate(target.Value as GameObject, hashtable);

            error.Value = "";

            ActivateTrigger("Out");
        }
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

    public override void Awake()
    {
        Refresh();
    }

    public void Refresh()
    {
        _parametres.Clear();
        foreach (var item in variables)
        {
            if (item.Name != "error" && item.Name != "target")
                _parametres.Add(item);
        }
    }
}
