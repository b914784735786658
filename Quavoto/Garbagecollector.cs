/*
 * Visual logic block that forces a garbage collection of all generations through GC.Collect when
 * In fires, then fires Out.
 */
using UnityEngine;
using System;
using Obvobex.Vizio.Runtime;

[VisualLogicBlock("Garbage", "Quavoto Blocks", ParentName = "Collector")]
public class Garbagecollector : LogicBlock {

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }

    [EntryTrigger("In")]
    public void In()
    {

        GC.Collect();

        ActivateTrigger("Out");
    }
}
