/*
 * Visual logic block that, when In fires, reads stored best values from PlayerPrefs and submits
 * them with Social.ReportScore to leaderboards chosen by the saved mode and difficulty. It then
 * fires Out. The empty callbacks discard whether each report succeeded, and Out does not depend on
 * them.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

[VisualLogicBlock("AggiornaPunteggi", "Quavoto Blocks", ParentName = "Aggiornatore")]
public class AggiornaPunteggi : LogicBlock {

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
	}
	[EntryTrigger("In")]
    public void In () {
		// Mode 0 reports the best kill count plus one best score picked by difficulty 0 to 3. Any
		// other difficulty reports only kills. A missing modalita key reads as 0, so it takes this
		// branch.
		if(PlayerPrefs.GetInt("modalita")==0){
			Social.ReportScore (PlayerPrefs.GetInt ("best kills"), "LEADERBOARD_ID_BEST_KILLS", (bool success) => {});
		if(PlayerPrefs.GetInt("difficolta")==0){
		Social.ReportScore (PlayerPrefs.GetInt ("best score lighting"), "LEADERBOARD_ID_BEST_SCORE_LIGHTING", (bool success) => {});
		}
		if(PlayerPrefs.GetInt("difficolta")==1){
		Social.ReportScore (PlayerPrefs.GetInt ("best score water"), "LEADERBOARD_ID_BEST_SCORE_WATER", (bool success) => {});
		}
		if(PlayerPrefs.GetInt("difficolta")==2){
		Social.ReportScore (PlayerPrefs.GetInt ("best score air"), "LEADERBOARD_ID_BEST_SCORE_AIR", (bool success) => {});
		}
		if(PlayerPrefs.GetInt("difficolta")==3){
		Social.ReportScore (PlayerPrefs.GetInt ("best score fire"), "LEADERBOARD_ID_BEST_SCORE_FIRE", (bool success) => {});
		}
			}
		// Mode 1 reports the best time plus the timed score for difficulty 0 to 3. A mode other
		// than 0 or 1 reports nothing, but Out still fires.
		if(PlayerPrefs.GetInt("modalita")==1){
		Social.ReportScore (PlayerPrefs.GetInt ("best time"), "LEADERBOARD_ID_BEST_TIME", (bool success) => {});
		if(PlayerPrefs.GetInt("difficolta")==0){
			Social.ReportScore (PlayerPrefs.GetInt ("best score lighting time"), "LEADERBOARD_ID_BEST_SCORE_LIGHTING_TIME", (bool success) => {});
		}
		if(PlayerPrefs.GetInt("difficolta")==1){
			Social.ReportScore (PlayerPrefs.GetInt ("best score water time"), "LEADERBOARD_ID_BEST_SCORE_WATER_TIME", (bool success) => {});	
		}
		if(PlayerPrefs.GetInt("difficolta")==2){
			Social.ReportScore (PlayerPrefs.GetInt ("best score air time"), "LEADERBOARD_ID_BEST_SCORE_AIR_TIME", (bool success) => {});	
		}
		if(PlayerPrefs.GetInt("difficolta")==3){
			Social.ReportScore (PlayerPrefs.GetInt ("best score fire time"), "LEADERBOARD_ID_BEST_SCORE_FIRE_TIME", (bool success) => {});
		}
		}
		ActivateTrigger("Out");
	}
}
