/*
 * Logic block that calls iTween.AudioFrom with separate volume, pitch and time inputs, firing
 * Error when the target is not a GameObject and Out otherwise.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.AudioFrom", "iTween", ParentName = "iTweenAudio")]
[VisualLogicBlockDescription(@"Instantly changes an AudioSource`s volume and pitch then returns it to it`s starting volume and pitch over time. Default AudioSource attached to GameObject will be used (if one exists) if not supplied. MINIMUM customization options.", Url = "http://itween.pixelplacement.com/documentation.php#AudioFrom")]
public class iTweenAudioFrom2 : LogicBlock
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
        // The as cast gives null both for a missing value and for a value of another type, so both
        // take the Error branch.
        GameObject targetObject = target.Value as GameObject;

        if (targetObject == null)
        {
            error.Value = "target is null";

            ActivateTrigger("Error");
        }
        else
        {
            // Each cast unboxes, so volume, pitch and time must hold boxed floats; a null, int or
            // double value throws here before Out fires.
            iTween.AudioFrom(target.Value as GameObject, (float)volume.Value, (float)pitch.Value, (float)time.Value);

            // Reset so a message from an earlier failure does not linger.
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
