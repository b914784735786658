/*
 * Outputs the length of the input array through Length and fires Get Lentgh. Only a null array
 * counts as an error; it sets Error and fires the Error trigger. The element type is generic and
 * only changes the input pin to T[], starting from Vector3, while Length stays an int whatever T
 * is.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Length", "Unify/Array", ParentName = "Get")]
    [VisualLogicBlockDescription(
        "\n ---------------- \n By JalreTra")]
    public class getRndItem : LogicBlock
    {
        [Parameter(VariableType.In, typeof(object[]), Name = "Array")]
        public Variable inArray;
        [Parameter(VariableType.Out, typeof(int), Name = "Length")]
        public Variable len;

        [Parameter(VariableType.Out, typeof(string), Name = "Error")]
        public Variable error;

        [EntryTrigger("Get")]
        public void Get()
        {
            // An empty array is not an error here; it outputs a length of 0.
            if (inArray.Value == null)
            {
                error.Value = "Array is empty";
                ActivateTrigger("Error");
                return;
            }
            Array a = (Array)inArray.Value;
            // Array.Length works whatever element type the pin was set to.
            len.Value = a.Length;
            ActivateTrigger("Get Lentgh");
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Get Lentgh");
            RegisterOutputTrigger("Error");
            // Vector3 is the starting element type until the editor picks another.
            SetBlockType(0, typeof(Vector3));
        }
        public override Type GetBlockType(int index)
        {
            // The input pin holds the array type, so its element type is the block type.
            return inArray.Type.GetElementType();
        }
        public override string GetBlockTypeDescription(int index)
        {
            return "Array element type";
        }
        public override void SetBlockType(int index, Type type)
        {
            // Only the input pin changes type, so GetBlockType has to read T back from it.
            inArray.Type = type.MakeArrayType();
        }
        public override bool IsSupportedType(Type type)
        {
            // Array types are refused because T is wrapped in an array for the input pin.
            return !type.IsArray;
        }

        [Obsolete]
        public override int CountGenericParameters { get { return 1; } }

        [Obsolete]
        public override bool IsGeneric { get { return true; } }
    }
}
