using Obvobex.Vizio.Runtime;
using UnityEngine;

/// <summary>
/// Similar to ScaleTo but incredibly less expensive for usage inside the Update function or similar looping 
/// situations involving a `live` set of changing values.  Does not utilize an EaseType. MINIMUM customization options.
/// </summary>
[VisualLogicBlockDescription("Similar to ScaleTo but incredibly less expensive for usage inside the Update " +
"function or similar looping situations involving a `live` set of changing values.  " +
"Does not utilize an EaseType. MINIMUM customization options.")]
[VisualLogicBlock("iTween.ScaleUpdate", "iTween", ParentName = "iTweenScale")]
public class iTweenScaleUpdate2 : LogicBlock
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
	    // No update runs without a GameObject target; the Error trigger reports it instead.
	    GameObject go = target.Value as GameObject;
        if (go == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        // Unboxing throws if scale is not a Vector3 or time is not a float, and then neither
        // trigger fires. The values are read fresh on every call.
        iTween.ScaleUpdate(target.Value as GameObject, (Vector3)scale.Value, (float)time.Value);
        // Clears any message left by an earlier failed call before Out fires.
        error.Value = "";
		ActivateTrigger("Out");
    }
    #endregion

    /// <summary>
    /// Both outputs must be registered under the names In passes to ActivateTrigger.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
		RegisterOutputTrigger("Out");
		RegisterOutputTrigger("Error");
    }
   
}
