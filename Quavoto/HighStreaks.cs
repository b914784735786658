/// <summary>
/// Opens the active social platform's leaderboard screen and fires Out right away, without waiting
/// for that screen to close.
/// </summary>
[Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("HighStreaks", "Quavoto Blocks", ParentName = "HighStreaks")]
public class HighStreaks : Obvobex.Vizio.Runtime.LogicBlock
{
	[Obvobex.Vizio.Runtime.EntryTriggerAttribute("In")]
	public void In()
	{
			UnityEngine.Social.ShowLeaderboardUI ();



		this.ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		this.RegisterOutputTrigger("Out");
	}


}
