/*
 * Feeds a LineRenderer one vertex per Transform in the Targets array, in array order, using each
 * transform's world position at the moment Draw fires. A missing or too-short array writes a
 * message to Error and fires the Error trigger; otherwise the same array is passed out through the
 * Targets output.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Draw Line Between Objects", "Unify/Geometry", ParentName = "Line")]
    [VisualLogicBlockDescription(
        "Will create a line and connect the Objects with a line.\n ---------------- \n By JalreTra")]
    public class DrawLineBetween : LogicBlock
    {
       
        [Parameter(VariableType.In, typeof(Transform[]), Name = "Targets")]
        public Variable _targets;
        [Parameter(VariableType.In, typeof(LineRenderer), Name = "Line")]
        public Variable _line;
        [Parameter(VariableType.Out, typeof(Transform[]), Name = "Targets")]
        public Variable result;
        [Parameter(VariableType.Out, typeof(string), Name = "Error")]
        public Variable error;


        [EntryTrigger("Draw")]
        public void Culc()
        {
            if (_targets.Value == null)
            {
                error.Value = "Targets is null";
                ActivateTrigger("Error");
                return;
            }
            Array targets = (Array)_targets.Value;
            if(targets.Length < 2)
            {
                error.Value = "There must be at least 2 target";
                ActivateTrigger("Error");
                return;
            }

            LineRenderer line = (LineRenderer)_line.Value;
            // World space is needed because Transform.position is a world coordinate; in local
            // space the line would be shifted by the renderer's own transform.
            line.useWorldSpace = true;
            // The vertex count matches the array length, so array index i becomes vertex i; three
            // targets give a line of two segments.
            line.SetVertexCount(targets.Length);

            for (int i = 0; i < targets.Length; i++)
            {
                // A null element is skipped, so its vertex keeps whatever position the renderer
                // already held instead of stopping the draw.
                if (targets.GetValue(i) != null)
                    line.SetPosition(i, ((Transform)targets.GetValue(i)).position);
            }
            result.Value = targets;
            ActivateTrigger();
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Done");
            RegisterOutputTrigger("Error");
        }
    }
}
