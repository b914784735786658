/*
 * Logic block that creates a camera fade through iTween.CameraFadeAdd from a texture and a depth,
 * and exposes the returned GameObject on its gameobject output. A missing texture sets the error
 * text and fires Error instead.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.CameraFadeAdd", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Creates a GameObject (if it doesn`t exist) at the supplied depth that can be used to simulate a camera fade. If you don`t choose to supply a Texture2D a black CameraFade with be created.  If you don`t supply a depth the default depth of 999999 will be used. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeAdd")]
public class iTweenCameraFadeAdd : LogicBlock
{
    [Parameter(VariableType.In, typeof(Texture2D), Name = "texture")]
    public Variable texture = null;

    [Parameter(VariableType.In, typeof(int), Name = "depth")]
    public Variable depth = null;

    [Parameter(VariableType.Out, typeof(GameObject), Name = "gameobject")]
    public Variable gameobject = null;

    [Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error = null;

    [EntryTrigger("In")]
    public void In()
    {
        // The explicit cast throws on a non-Texture2D value, and Unity's overloaded == also treats
        // a destroyed texture as null.
        if ((Texture2D)texture.Value == null)
        {
            error.Value = "texture is null";

            ActivateTrigger("Error");
        }
        else
        {
            // depth is unboxed, so it must hold a boxed int; gameobject is written only on this
            // successful path.
            gameobject.Value = iTween.CameraFadeAdd((Texture2D)texture.Value, (int)depth.Value);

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
