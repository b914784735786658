/*
 * Logic block that sets the camera fade's depth through iTween.CameraFadeDepth and then fires Out.
 */
using Obvobex.Vizio.Runtime;

[VisualLogicBlockAttribute("iTween.CameraFadeDepth", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Changes a camera fade`s depth.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeDepth")]
public class iTweenCameraFadeDepth : LogicBlock
{
    [Parameter(VariableType.In, typeof(int), Name = "depth")]
    public Variable depth = null;

    [EntryTrigger("In")]
    public void In()
    {
        // depth is unboxed, so it must hold a boxed int; anything else throws and Out is not
        // fired.
        iTween.CameraFadeDepth((int)depth.Value);
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
