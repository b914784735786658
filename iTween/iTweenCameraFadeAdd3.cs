/*
 * Logic block that calls iTween.CameraFadeAdd with no arguments and outputs the GameObject it
 * returns, after checking that a target GameObject was supplied.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.CameraFadeAdd", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Creates a GameObject (if it doesn`t exist) at the supplied depth that can be used to simulate a camera fade. If you don`t choose to supply a Texture2D a black CameraFade with be created.  If you don`t supply a depth the default depth of 999999 will be used. MINIMUM customization options.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeAdd")]
public class iTweenCameraFadeAdd3 : LogicBlock
{
    [Parameter(VariableType.In, typeof(GameObject), Name = "target")]
    public Variable target = null;

    [Parameter(VariableType.Out, typeof(GameObject), Name = "gameobject")]
    public Variable gameobject = null;

    [Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error = null;

    [EntryTrigger("In")]
    public void In()
    {
        // The target only gates the call: it is checked here but never passed on, so its value
        // does not affect the fade object.
        GameObject targetObject = target.Value as GameObject;

        if (targetObject == null)
        {
            error.Value = "target is null";

            ActivateTrigger("Error");
        }
        else
        {
            // No texture or depth is passed, so the overload's own defaults decide them; the
            // returned object is stored on the gameobject output.
            gameobject.Value = iTween.CameraFadeAdd();

            error.Value = "";

            ActivateTrigger("Out");
        }
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
