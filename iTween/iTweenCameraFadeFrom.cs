/*
 * Logic block that runs iTween.CameraFadeFrom with an option hashtable built from the block's
 * variables, then fires Out. Refresh, called from Awake, caches every variable not named error or
 * target, even though this block declares neither. In then keys each cached value by its variable
 * name.
 */
using Obvobex.Vizio.Runtime;
using System.Collections;
using System.Collections.Generic;

[VisualLogicBlockAttribute("iTween.CameraFadeFrom", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Instantly changes the amount(transparency) of a camera fade and then returns it back over time. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeFrom")]
public class iTweenCameraFadeFrom : LogicBlock
{
    List<Variable> _parametres = new List<Variable>();

    [EntryTrigger("In")]
    public void In()
    {
        Hashtable hashtable = new Hashtable();
        foreach (var item in _parametres)
        {
            // A second variable with a name already present makes Hashtable.Add throw, stopping
            // before Out.
            hashtable.Add(item.Name, item.Value);
        }

        iTween.CameraFadeFrom(hashtable);

        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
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
