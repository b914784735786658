/*
 * Logic block that removes the camera fade through iTween.CameraFadeDestroy and then fires Out; it
 * has no inputs, no outputs besides Out and no error path.
 */
using Obvobex.Vizio.Runtime;

[VisualLogicBlockAttribute("iTween.CameraFadeDestroy", "iTween", ParentName = "iTweenCamera")]
[VisualLogicBlockDescription(@"Removes and destroys a camera fade.", Url = "http://itween.pixelplacement.com/documentation.php#CameraFadeDestroy")]
public class iTweenCameraFadeDestroy : LogicBlock
{
    [EntryTrigger("In")]
    public void In()
    {
        iTween.CameraFadeDestroy();
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
