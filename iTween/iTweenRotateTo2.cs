/*
 * Starts iTween.RotateTo from fixed target, rotation and time inputs rather than a settings table.
 * In rejects a missing target through Error; otherwise it starts the rotation, clears the error
 * output and fires Out.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

/// <summary>
/// Rotates a GameObject to the supplied Euler angles in degrees over time. MINIMUM customization options.
/// </summary>
[VisualLogicBlock("iTween.RotateTo", "iTween", ParentName = "iTweenRotate")]
[VisualLogicBlockDescription("Rotates a GameObject to the supplied Euler angles in degrees over time. MINIMUM customization options.")]
public class iTweenRotateTo2 : LogicBlock
{
    #region Parameters
    [Parameter(VariableType.In, typeof(GameObject), Name = "target")]
    public Variable target;
    [Parameter(VariableType.In, typeof(Vector3), Name = "rotation")]
    public Variable rotation;
    [Parameter(VariableType.In, typeof(float), Name = "time")]
    public Variable time;
    [Parameter(VariableType.Out, typeof(string), Name = "Error message")]
    public Variable error;
    #endregion Parameters
    #region Triggers
    [EntryTrigger("In")]
	public void In()
    {
	    GameObject go = target.Value as GameObject;
        // A null from the as cast covers both an unset target and a value of another type.
        if (go == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        // The unboxing casts throw if rotation or time is unset or holds another type.
        iTween.RotateTo(target.Value as GameObject, (Vector3)rotation.Value, (float)time.Value);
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
