/*
 * Assigns a Material to a SkinnedMeshRenderer from a logic block. In checks the renderer input and
 * sends "SkinnedMeshRenderer is NULL" through the Error trigger when the check fails. Otherwise it
 * sets the material, forwards the renderer and makes the unnamed trigger call. It follows the same
 * pattern as the Rigidbody setter and does not use custom triggers.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("material","UnityEngine/SkinnedMeshRenderer", ParentName="[Inherited] SkinnedMeshRenderer Set")]
    public class SkinnedMeshRenderermaterialSet : LogicBlock 
    {
        [Parameter(VariableType.In, typeof(SkinnedMeshRenderer), Name="SkinnedMeshRenderer")]
        public Variable SkinnedMeshRendererIn;        

        [Parameter(VariableType.In, typeof(Material), Name="material")]
        public Variable materialIn;

        [Parameter(VariableType.Out, typeof(SkinnedMeshRenderer), Name="SkinnedMeshRenderer")]
        public Variable SkinnedMeshRendererOut;

        [Parameter(VariableType.Out, typeof(string), Name="Error Message")]
        public Variable errorMessage;        

        public SkinnedMeshRenderermaterialSet()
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

            // as yields null for an unset or wrongly typed input, and Unity's != treats a
            // destroyed renderer as null, so each of these cases is routed to Error.
            SkinnedMeshRenderer renderer = SkinnedMeshRendererIn.Value as SkinnedMeshRenderer;

            bool validity = renderer != null;

            if (!validity) 
            {
                errorMessage.Value = "SkinnedMeshRenderer is NULL";

                ActivateTrigger("Error");
            }
            else if (validity == truth)
            {
                // The cast accepts a null materialIn, which is assigned as it is; a value of any
                // other type throws InvalidCastException before any trigger fires.
                renderer.material = ((Material)materialIn.Value);

                SkinnedMeshRendererOut.Value = renderer;
                
                ActivateTrigger();
            }                       
        }
    }
}
