using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Returns integer of iTweens
/// iTween.Count()
/// Count all iTweens in current scene
/// </summary>
[VisualLogicBlock("iTween.Count", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Returns integer of iTweens. iTween.Count() Count all iTweens in current scene ", Url = "http://itween.pixelplacement.com/documentation.php#Count")]
public class iTweenCount : LogicBlock
{
	/// <summary>
	/// Set before Out fires so the count is ready for downstream blocks.
	/// </summary>
	[Parameter(VariableType.Output, typeof(int), Name = "Result")]
	public Variable Result;

	//Core Method with logic of the Block
	[EntryTrigger("In")]
	public  void In()
	{
		Result.Value = iTween.Count();
		ActivateTrigger("Out");
	}

    /// <summary>
    /// No Error trigger is registered; this block has no input to validate.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
