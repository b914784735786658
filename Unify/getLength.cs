/*
 * Chooses a random element of the input array and outputs it with its index, passes the array
 * through unchanged, then fires Get Item. A null or empty array sets Error and fires the Error
 * trigger. The element type is generic: the chosen type T becomes T[] on both array pins and T on
 * the item pin, starting from GameObject.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Random Item", "Unify/Array", ParentName = "Get")]
    [VisualLogicBlockDescription(
        "\n ---------------- \n By JalreTra")]
    public class getLength : LogicBlock
    {
        [Parameter(VariableType.In, typeof(object[]), Name = "Array")]
        public Variable inArray;
        [Parameter(VariableType.Out, typeof(object[]), Name = "Array")]
        public Variable outArray;
        [Parameter(VariableType.Out, typeof(object), Name = "item")]
        public Variable Item;
        [Parameter(VariableType.Out, typeof(int), Name = "Index")]
        public Variable index;

        [Parameter(VariableType.Out, typeof(string), Name = "Error")]
        public Variable error;

        [EntryTrigger("Get")]
        public void Get()
        {
            // A null value and a zero-length array both end here, before Random.Range would be
            // given an empty range.
            if (inArray.Value == null || ((Array)inArray.Value).Length == 0)
            {
                error.Value = "Array is empty";
                ActivateTrigger("Error");
                return;
            }
            Array a = (Array)inArray.Value;
            // The integer overload of Random.Range leaves out the max, so randomIndex runs from 0 to
            // Length - 1.
            int randomIndex = UnityEngine.Random.Range(0, a.Length);
            // GetValue works for any element type, so the generic pin type needs no cast here.
            Item.Value = a.GetValue(randomIndex);
            index.Value = randomIndex;
            // The output array is the same object as the input.
            outArray.Value = inArray.Value;
            ActivateTrigger("Get Item");
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Get Item");
            RegisterOutputTrigger("Error");
            // GameObject is the starting element type until the editor picks another.
            SetBlockType(0, typeof(GameObject));
        }
        public override Type GetBlockType(int index)
        {
            // The item pin holds the element type T itself, not an array.
            return Item.Type;
        }
        public override string GetBlockTypeDescription(int index)
        {
            return "Array element type";
        }
        public override void SetBlockType(int index, Type type)
        {
            // The input and output arrays are set together, so the pass-through pin always matches
            // the input pin's type.
            inArray.Type = type.MakeArrayType();
            outArray.Type = type.MakeArrayType();
            Item.Type = type;
        }
        public override bool IsSupportedType(Type type)
        {
            // Array types are refused because T is wrapped once more for the array pins.
            return !type.IsArray;
        }

        [Obsolete]
        public override int CountGenericParameters { get { return 1; } }

        [Obsolete]
        public override bool IsGeneric { get { return true; } }
    }
}
