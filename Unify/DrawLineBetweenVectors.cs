/*
 * Works like the transform version, but the vertices come straight from a Vector3 array, so points
 * given in world coordinates are copied onto the LineRenderer one to one. A null array or one with
 * fewer than two points sets Error and fires the Error trigger; otherwise the array goes out
 * unchanged and the default trigger fires.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Draw Line Between Points", "Unify/Geometry", ParentName = "Line")]
    [VisualLogicBlockDescription(
        "Will create a line and connect the Objects with a line.\n ---------------- \n By JalreTra")]
    public class DrawLineBetweenVectors : LogicBlock
    {
       
        [Parameter(VariableType.In, typeof(Vector3[]), Name = "Points")]
        public Variable _targets;
        [Parameter(VariableType.In, typeof(LineRenderer), Name = "Line")]
        public Variable _line;
        [Parameter(VariableType.Out, typeof(Vector3[]), Name = "Targets")]
        public Variable result;
        [Parameter(VariableType.Out, typeof(string), Name = "Error")]
        public Variable error;

        /// <summary>
        /// The override is empty, so nothing is prepared before Draw runs.
        /// </summary>
        public override void Awake()
        {
        }

        [EntryTrigger("Draw")]
        public void Culc()
        {
            if (_targets.Value == null)
            {
                error.Value = "Targets is null";
                ActivateTrigger("Error");
                return;
            }
            Array points = (Array)_targets.Value;
            // Two points are the minimum for one segment, so a single point yields the error.
            if(points.Length < 2)
            {
                error.Value = "There must be at least 2 target";
                ActivateTrigger("Error");
                return;
            }

            LineRenderer line = (LineRenderer)_line.Value;
            // The points are read as world positions, and world space keeps them where they were
            // given.
            line.useWorldSpace = true;
            line.SetVertexCount(points.Length);

            for (int i = 0; i < points.Length; i++)
            {
                // For a Vector3[] input each element is a struct value and is never null, so every
                // vertex is set.
                if (points.GetValue(i) != null)
                    line.SetPosition(i, (Vector3)points.GetValue(i));
            }
            result.Value = points;
            ActivateTrigger();
        }


        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Done");
            RegisterOutputTrigger("Error");
        }
    }
}
