/*
 * Logic block that creates a camera fade from a texture alone via iTween.CameraFadeAdd, leaving
 * the depth to iTween, and outputs the resulting GameObject.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.CameraFadeAdd", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Creates a GameObject (if it doesn`t exist) at the supplied depth that can be used to simulate a camera fade. If you don`t choose to supply a Texture2D a black CameraFade with be created.  If you don`t supply a depth the default depth of 999999 will be used.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeAdd")]
public class iTweenCameraFadeAdd2 : LogicBlock
{
    [Parameter(VariableType.In, typeof(Texture2D), Name = "texture")]
    public Variable texture = null;

    [Parameter(VariableType.Out, typeof(GameObject), Name = "gameobject")]
    public Variable gameobject = null;

    [Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error = null;

    [EntryTrigger("In")]
    public void In()
    {
        // A null texture, or one Unity reports as destroyed, takes the Error path; a value of some
        // other type makes this cast throw.
        if ((Texture2D)texture.Value == null)
        {
            error.Value = "texture is null";

            ActivateTrigger("Error");
        }
        else
        {
            // On success the new fade object goes to the gameobject output, and the error text is
            // emptied next.
            gameobject.Value = iTween.CameraFadeAdd((Texture2D)texture.Value);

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
