/*
 * Sets a GameObject's tag as a logic block: a missing object writes "GameObject is NULL" to
 * errorMessage and fires "Error"; otherwise the tag from tagIn is assigned, the object is handed
 * on through GameObjectOut and the unnamed trigger fires.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("tag", "UnityEngine/GameObject", ParentName = "GameObject Set")]
    public class GameObjecttagSet : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(GameObject), Name = "GameObject")]
        public Variable GameObjectIn;
        [Parameter(VariableType.Input, typeof(string), Name = "tag")]
        public Variable tagIn;
        [Parameter(VariableType.Output, typeof(GameObject), Name = "GameObject")]
        public Variable GameObjectOut;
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
            GameObject o = GameObjectIn.Value as GameObject;
            // Unity's == override also counts a destroyed object as null here.
            if (o == null)
            {
                errorMessage.Value = "GameObject is NULL";
                ActivateTrigger("Error");
            }
            else if (o != null == check)
            {
                // Unity throws for a tag that is not defined in the project, leaving GameObjectOut
                // unset and no trigger fired.
                o.tag = (string)tagIn.Value;
                GameObjectOut.Value = o;
                ActivateTrigger();
            }
        }
    }
}
