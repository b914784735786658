/*
 * Visual logic block, listed as Log Out, that signs the player out of the Play Games platform and
 * fires Out. The cast needs Social.Active to be a PlayGamesPlatform.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;
using GooglePlayGames;

using UnityEngine.SocialPlatforms;


[VisualLogicBlock("Log Out", "Quavoto Blocks", ParentName = "LogOUT")]
public class Autenticazione : LogicBlock {

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }

    [Parameter(VariableType.Out, typeof(bool), Name = "loggato")]
    public Variable Loggato;

    [EntryTrigger("In")]
    public void In()
    {
        ((PlayGamesPlatform)Social.Active).SignOut();
        ActivateTrigger("Out");

    }
}
