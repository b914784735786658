/*
 * Exposes iTween.RotateFrom as a logic block with three inputs: target, rotation and time. In
 * checks the target, starts the tween, clears the error output and fires Out; without a target it
 * writes a message and fires Error.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

/// <summary>
/// The most simple ( only three parameters) iTween action
/// </summary>
[VisualLogicBlock("iTween.RotateFrom", "iTween", ParentName = "iTweenRotate")]
[VisualLogicBlockDescription("Instantly changes a GameObject`s Euler angles in " +
	"degrees then returns it to it`s starting rotation over time. MINIMUM customization options.")]
public class iTweenRotateFrom2 : LogicBlock
{
	[Parameter(VariableType.In, typeof(GameObject), Name = "target")]
    public Variable target;
	[Parameter(VariableType.In, typeof(Vector3), Name = "rotation")]
    public Variable rotation;
	[Parameter(VariableType.In, typeof(float), Name = "time")]
    public Variable time;
	[Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error;

    #region Triggers
	[EntryTrigger("In")]
	public void In()
    {
	    GameObject go = target.Value as GameObject;
        // The as cast gives null both when no target is set and when the value is not a
        // GameObject, so both cases end here.
        if (go == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        iTween.RotateFrom(target.Value as GameObject, (Vector3)rotation.Value, (float)time.Value);
        error.Value = "";
		ActivateTrigger("Out");
    }
    #endregion

    public override void OnInitializeDefaultData()
    {
		RegisterOutputTrigger("Out");
		RegisterOutputTrigger("Error");
    }
}
