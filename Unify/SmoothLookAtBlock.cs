/*
 * Turns a looker transform to face a target, either instantly or by easing its rotation part of
 * the way on each call. Awake freezes the looker's rigidbody rotation when it has a rigidbody and
 * a target is already set, so physics does not turn it against this block.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    /// <summary>
    /// Look at the direction of Transform target(public) smoothly from the current direction.
    /// </summary>
    [VisualLogicBlock("Smooth Look At", "Unify/Camera", ParentName = "Controller")]
    public class SmoothLookAtBlock : LogicBlock
    {
        [Parameter(VariableType.Input, typeof(Transform), Name = "Camera")]
        public Variable looker;

        [Parameter(VariableType.Input, typeof(Transform), Name = "Target")]
        public Variable target;

        [Parameter(VariableType.Input, typeof(bool), Name = "Smooth")]
        public Variable smooth;

        [Parameter(VariableType.Input, typeof(float), Name = "Damping", DefaultValue = 6.0f)]
        public Variable damping;

        [Parameter(VariableType.Output, typeof(string), Name = "Error")]
        public Variable error;

        [EntryTrigger]
        public void In()
        {
            Transform target = this.target.Value as Transform;
            if (target != null)
            {
                Transform looker = this.looker.Value as Transform;
                // Slerp covers deltaTime times Damping of the remaining turn. At 0.02 seconds and
                // the default 6 that is 12% per call, so the looker closes in gradually while that
                // fraction stays below 1.
                if ((bool)smooth.Value)
                {
                    var lookPos = target.position - looker.position;
                    var rotation = Quaternion.LookRotation(lookPos);
                    looker.rotation = Quaternion.Slerp(looker.rotation, rotation, Time.deltaTime * (float)damping.Value);
                }
                else
                {
                    looker.LookAt(target);
                }
                ActivateTrigger();
            }
            else
            {
                // A missing target only sets Error; the looker is left unchanged.
                error.Value = "Target is NULL";
                ActivateTrigger("Error");
            }
        }

        public override void Awake()
        {
            Transform target = this.target.Value as Transform;
            if (target != null)
            {
                Transform looker = this.looker.Value as Transform;
                // This is checked only at Awake, so a target assigned later does not freeze the
                // rotation.
                if (looker.GetComponent<Rigidbody>())
                {
                    looker.GetComponent<Rigidbody>().freezeRotation = true;
                }
            }
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
            RegisterOutputTrigger("Error");
        }
    }
}
