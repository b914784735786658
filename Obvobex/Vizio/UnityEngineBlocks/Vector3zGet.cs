/*
 * Exposes the z component of a Vector3 input as an output: the ParameterEvents attribute names
 * zOutOut_onGetValue as the get-value delegate, and that method computes z from Vector3In.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("z","UnityEngine/Vector3", ParentName="Vector3 Get")]
    public class Vector3zGet : LogicBlock 
    {
        [Parameter(VariableType.In, typeof(Vector3), Name="Vector3")]
        public Variable Vector3In;

        [Parameter(VariableType.Out, typeof(float), Name="z")]
        [ParameterEvents(OnGetValueDelegate="zOutOut_onGetValue")]
        public Variable zOut;

        public Vector3zGet()
        {
        }

        public void zOutOut_onGetValue(VariableEventArgs args)
        {
            // Unboxing to Vector3 throws NullReferenceException on a null input and
            // InvalidCastException on any other boxed type.
            args.variableValue = ((Vector3)(Vector3In.Value)).z;
        }
    }
}
