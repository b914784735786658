/*
 * Logic block that calls iTween.AudioUpdate with a target plus volume, pitch and time floats, and
 * sets an error message and fires Error when the target is absent.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.AudioUpdate", "iTween", ParentName = "iTweenAudio")]
[VisualLogicBlockDescription(@"Similar to AudioTo but incredibly less expensive for usage inside the Update function or similar looping situations involving a `live` set of changing values. Does not utilize an EaseType. MINIMUM customization options.", Url = "http://itween.pixelplacement.com/documentation.php#AudioUpdate")]
public class iTweenAudioUpdate2 : LogicBlock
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
        GameObject targetObject = target.Value as GameObject;

        if (targetObject == null)
        {
            error.Value = "target is null";

            ActivateTrigger("Error");
        }
        else
        {
            // The float casts unbox directly, so a variable holding an int or double throws
            // InvalidCastException and one holding null throws NullReferenceException here.
            iTween.AudioUpdate(target.Value as GameObject, (float)volume.Value, (float)pitch.Value, (float)time.Value);

            // Clearing the message on success means the error output only reflects the most recent
            // call.
            error.Value = "";

            ActivateTrigger("Out");
        }
    }

    /// <summary>
    /// Declares the Out and Error triggers used by In.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
