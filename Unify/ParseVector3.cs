/*
 * When In fires, parses text shaped like "(x, y, z)" into a Vector3 through Parser.Vector3 and
 * fires the default trigger. Badly shaped text throws an exception before any output is written.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlock( "Vector3", "Unify/Convertor",ParentName="String to" )]
    public class ParseVector3 : LogicBlock
    {
        [Parameter( VariableType.Input, typeof(string) , Name="String" )]
        public Variable _in;

        [Parameter( VariableType.Output, typeof(Vector3) , Name="Vector3" )]
        public Variable _out;

        [EntryTrigger]
        public void In()
        {
            _out.Value=Parser.Vector3((string)_in.Value);

            ActivateTrigger();
        }
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger( "Out" );
        }
    }
}
