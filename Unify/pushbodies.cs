/*
 * Pushes rigidbodies sideways when a character controller walks into them, acting as a handler for
 * the controller's collider-hit event. Each hit fires a trigger at once. Hits on colliders without
 * a rigidbody, on kinematic bodies, or while moving mostly downward only write a reason to Error.
 * The rest receive an impulse and fire a further index-based trigger.
 */
using UnityEngine;

using Obvobex.Vizio;
using Obvobex.Vizio.Runtime.Core;
using Obvobex.Vizio.Runtime;


namespace Unify
{
    [VisualLogicBlock("Push Bodies", "Unify/Character")]
    public class pushbodies : LogicBlock
    {
        #region parameters
        [Parameter(VariableType.Input, typeof(float), Name = "Push Power", DefaultValue = 0.5f)]
        public Variable pushPower;

        [Parameter(VariableType.Input, typeof(LayerMask), Name = "Push Layer", DefaultValue = -1)]
        public Variable pushLayers;

        [Parameter(VariableType.Output, typeof(string), Name = "Error")]
        public Variable error;
        #endregion

        [MonoBehaviourEvent(MonoBehaviourEventType.OnControllerColliderHit)]
        void OnControllerColliderHit(params object[] args)
        {

            ActivateTrigger();

            // The event delivers the hit data as its first argument.
            ControllerColliderHit hit = (ControllerColliderHit)args[0];
            Rigidbody body = hit.collider.attachedRigidbody;

            // no rigidbody
            if (body == null || body.isKinematic)
            {
                error.Value = "No rigidbody or is Kinematic";
                return;
            }

            // We dont want to push objects below us
            if (hit.moveDirection.y < -0.3)
            {
                // A y below -0.3 means the controller was moving mostly downward, as when it
                // stands on the body.
                error.Value = "Is lower than character";
                return;
            }

            // Calculate push direction from move direction,
            // we only push objects to the sides never up and down
            Vector3 pushDir = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);

            // Apply the push
            body.AddForce(pushDir * (float)pushPower.Value, ForceMode.Impulse);
            // With a move direction of (0.5, 0, 0.5) and the default power 0.5, the impulse above
            // is (0.25, 0, 0.25), an instant velocity change divided by the body's mass.
            error.Value = "No Problem";
            ActivateTrigger(1);
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("OnControllerColliderHit");
            RegisterOutputTrigger("Done");
        }
    }
}
