/*
 * Reads the world-space position of a Transform into positionOut, routing to the Error output with
 * a message when the input is absent, not a Transform or destroyed, and to the default output
 * otherwise.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("position", "UnityEngine/Transform", ParentName = "Transform Get")]
    public class TransformpositionGet : Obvobex.Vizio.Runtime.LogicBlock
    {
        [Parameter(VariableType.In, typeof(Transform), Name = "Transform")]
        public Variable TransformIn;
        [Parameter(VariableType.Out, typeof(Vector3), Name = "position")]
        public Variable positionOut;
        [Parameter(VariableType.Out, typeof(string), Name = "Error Message")]
        public Variable errorMessage;

        public TransformpositionGet()
        {
        }
        
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
            RegisterOutputTrigger("Error");
        }

        [EntryTrigger]
        public void In()
        {
            var instance = TransformIn.Value as Transform;
            // instExists is computed once, so the second branch covers every non-null case and
            // exactly one of the two triggers fires per call.
            bool instExists = instance != null;
            if (!instExists)
            {
                errorMessage.Value = "Transform is NULL";
                ActivateTrigger("Error");
            }
            else if ( instExists == true)
            {
                // Vector3 is a struct, so positionOut holds a copy that later moves of the
                // Transform do not change.
                positionOut .Value =  instance.position;
                ActivateTrigger();
            }
        }

    }
}
