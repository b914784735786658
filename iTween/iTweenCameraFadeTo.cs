/*
 * Logic block that tweens the camera fade's amount with iTween.CameraFadeTo, taking its options
 * from the block's variables, then fires Out. Awake calls Refresh to cache every variable not
 * named error or target. In copies that cache into a new hashtable on each call, so changes to the
 * set of variables need another Refresh.
 */
using Obvobex.Vizio.Runtime;
using System.Collections;
using System.Collections.Generic;

[VisualLogicBlockAttribute("iTween.CameraFadeTo", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Changes the amount(transparency) of a camera fade over time. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeTo")]
public class iTweenCameraFadeTo : LogicBlock
{
    List<Variable> _parametres = new List<Variable>();

    [EntryTrigger("In")]
    public void In()
    {
        Hashtable hashtable = new Hashtable();
        foreach (var item in _parametres)
        {
            hashtable.Add(item.Name, item.Value);
        }

        iTween.CameraFadeTo(hashtable);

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
