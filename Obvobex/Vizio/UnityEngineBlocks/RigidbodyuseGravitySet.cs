/*
 * Sets useGravity on a Rigidbody from a logic block that has a separate error path. In either
 * reports a message through the Error trigger or applies the flag, forwards the Rigidbody and
 * makes the unnamed ActivateTrigger call. Exit and Error are both registered up front so both can
 * be wired, and unlike the Do blocks this one does not use custom triggers.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("useGravity","UnityEngine/Rigidbody", ParentName="Rigidbody Set")]
    public class RigidbodyuseGravitySet : LogicBlock 
    {
        [Parameter(VariableType.In, typeof(Rigidbody), Name="Rigidbody")]
        public Variable RigidbodyIn;        

        [Parameter(VariableType.In, typeof(bool), Name="useGravity")]
        public Variable useGravityIn;

        [Parameter(VariableType.Out, typeof(Rigidbody), Name="Rigidbody")]
        public Variable RigidbodyOut;

        [Parameter(VariableType.Out, typeof(string), Name="Error Message")]
        public Variable errorMessage;        

        public RigidbodyuseGravitySet()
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
            bool truth = true;

            // The as cast yields null for a missing or non-Rigidbody value, and Unity's overloaded
            // != also treats a destroyed Rigidbody as null, so all three cases end in the Error
            // branch.
            Rigidbody rigidbody = RigidbodyIn.Value as Rigidbody;

            bool validity = rigidbody != null;

            if (!validity) 
            {
                errorMessage.Value = "Rigidbody is NULL";

                ActivateTrigger("Error");
            }
            else if (validity == truth)
            {
                // useGravityIn must hold a boxed bool; RigidbodyOut is set only on this branch, so
                // after an error it keeps whatever value it held before.
                rigidbody.useGravity = ((bool)useGravityIn.Value);

                RigidbodyOut.Value = rigidbody;
                
                ActivateTrigger();
            }                       
        }
    }
}
