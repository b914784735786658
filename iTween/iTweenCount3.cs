using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Returns integer of iTweens
/// iTween.Count(GameObject target)
/// Count all iTweens on a GameObject
/// </summary>
[VisualLogicBlock("iTween.Count", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Returns integer of iTweens. iTween.Count(GameObject target) Count all iTweens on a GameObject", Url = "http://itween.pixelplacement.com/documentation.php#Count")]
public class iTweenCount3 : LogicBlock
{
	/// <summary>
	/// Cast directly, without the null check of the colour blocks, so a missing target reaches
	/// iTween.Count unchanged.
	/// </summary>
	[Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
	public Variable target;

	[Parameter(VariableType.Output, typeof(int), Name = "Result")]
	public Variable Result;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		// A non-GameObject value throws InvalidCastException here and Out never fires.
		Result.Value = iTween.Count((GameObject)target.Value);
		ActivateTrigger("Out");
	}

    /// <summary>
    /// No Error trigger is registered, unlike the colour blocks.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
