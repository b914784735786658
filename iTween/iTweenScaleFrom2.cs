/*
 * Starts iTween.ScaleFrom from fixed target, scale and time inputs. In fires Error when the target
 * is missing; otherwise it starts the tween, empties the error output and fires Out.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

/// <summary>
/// Instantly changes a GameObject`s scale then returns it to it`s starting scale over time. MINIMUM customization options.
/// </summary>
[VisualLogicBlock("iTween.ScaleFrom", "iTween", ParentName = "iTweenScale")]
[VisualLogicBlockDescription("Instantly changes a GameObject`s scale then returns it to it`s starting scale over time. MINIMUM customization options.")]
public class iTweenScaleFrom2 : LogicBlock
{
    #region Parameters
    [Parameter(VariableType.In, typeof(GameObject), Name = "target")]
    public Variable target;
    [Parameter(VariableType.In, typeof(Vector3), Name = "scale")]
    public Variable scale;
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
        // The as cast yields null for an unset target and for a value that is not a GameObject
        // alike.
        if (go == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        // Unboxing throws if scale or time is unset or of another type, so only a missing target
        // reaches Error.
        iTween.ScaleFrom(target.Value as GameObject, (Vector3)scale.Value, (float)time.Value);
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
