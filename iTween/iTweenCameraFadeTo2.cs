/*
 * Logic block that tweens the camera fade's amount to a given value over a duration via
 * iTween.CameraFadeTo, then fires Out.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.CameraFadeTo", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Changes the amount(transparency) of a camera fade over time. MINIMUM customization options.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeTo")]
public class iTweenCameraFadeTo2 : LogicBlock
{
    [Parameter(VariableType.In, typeof(float), Name = "amount")]
    public Variable amount = null;

    [Parameter(VariableType.In, typeof(float), Name = "time")]
    public Variable time = null;

    [EntryTrigger("In")]
    public void In()
    {
        // Unboxing casts: amount and time must each store a float, or the call throws and Out is
        // skipped.
        iTween.CameraFadeTo((float)amount.Value, (float)time.Value);

        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
