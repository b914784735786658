/*
 * Reads two named input axes and turns them into a unit movement vector on the horizontal plane,
 * either along the world axes or relative to where the main camera faces. The vector and the
 * passed-through CharacterController are written to the outputs, then the default and custom
 * triggers fire. The block does not move the controller itself.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Get Axis Direction", "Unify/Character")]
    [VisualLogicBlockDescription("\n ---------------- \n By JalreTra")]
    public class GetAndFixDirection : LogicBlock
    {
        [Parameter(VariableType.In, typeof(CharacterController), Name = "CharacterController")]
        public Variable ctrl;
        [Parameter(VariableType.In, typeof(bool), Name = "Fix Direction")]
        public Variable fixDir;
        [Parameter(VariableType.In, typeof(string), Name = "Up/Down Axis")]
        public Variable vert;
        [Parameter(VariableType.In, typeof(string), Name = "Left/Right Axis")]
        public Variable horiz;


        [Parameter(VariableType.Out, typeof(CharacterController), Name = "Character")]
        public Variable outCharacter;
        [Parameter(VariableType.Out, typeof(Vector3), Name = "Move Direction")]
        public Variable outMovedirecion;
        [Parameter(VariableType.Out, typeof(string), Name = "Error")]
        public Variable error;


        /// <summary>
        /// Kept as a field, so it holds the last result between Move calls.
        /// </summary>
        Vector3 moveDirection = new Vector3(); 
        [EntryTrigger("Move")]
        public void move()
        {


            Vector3 forward = Vector3.forward;
            Vector3 right = Vector3.right;
            // With Fix Direction on, forward is the main camera's forward direction flattened onto
            // the ground plane.
            if ((bool)fixDir.Value)
            {
                forward = Camera.main.transform.TransformDirection(Vector3.forward);
                forward.y = 0;

                forward = forward.normalized;
                // Rotates the flat forward by 90 degrees about Y: forward (0,0,1) gives right
                // (1,0,0), and forward (1,0,0) gives right (0,0,-1).
                right = new Vector3(forward.z, 0, -forward.x);
            }

            float v = 0;
            float h = 0;
            // An empty axis name skips the input read and leaves that axis at zero.
            if ((string)vert.Value != "")
            {
                v = Input.GetAxis((string)vert.Value);
            }
            if ((string)horiz.Value != "")
            {
                h = Input.GetAxis((string)horiz.Value);
            }

            moveDirection = (v * forward + h * right);

            // Normalizing keeps diagonal input at unit length: v=1 and h=1 give (1,0,1), which
            // becomes about (0.71,0,0.71). With no input the zero vector stays zero.
            moveDirection = moveDirection.normalized;
            outMovedirecion.Value = moveDirection;
            outCharacter.Value = ctrl.Value;


            ActivateTrigger();
            ActivateCustomTriggers();
        }

        /// <summary>
        /// Returning true opts this block into the custom triggers that move fires after its
        /// default trigger.
        /// </summary>
        public override bool GetUseCustomTriggers()
        {
            return true;
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Done");
            // The default names are Unity's standard Vertical and Horizontal input axes.
            vert.Value = "Vertical";
            horiz.Value = "Horizontal"; 
        }
    }
}
