/*
 * Reads the Transform of a GameObject as a logic block: a null or destroyed input sets
 * errorMessage and fires "Error", otherwise the transform goes to transformOut and the unnamed
 * trigger fires.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("transform", "UnityEngine/GameObject", ParentName = "GameObject Get")]
    public class GameObjecttransformGet : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(GameObject), Name = "GameObject")]
        public Variable GameObjectIn;
        [Parameter(VariableType.Output, typeof(Transform), Name = "transform")]
        public Variable transformOut;
        [Parameter(VariableType.Output, typeof(string), Name = "Error Message")]
        public Variable errorMessage;


        public override void OnInitializeDefaultData()
        {
            this.RegisterOutputTrigger("Exit");
            this.RegisterOutputTrigger("Error");
        }

        [EntryTriggerAttribute]
        public void In()
        {
            bool check = true;
            // The as-cast yields null for a value of another type, so a wrongly typed input also
            // lands on the error path instead of throwing.
            GameObject o = GameObjectIn.Value as GameObject;
            if (o == null)
            {
                errorMessage.Value = "GameObject is NULL";
                ActivateTrigger("Error");
            }
            else if (o != null == check)
            {
                transformOut.Value = o.transform;
                ActivateTrigger();
            }
        }
    }
}
