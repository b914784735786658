/*
 * Logic block that fades a target's AudioSource volume and pitch through iTween.AudioTo, using
 * three plain float inputs instead of an option hashtable.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.AudioTo", "iTween", ParentName = "iTweenAudio")]
[VisualLogicBlockDescription(@"Fades volume and pitch of an AudioSource.  Default AudioSource attached to GameObject will be used (if one exists) if not supplied. MINIMUM customization options.", Url = "http://itween.pixelplacement.com/documentation.php#AudioTo")]
public class iTweenAudioTo2 : LogicBlock
{
    [Parameter(VariableType.In, typeof(GameObject), Name = "target")]
    public Variable target = null;

    [Parameter(VariableType.In, typeof(float), Name = "volume")]
    public Variable volume = null;

    [Parameter(VariableType.In, typeof(float), Name = "pitch")]
    public Variable pitch = null;

    [Parameter(VariableType.In, typeof(float), Name = "time")]
    public Variable time = null;

    [Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error = null;

    [EntryTrigger("In")]
    public void In()
    {
        // A target that is missing or not a GameObject yields null here and sends the call down
        // the Error path.
        GameObject targetObject = target.Value as GameObject;

        if (targetObject == null)
        {
            error.Value = "target is null";

            ActivateTrigger("Error");
        }
        else
        {
            // Unboxing casts: volume, pitch and time must each store a float, since a boxed int or
            // null throws instead of converting.
            iTween.AudioTo(target.Value as GameObject, (float)volume.Value, (float)pitch.Value, (float)time.Value);

            error.Value = "";

            ActivateTrigger("Out");
        }
    }

    /// <summary>
    /// Registers the Out and Error exits that In chooses between.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
