/*
 * Assigns a world-space rotation to a Transform and passes the same Transform to TransformOut so
 * later blocks can chain on it; a null, wrongly typed or destroyed input sets errorMessage and
 * fires Error instead of the default output.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("rotation", "UnityEngine/Transform", ParentName = "Transform Set")]
    public class TransformrotationSet : Obvobex.Vizio.Runtime.LogicBlock
    {
        [Parameter(VariableType.In, typeof(Transform), Name = "Transform")]
        public Variable TransformIn;
        [Parameter(VariableType.In, typeof(Quaternion), Name = "rotation")]
        public Variable rotationIn;
        [Parameter(VariableType.Out, typeof(Transform), Name = "Transform")]
        public Variable TransformOut;
        [Parameter(VariableType.Out, typeof(string), Name = "Error Message")]
        public Variable errorMessage;

        public TransformrotationSet()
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
            bool instExists = instance != null;
            if (!instExists)
            {
                errorMessage.Value = "Transform is NULL";
                ActivateTrigger("Error");
            }
            else if ( instExists == true)
            {
                 // rotationIn must hold a boxed Quaternion or this cast throws after the null
                 // check has passed; the assignment replaces the rotation outright rather than
                 // adding to it.
                 instance.rotation = (Quaternion) rotationIn.Value;
                TransformOut .Value =  instance;
                ActivateTrigger();
            }
        }

    }
}
