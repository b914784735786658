/*
 * Visual logic block that records a win by adding one step to each of six Play Games incremental
 * achievements, then fires Out. Every callback ignores its result. Social.Active must be a
 * PlayGamesPlatform for each cast to succeed.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

[VisualLogicBlock("PartiteVinte", "Quavoto Blocks", ParentName = "PartiteVinte")]
public class PartiteVinte : LogicBlock {

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }

    [EntryTrigger("In")]
    public void In()
    {
        ((PlayGamesPlatform)Social.Active).IncrementAchievement(
    "ACHIEVEMENT_ID_WINS_1", 1, (bool success) => {
        });
        ((PlayGamesPlatform)Social.Active).IncrementAchievement(
    "ACHIEVEMENT_ID_WINS_2", 1, (bool success) => {
        });
        ((PlayGamesPlatform)Social.Active).IncrementAchievement(
    "ACHIEVEMENT_ID_WINS_3", 1, (bool success) => {
        });
        ((PlayGamesPlatform)Social.Active).IncrementAchievement(
    "ACHIEVEMENT_ID_WINS_4", 1, (bool success) => {
        });
        ((PlayGamesPlatform)Social.Active).IncrementAchievement(
    "ACHIEVEMENT_ID_WINS_5", 1, (bool success) => {
        });
        ((PlayGamesPlatform)Social.Active).IncrementAchievement(
    "ACHIEVEMENT_ID_WINS_6", 1, (bool success) => {
        });

        // Out fires whether or not any of the increments succeeded.
        ActivateTrigger("Out");
    }

}
