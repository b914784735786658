/*
 * Casts a ray from a camera through a screen position and reports the first collider it hits. On a
 * hit, the hit point goes to Position, the full RaycastHit goes to Hit, and the default trigger
 * fires; a miss fires No hit instead. When no camera is set, the main camera is used.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

namespace Unify
{
    [VisualLogicBlock("Screen Point To Vector3", "Unify/Physics", ParentName = "Raycast")]
    [VisualLogicBlockDescription(
        "This will cast a ray from point given to surfaces and return the Point, \n " +
        "It's not nececary to assign a camera. by defualt it will Select main camera" +
        "\n ---------------- \n By JalreTra")]
    public class ScreenPointToVector3 : LogicBlock
    {
        public Variable inCamera;

        [Parameter(VariableType.In, typeof(Vector3), Name = "Poisition")]
        public Variable inPosition;

        public Variable outCamera;
        [Parameter(VariableType.Out, typeof(RaycastHit), Name = "Hit")]
        public Variable Hit;
        [Parameter(VariableType.Out, typeof(Vector3), Name = "Position")]
        public Variable Pos;

        public override void Awake()
        {
            // Outside play mode the main camera is not looked up here.
            if (!Application.isPlaying)
                return;
            if (inCamera.Value == null)
            {
                inCamera.Value = Camera.main;
            }
        }
        [EntryTrigger("In")]
        public void In()
        {

            // The camera is passed through before the raycast, so it is available on a hit and on
            // a miss alike.
            outCamera.Value = inCamera.Value;


            Ray ray = ((Camera)inCamera.Value).ScreenPointToRay((Vector3)inPosition.Value);
            RaycastHit hit = new RaycastHit();

            // No distance is given, so the ray's length is not limited.
            if (Physics.Raycast(ray.origin, ray.direction, out hit))
            {
                Pos.Value = hit.point;
                Hit.Value = hit;
                ActivateTrigger();
            }
            else
            {
                // On a miss, Position and Hit keep their previous values.
                ActivateTrigger("No hit");//no hit
            }
        }
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("On hit");
            RegisterOutputTrigger("No hit");

            inCamera.Value = Camera.main;
        }
    }
}
