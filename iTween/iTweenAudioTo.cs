/*
 * Logic block that fades a target's audio with iTween.AudioTo and builds the option hashtable from
 * the block's own variables. Refresh, run from Awake, copies every variable not named error or
 * target into _parametres; In then adds each one under its name, so the variable names must be
 * iTween option keys. When the target is not a GameObject, only the error text and the Error
 * trigger are set.
 */
using Obvobex.Vizio.Runtime;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.AudioTo", "iTween", ParentName = "iTweenAudio")]
[VisualLogicBlockDescription(@"Fades volume and pitch of an AudioSource.  Default AudioSource attached to GameObject will be used (if one exists) if not supplied. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#AudioTo")]
public class iTweenAudioTo : LogicBlock
{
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
                // Hashtable.Add throws on a repeated key, so two cached variables with the same
                // name would abort In before Out fires.
                hashtable.Add(item.Name, item.Value);
            }

            iTween.AudioTo(target.Value as GameObject, hashtable);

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
