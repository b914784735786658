/*
 * Turns each transform in Targets to face a camera around the given world up. It fires Next once
 * per turned target, with that target in the Target output, and then fires Done. A null or empty
 * array stops with Error. A null entry only records its index in Error and is skipped, so Error
 * text can be set while Done still fires.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlockDescription( "" )]
    [VisualLogicBlock( "Billboard", "Unify/Transform", ParentName = "Transform Do" )]
    public class Billboard : LogicBlock
    {
        [Parameter( VariableType.Input, typeof(Transform[]), Name = "Targets" )]
        public Variable _target;

        [Parameter( VariableType.Input, typeof(Transform), Name = "Camera" )]
        public Variable _cam;

        [Parameter( VariableType.Input, typeof(Vector3), Name = "World Up" )]
        public Variable _up;

        [Parameter( VariableType.Output, typeof(Transform[]), Name = "Targets" )]
        public Variable out_targets;

        [Parameter( VariableType.Output, typeof(Transform), Name = "Targets" )]
        public Variable out_target;

        [Parameter( VariableType.Output, typeof(Transform), Name = "Camera" )]
        public Variable out_cam;

        [Parameter( VariableType.Output, typeof(string), Name = "Error" )]
        public Variable error;

        
        [EntryTrigger( title: "Billboard" )]
        public void Culc()
        {
            Transform[] targets = _target.Value as Transform[];
            out_targets.Value = targets;

            if ( targets == null || targets.Length==0 ) {
                error.Value = "Targets is null";
                ActivateTrigger( "Error" );
                return;
            }

            Transform cam =( Transform )_cam.Value;
            if ( cam == null ) {
                // With no camera bound, the main camera is looked up at run time.
                cam = Camera.main.transform;
            }

            Vector3 worldUp = ( Vector3 )_up.Value;

            out_cam.Value = cam;

            // Starting at -1 and incrementing first keeps i equal to the current element's array
            // index for the error message.
            int i = -1;
            StackOff();
            foreach ( Transform target in targets ) {
                i++;
                if ( target == null ) {
                    error.Value = "Targets[" + i + "] is null";
                }
                else {
                    target.LookAt( cam.position, worldUp );
                    out_target.Value = target;
                    ActivateTrigger("Next");
                }
            }
            StackOn();
            ActivateTrigger("Done");
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger( "Next" );
            RegisterOutputTrigger( "Done" );
            RegisterOutputTrigger( "Error" );

            // The camera default is set only if a main camera exists when the defaults are
            // created.
            if ( Camera.main != null ) _cam.Value = Camera.main.transform;
            _up.Value = Vector3.up;
        }
    }
}
