using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Returns integer of iTweens
/// iTween.Count(string type)
/// Count all iTweens in current scene of a particular type
/// </summary>
[VisualLogicBlock("iTween.Count", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Returns integer of iTweens. iTween.Count(string type) Count all iTweens in current scene of a particular type.", Url = "http://itween.pixelplacement.com/documentation.php#Count")]
public class iTweenCount2 : LogicBlock
{
	/// <summary>
	/// Cast to string; a null value passes through the cast as null and goes straight to
	/// iTween.Count.
	/// </summary>
	[Parameter(VariableType.Input, typeof(string), Name = "type")]
	public Variable _type;

	[Parameter(VariableType.Output, typeof(int), Name = "Result")]
	public Variable Result;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// Result is written before Out so connected blocks read the new count.
		Result.Value = iTween.Count((string)_type.Value);
		ActivateTrigger("Out");
	}

    /// <summary>
    /// Only Out exists; no failure path is registered for this block.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
