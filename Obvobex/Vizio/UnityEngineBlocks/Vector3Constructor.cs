/*
 * Builds a Vector3 from three float inputs, writes it to result and echoes each component to its
 * own output. The whole body runs inside a try, so any failure sets errorMessage and fires the
 * Error output instead of the default one.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{

    [VisualLogicBlock("Instance", "UnityEngine/Vector3", ParentName = "Vector3 Create")]
    public class Vector3Constructor : Obvobex.Vizio.Runtime.LogicBlock
    {
        [Parameter(VariableType.In, typeof(float), Name = "x")]
        public Variable xIn;
        [Parameter(VariableType.Out, typeof(float), Name = "x")]
        public Variable xOut;
        [Parameter(VariableType.In, typeof(float), Name = "y")]
        public Variable yIn;
        [Parameter(VariableType.Out, typeof(float), Name = "y")]
        public Variable yOut;
        [Parameter(VariableType.In, typeof(float), Name = "z")]
        public Variable zIn;
        [Parameter(VariableType.Out, typeof(float), Name = "z")]
        public Variable zOut;
        [Parameter(VariableType.Out, typeof(Vector3), Name = "result")]
        public Variable result;
        [Parameter(VariableType.Out, typeof(string), Name = "Error Message")]
        public Variable errorMessage;

        public Vector3Constructor()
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
            try
            {
                // Each input must hold a boxed float: a boxed int or double throws
                // InvalidCastException and a null value throws NullReferenceException, and both
                // land in the catch.
                result .Value = new Vector3((float) xIn.Value , (float) yIn.Value , (float) zIn.Value); 
                xOut .Value =  (float) xIn.Value;
                yOut .Value =  (float) yIn.Value;
                zOut .Value =  (float) zIn.Value;
                ActivateTrigger();
            }
            catch
            {
                // Reached for exceptions from ActivateTrigger() as well as from the casts, so
                // Error can fire after result and the echoed components were already set.
                errorMessage.Value = "Object creation error!";
                ActivateTrigger("Error");
            }
        }
    }
}
