/*
 * Clones a Unity object with the single-argument Object.Instantiate, writes the clone to result
 * and echoes the original to originalOut, then fires the default output and the custom triggers.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{

    [VisualLogicBlock("Instantiate", "UnityEngine/Object", ParentName = "Object Do")]
    public class ObjectInstantiateDo1 : Obvobex.Vizio.Runtime.LogicBlock
    {
        public Variable originalIn;
        public Variable originalOut;
        public Variable result;

        public ObjectInstantiateDo1()
        {
        }
        
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }

        [EntryTrigger]
        public void In()
        {
            // With no position or rotation passed, the clone takes the position and rotation of
            // the original; result is written before originalOut.
            result .Value =  UnityEngine.Object.Instantiate((UnityEngine.Object) originalIn.Value);
            originalOut .Value =  (UnityEngine.Object) originalIn.Value;
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
