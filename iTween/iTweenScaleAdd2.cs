/*
 * Starts iTween.ScaleAdd from fixed target, amount and time inputs. In fires Error with a message
 * when the target is missing; otherwise it starts the tween, sets the error output to an empty
 * string and fires Out.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

/// <summary>
/// Adds to a GameObject`s scale over time. MINIMUM customization options.
/// </summary>
[VisualLogicBlockDescription("Adds to a GameObject`s scale over time. MINIMUM customization options.")]
[VisualLogicBlock("iTween.ScaleAdd", "iTween", ParentName = "iTweenScale")]
public class iTweenScaleAdd2 : LogicBlock
{
    #region Parameters
    [Parameter(VariableType.In, typeof(GameObject), Name = "target")]
    public Variable target;
    [Parameter(VariableType.In, typeof(Vector3), Name = "amount")]
    public Variable amount;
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
        if (go == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        // Both inputs are unboxed, so an unset amount or time, or one of another type, throws
        // rather than firing Error.
        iTween.ScaleAdd(target.Value as GameObject, (Vector3)amount.Value, (float)time.Value);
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
