/*
 * Clones a Unity object at a given position and rotation, storing the clone in result and echoing
 * each input on a matching output pin so later blocks can reuse them. In reads all three inputs,
 * calls Object.Instantiate, copies the inputs out, then fires the default output and the custom
 * triggers.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{

    [VisualLogicBlock("Instantiate", "UnityEngine/Object", ParentName = "Object Do")]
    public class ObjectInstantiateDo : Obvobex.Vizio.Runtime.LogicBlock
    {
        public Variable originalIn;
        public Variable originalOut;
        [Parameter(VariableType.In, typeof(Vector3), Name = "position")]
        public Variable positionIn;
        [Parameter(VariableType.Out, typeof(Vector3), Name = "position")]
        public Variable positionOut;
        [Parameter(VariableType.In, typeof(Quaternion), Name = "rotation")]
        public Variable rotationIn;
        [Parameter(VariableType.Out, typeof(Quaternion), Name = "rotation")]
        public Variable rotationOut;
        public Variable result;

        public ObjectInstantiateDo()
        {
        }
        
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }

        [EntryTrigger]
        public void In()
        {
            // Each input is unboxed with a direct cast, so a null or wrongly typed value throws
            // here before any output is written; the clone is placed at positionIn and rotationIn
            // rather than at the original's transform.
            result .Value =  UnityEngine.Object.Instantiate((UnityEngine.Object) originalIn.Value, position:(Vector3) positionIn.Value, rotation:(Quaternion) rotationIn.Value);
            originalOut .Value =  (UnityEngine.Object) originalIn.Value;
            positionOut .Value =  (Vector3) positionIn.Value;
            rotationOut .Value =  (Quaternion) rotationIn.Value;
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
