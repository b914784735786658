/*
 * When In fires, parses text shaped like "(x, y, z, w)" into a Quaternion through
 * Parser.Quaternion and fires the default trigger. Badly shaped text throws an exception before
 * any output is written.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlock( "Quaternion","Unify/Convertor", ParentName="String to" )]
    public class ParseQuaternion : LogicBlock
    {
        [Parameter( VariableType.Input, typeof(string), Name = "String" )]
        public Variable _in;

        [Parameter( VariableType.Output, typeof(Quaternion), Name="Quaternion" )]
        public Variable _out;

        [EntryTrigger]
        public void In()
        {
            _out.Value=Parser.Quaternion((string)_in.Value);

            ActivateTrigger();
        }
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger( "Out" );
        }
    }
}
