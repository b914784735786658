/*
 * Sets a GameObject's layer as a logic block with two outcomes: a missing input writes an error
 * text and fires "Error", otherwise the layer is assigned, the object is passed to GameObjectOut
 * and the unnamed trigger fires.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("layer", "UnityEngine/GameObject", ParentName = "GameObject Set")]
    public class GameObjectlayerSet : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(GameObject), Name = "GameObject")]
        public Variable GameObjectIn;
        [Parameter(VariableType.Input, typeof(int), Name = "layer")]
        public Variable layerIn;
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
            // Unity's overloaded == also treats a destroyed GameObject as null, so it takes the
            // error path too.
            if (o == null)
            {
                errorMessage.Value = "GameObject is NULL";
                ActivateTrigger("Error");
            }
            else if (o != null == check)
            {
                // The unboxing cast needs a boxed int, and Unity accepts only layers 0 to 31.
                o.layer = (int)layerIn.Value;
                GameObjectOut.Value = o;
                ActivateTrigger();
            }
        }
    }
}
