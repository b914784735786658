/*
 * Picks one frame from an array based on elapsed time and frames per second, so firing it every
 * frame cycles through the frames as a looping animation. The element type is generic:
 * SetBlockType turns the chosen type T into a T[] input and a T output, starting from Texture.
 */
using Obvobex.Vizio.Runtime;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Swap Animator", "Unify/Animator", ParentName = "Swap Animator")]
    [VisualLogicBlockDescription(
        "\n ---------------- \n By JalreTra")]
    public class Swaper : LogicBlock
    {
        [Parameter(VariableType.In, typeof(object[]), Name = "Frames")]
        public Variable list;
        [Parameter(VariableType.In, typeof(int), Name = "Frame per seconds")]
        public Variable fps;

        [Parameter(VariableType.Out, typeof(object), Name = "Result")]
        public Variable result;
        [Parameter(VariableType.Out, typeof(string), Name = "Error")]
        public Variable error;
        
        [EntryTrigger("Swap Animator")]
        public void Culc()
        {
            
            if (list.Value == null || ((Array)list.Value).Length == 0)
            {
                error.Value = "List is empty";
                ActivateTrigger("Error");
                return;
            }

            Array arr = (Array)list.Value;
            // The frame index grows with time and wraps with modulo: at 2.5 seconds and 4 fps the
            // index is 10, which with 3 frames gives frame 1.
            int i = (int)(Time.time * (int)fps.Value);
            // The int cast truncates, so each frame is shown for 1/fps seconds before the next
            // one.
            i = i % (arr.Length);
            result.Value = arr.GetValue(i);
            ActivateTrigger();
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Done");
            RegisterOutputTrigger("Error");
            // Texture is the starting element type, and the editor can switch it through
            // SetBlockType.
            SetBlockType(0, typeof(Texture));
        }
        public override Type GetBlockType(int index)
        {
            // The result pin carries the element type, so it reports the block's current generic
            // type.
            return result.Type;
        }
        public override string GetBlockTypeDescription(int index)
        {
            return "";
        }
        public override void SetBlockType(int index, Type type)
        {
            list.Type = type.MakeArrayType();
            result.Type = type;
        }
        public override bool IsSupportedType(Type type)
        {
            // Arrays are refused because the type is wrapped in an array for the input, which
            // would make a nested array.
            return !type.IsArray;
        }

        [Obsolete]
        public override int CountGenericParameters { get { return 1; } }

        [Obsolete]
        public override bool IsGeneric { get { return true; } }
    }
}
