/*
 * Logic block that calls iTween.CameraFadeFrom with an amount and a time, then fires Out; it has
 * no error path.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.CameraFadeFrom", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Instantly changes the amount(transparency) of a camera fade and then returns it back over time. MINIMUM customization options.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeFrom")]
public class iTweenCameraFadeFrom2 : LogicBlock
{
    [Parameter(VariableType.In, typeof(float), Name = "amount")]
    public Variable amount = null;

    [Parameter(VariableType.In, typeof(float), Name = "time")]
    public Variable time = null;

    [EntryTrigger("In")]
    public void In()
    {
        // Both inputs are unboxed, so each must hold a boxed float or the cast throws before Out.
        iTween.CameraFadeFrom((float)amount.Value, (float)time.Value);

        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
