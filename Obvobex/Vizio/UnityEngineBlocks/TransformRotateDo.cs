/*
 * Rotates a Transform by Euler angles, with a separate Error output for a missing instance. In
 * checks the input first; on success it applies the rotation, echoes the angles, passes the same
 * Transform out and fires the default output, otherwise it sets errorMessage and fires Error.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("Rotate", "UnityEngine/Transform", ParentName = "Transform Do")]
    public class TransformRotateDo : Obvobex.Vizio.Runtime.LogicBlock
    {
        [Parameter(VariableType.In, typeof(Transform), Name = "Transform Instance")]
        public Variable TransformIn;
        [Parameter(VariableType.Out, typeof(string), Name = "Error Message")]
        public Variable errorMessage;
        [Parameter(VariableType.In, typeof(Vector3), Name = "eulerAngles")]
        public Variable eulerAnglesIn;
        [Parameter(VariableType.Out, typeof(Vector3), Name = "eulerAngles")]
        public Variable eulerAnglesOut;
        [Parameter(VariableType.Out, typeof(Transform), Name = "Transform")]
        public Variable result;

        public TransformRotateDo()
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
            // The as cast yields null for a value that is not a Transform, and Unity's equality
            // treats a destroyed Transform as null, so both cases go to the Error branch.
            var instance = TransformIn.Value as Transform;
            if ( instance == null)
            {
                errorMessage.Value = "Transform Instance is NULL";
                ActivateTrigger("Error");
            }
            else
            {
                 // Rotate adds to the current rotation in the Transform's local space, applying
                 // the z, then x, then y angle in degrees.
                 instance.Rotate((Vector3) eulerAnglesIn.Value);
                eulerAnglesOut .Value =  (Vector3) eulerAnglesIn.Value;
                result .Value =  instance;
                ActivateTrigger();
            }
        }
    }
}
