/*
 * Visual logic block acting as a repeating countdown. Each In call adds the frame's Time.deltaTime
 * to the elapsed output and fires not until elapsed reaches tempo timer, then fires done and
 * restarts from zero. Reset clears elapsed without firing anything.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlock("QuavotoTimer", "Quavoto Blocks", ParentName = "Countdown")]
public class QuavotoTimer : LogicBlock
{
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("done");
        RegisterOutputTrigger("not");
    }

    [Parameter(VariableType.In, typeof(float), Name = "tempo timer")]
    public Variable tempotimer;

    [Parameter(VariableType.Out, typeof(float), Name = "elapsed")]
    public Variable elapsedtime;

    public float Orainiziale;

    [MonoBehaviourEvent(Obvobex.Vizio.Runtime.Core.MonoBehaviourEventType.Start)]
    public void Start(params object[] parametres)
    {
        Orainiziale = Time.time;
    }

    [EntryTrigger("In")]
    public void In()
    {
        float oratempo = Time.time;
        elapsedtime.Value = (float)elapsedtime.Value + Time.deltaTime;
        // With tempo timer 2 and frames of 0.5 s, the fourth call reaches 2.0, which is not below
        // 2, so done fires on that call.
        if ((float)elapsedtime.Value < (float)tempotimer.Value)
            ActivateTrigger("not");
        else
        { ActivateTrigger("done");
            // Setting zero here drops any overshoot past tempo timer, so each cycle starts exactly
            // from zero.
            elapsedtime.Value = 0f;
        }
            Orainiziale = oratempo;

    }

    [EntryTrigger("Reset")]
    public void Reset()
    {
        elapsedtime.Value = 0f;
    }
}
