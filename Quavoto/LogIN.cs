/*
 * Visual logic block that starts authentication of Social.localUser. In the callback it logs the
 * outcome and user details, stores loggato as 1 on success or 0 on failure, and fires Out in both
 * cases.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

[VisualLogicBlock("LogIN", "Quavoto Blocks", ParentName = "LogIN")]
public class LogIN : LogicBlock {

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }

    [EntryTrigger("In")]
    public void In()
    {
    // Out fires from inside the callback rather than from In, so downstream blocks run only once
    // authentication has reported its result.
    Social.localUser.Authenticate((bool success) => {
        if (success) {
            Debug.Log ("Authentication successful"); 
            string userInfo = "Username: " + Social.localUser.userName + 
                "\nUser ID: " + Social.localUser.id + 
                "\nIsUnderage: " + Social.localUser.underage;
            Debug.Log (userInfo);
            PlayerPrefs.SetInt("loggato",1);
            ActivateTrigger("Out");
        } else {
            
            Debug.Log ("Authentication failed");
            PlayerPrefs.SetInt("loggato",0);
            ActivateTrigger("Out");
        }
    });
    }
}
