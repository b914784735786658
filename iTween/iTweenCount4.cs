using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Returns integer of iTweens
/// iTween.Count(GameObject target, string type)
/// Count all iTweens on a GameObject of a particular type
/// </summary>
[VisualLogicBlock("iTween.Count", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Returns integer of iTweens. iTween.Count(GameObject target, string type) Count all iTweens on a GameObject of a particular type", Url = "http://itween.pixelplacement.com/documentation.php#Count")]
public class iTweenCount4 : LogicBlock
{
	/// <summary>
	/// Cast directly with no null check; an empty value is passed on as null.
	/// </summary>
	[Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
	public Variable target;
	/// <summary>
	/// The type filter is passed alongside the target, so the count covers only that GameObject and
	/// that type.
	/// </summary>
	[Parameter(VariableType.Input, typeof(string), Name = "type")]
	public Variable _type;

	[Parameter(VariableType.Output, typeof(int), Name = "Result")]
	public Variable Result;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// A value of the wrong type in either input throws before Result is set.
		Result.Value = iTween.Count((GameObject)target.Value,(string)_type.Value);
		ActivateTrigger("Out");
	}

    /// <summary>
    /// Only Out is registered; failures surface as exceptions.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
