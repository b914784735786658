/// <summary>
/// Reads the saved round count from PlayerPrefs, reports full progress for each of the four round
/// achievements whose threshold that count passes, and then fires Out.
/// </summary>
[Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("RoundAchiev", "Quavoto Blocks", ParentName = "RoundAchiev")]
public class RoundAchiev : Obvobex.Vizio.Runtime.LogicBlock
{
	[Obvobex.Vizio.Runtime.EntryTriggerAttribute("In")]
	public void In()
	{
			// The checks are separate ifs, not else-ifs. A stored round of 7 passes the tests for
			// more than 2 and more than 5, and reports both matching achievements. A missing key
			// reads as 0 and reports none.
			if (UnityEngine.PlayerPrefs.GetInt ("round") > 2)
		{
			// The callback is empty, so the result of the report is ignored, and each call of In
			// sends the reports again.
			UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_ROUND_3", 100.0f, (bool success) => {});
		}
		
		
			if (UnityEngine.PlayerPrefs.GetInt ("round") > 5){
			UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_ROUND_6", 100.0f, (bool success) => {});
			}
			
			
			if (UnityEngine.PlayerPrefs.GetInt ("round") > 8){
			UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_ROUND_9", 100.0f, (bool success) => {});
			}
			
		
			if (UnityEngine.PlayerPrefs.GetInt ("round") > 11) {
			UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_ROUND_12", 100.0f, (bool success) => {});
			}
			
		
		this.ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		this.RegisterOutputTrigger("Out");
	}


}
