/// <summary>
/// Reports score achievements from three saved PlayerPrefs values. Only when modalita is 0, the
/// difficolta value from 0 to 3 picks one group of achievement IDs, and the colpito value is
/// checked against 30, 40 and 50. Each threshold reached reports its achievement at full progress
/// and also adds one step to a shared incremental achievement through the Google Play Games
/// platform. Out fires afterwards whatever was reported, including when modalita is not 0 or
/// difficolta falls outside 0 to 3.
/// </summary>
[Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("Punteggi e streak achievement", "Quavoto Blocks", ParentName = "Punteggi e Streak")]
public class puntiachiev : Obvobex.Vizio.Runtime.LogicBlock
{
	[Obvobex.Vizio.Runtime.EntryTriggerAttribute("In")]
	public void In()
	{

			// Any other modalita value skips every report and goes straight to Out.
			if (UnityEngine.PlayerPrefs.GetInt ("modalita") == 0) {
			
			if (UnityEngine.PlayerPrefs.GetInt ("difficolta") == 0) {

							// The thresholds are separate ifs, so a colpito of 45 at difficulty 0
							// reports the 30 and 40 achievements and adds two steps to the
							// incremental one. Each call of In repeats all of these reports.
							if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 30) {
					// The increment that follows casts Social.Active to PlayGamesPlatform, so that
					// platform must be the active one. With any other platform the cast throws
					// InvalidCastException before Out fires.
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY0_30", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 40) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY0_40", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

				if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 50) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY0_50", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

			}
			
			// Each difficulty branch compares with a different value, so at most one of them runs,
			// even though each reads PlayerPrefs again.
			if (UnityEngine.PlayerPrefs.GetInt ("difficolta") == 1) {
			
					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 30) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY1_30", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 40) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY1_40", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 50) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY1_50", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

			}
			
		
			if (UnityEngine.PlayerPrefs.GetInt ("difficolta") == 2) {

					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 30) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY2_30", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 40) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY2_40", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 50) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY2_50", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

			}
			
		
			// A difficolta value above 3 or below 0 matches none of these branches, so nothing is
			// reported.
			if (UnityEngine.PlayerPrefs.GetInt ("difficolta") == 3) {

					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 30) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY3_30", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 40) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY3_40", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

					if (UnityEngine.PlayerPrefs.GetInt ("colpito") >= 50) {
					UnityEngine.Social.ReportProgress ("ACHIEVEMENT_ID_DIFFICULTY3_50", 100.0f, (bool success) => {
					});
				((GooglePlayGames.PlayGamesPlatform)UnityEngine.Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_INCREMENTAL", 1, (bool success) => {
				});
				}

			}
			

		}
		// The report callbacks are empty, so Out fires without waiting for the platform to confirm
		// any report.
		this.ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		this.RegisterOutputTrigger("Out");
	}


}
