/*
 * Logic block that starts an iTween.AudioFrom tween on a target GameObject and passes every other
 * block variable as an iTween option keyed by its name. Awake runs Refresh to cache those
 * variables, skipping the ones named error and target, and In turns the cache into a hashtable on
 * each call. A null or non-GameObject target sets the error text and fires Error; otherwise the
 * tween starts, the error text is cleared and Out fires.
 */
using Obvobex.Vizio.Runtime;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.AudioFrom", "iTween", ParentName = "iTweenAudio")]
[VisualLogicBlockDescription(@"Instantly changes an AudioSource`s volume and pitch then returns it to it`s starting volume and pitch over time. Default AudioSource attached to GameObject will be used (if one exists) if not supplied. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#AudioFrom")]
public class iTweenAudioFrom : LogicBlock
{
    /// <summary>
    /// Option variables cached by Refresh; In reads this list, not the live variables.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();

    [Parameter(VariableType.In, typeof(GameObject), Name = "target")]
    public Variable target = null;

    [Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error = null;

    [EntryTrigger("In")]
    public void In()
    {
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

            iTween.AudioFrom(target.Value as GameObject, hashtable);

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
