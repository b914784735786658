[Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("Achievements", "Quavoto Blocks", ParentName = "Achievements")]
public class Achievements : Obvobex.Vizio.Runtime.LogicBlock
{
	[Obvobex.Vizio.Runtime.EntryTriggerAttribute("In")]
	public void In()
	{

			// Opens the achievements screen of the active social platform. The call returns before
			// the screen closes, and Out fires right away.
			UnityEngine.Social.ShowAchievementsUI();
			this.ActivateTrigger("Out");
        	
		
	}

	public override void OnInitializeDefaultData()
	{
		this.RegisterOutputTrigger("Out");
	}


}
