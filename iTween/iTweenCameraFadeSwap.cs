/*
 * Logic block that swaps the camera fade's texture with iTween.CameraFadeSwap and fires Error with
 * a message when no texture is given.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.CameraFadeSwap", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Changes the camera fade`s texture. FULL customization options.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeSwap")]
public class iTweenCameraFadeSwap : LogicBlock
{
    [Parameter(VariableType.In, typeof(Texture2D), Name = "texture")]
    public Variable texture = null;

    [Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error = null;

    [EntryTrigger("In")]
    public void In()
    {
        // Unity's == counts a destroyed texture as null too; a value that is not a Texture2D
        // throws at the cast instead.
        if ((Texture2D)texture.Value == null)
        {
            error.Value = "texture is null";

            ActivateTrigger("Error");
        }
        else
        {
            iTween.CameraFadeSwap((Texture2D)texture.Value);

            // Success empties the error output so stale text from an earlier call does not remain.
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
