/*
 * Wraps UnityEngine.Object.Destroy as a visual logic block: the In entry destroys the object held
 * in objIn, passes the same reference on to objOut, then fires the block's triggers.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("Destroy","UnityEngine/Object", ParentName="Object Do")]
    public class ObjectDestroyDo1 : LogicBlock 
    {
        public Variable objIn;
        public Variable objOut;

        public ObjectDestroyDo1()
        {
        }        

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }        

        [EntryTrigger]
        public void In()
        {
            // Unity defers the destruction until after the current frame's update, so objOut still
            // receives the reference; a non-Object value in objIn throws InvalidCastException
            // here.
            UnityEngine.Object.Destroy((UnityEngine.Object)objIn.Value);
            objOut.Value = objIn.Value;

            ActivateTrigger();

            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
