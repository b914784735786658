/*
 * Keeps a visible wheel model in line with a WheelCollider each time Wheel fires. It places the
 * model at the ground contact point or at full suspension drop, applies the Steer input as the
 * collider's steer angle, and rotates the model by that angle plus an accumulated spin. It also
 * spawns a Slide FX object where the tire slips sideways.
 */
using Obvobex.Vizio.Runtime;
using System;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Wheel Alignment", "Unify/Car")]
    [VisualLogicBlockDescription(
       "")]
    public class WheelAlignment : LogicBlock
    {
   
        [Parameter(VariableType.In, typeof(WheelCollider), Name = "Wheel Collider")]
        public Variable _CorrespondingCollider;
        [Parameter(VariableType.In, typeof(Transform), Name = "Wheel Transform")]
        public Variable _wheelmodel;
        [Parameter(VariableType.In, typeof(GameObject), Name = "Slide FX")]
        public Variable _SlipPrefab;
        [Parameter(VariableType.In, typeof(float), Name = "Steer")]
        public Variable _steer;


        [Parameter(VariableType.Out, typeof(float), Name = "Spin")]
         Variable _spin;
        [Parameter(VariableType.Out, typeof(string), Name = "Error")]
        public Variable error;

        /// <summary>
        /// The accumulated roll angle in degrees, kept across calls for this block instance.
        /// </summary>
        float RotationValue = 0.0f;
        [EntryTrigger("Wheel")]
        public void enter()
        {
            WheelCollider WheelCollider   =     (WheelCollider)   _CorrespondingCollider.Value;
            GameObject SlipPrefab         =     (GameObject)      _SlipPrefab.Value;
            Transform wheelmodel          =     (Transform)        _wheelmodel.Value;
            float steer                   =     (float)           _steer.Value;

            if (WheelCollider == null)
            {
                error.Value = "Wheel Collider is null";
                ActivateTrigger("Error");
                return;
            }
            // Without a slip prefab the message is set and Error fires, but the wheel is still
            // aligned; the spawn further down is skipped by its null check.
            if (SlipPrefab == null)
            {
                error.Value = "Slip Prefab is null";
                ActivateTrigger("Error");
            }
            if (wheelmodel == null)
            {
                error.Value = "Wheel Transform is null";
                ActivateTrigger("Error");
                return;
            }

                    RaycastHit hit;
                    // The ray starts at the collider's center in world space.
                    Vector3 WheelPosition = WheelCollider.transform.TransformPoint(WheelCollider.center);
                    // The ray length covers suspension travel plus wheel radius, which is the
                    // farthest the bottom of the tire can reach below the center.
                    if (Physics.Raycast(WheelPosition, -WheelCollider.transform.up, out hit, WheelCollider.suspensionDistance + WheelCollider.radius))
                    {
                        // On a hit the wheel center sits one radius above the ground point, so the
                        // tire rests on the ground.
                        wheelmodel.position = hit.point + (WheelCollider.transform.up * WheelCollider.radius);
                    }
                    else
                    {
                        // With no ground in reach, the wheel hangs at full suspension extension.
                        wheelmodel.position = WheelPosition - (WheelCollider.transform.up * WheelCollider.suspensionDistance);
                    }
           
                    // The steer angle is set before the rotation line below reads it back.
                    WheelCollider.steerAngle = steer;
                    
                    // Roll about local X and steer about local Y are applied on top of the
                    // collider's own rotation.
                    wheelmodel.rotation = WheelCollider.transform.rotation * Quaternion.Euler(RotationValue, WheelCollider.steerAngle, 0f);
                    // Multiplying rpm by 360/60 gives degrees per second: at 120 rpm and 0.02 s
                    // per frame, the wheel turns 14.4 degrees.
                    RotationValue += WheelCollider.rpm * (360.0f / 60.0f) * Time.deltaTime;
                    _spin.Value = RotationValue;

                    WheelHit CorrespondingGroundHit;
                    WheelCollider.GetGroundHit(out CorrespondingGroundHit);
                    // Sideways slip above 2 spawns a new effect object at the contact point on
                    // every call where the condition holds.
                    if (Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) > 2.0f && SlipPrefab != null)
                    {
                        UnityEngine.Object.Instantiate(SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity);
                    }
                    ActivateTrigger();
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Done");
            RegisterOutputTrigger("Error");
        }
    }
}
