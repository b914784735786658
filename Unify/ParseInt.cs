/*
 * When In fires, converts the String input through Parser.Int, writes the integer to Int and fires
 * the default trigger. Text that int.Parse rejects throws an exception before any output is
 * written or the trigger fires.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlock( "Int","Unify/Convertor", ParentName="String to" )]
    public class ParseInt : LogicBlock
    {
        [Parameter( VariableType.Input, typeof(string), Name = "String" )]
        public Variable _in;

        [Parameter( VariableType.Output, typeof(int), Name="Int" )]
        public Variable _out;

        [EntryTrigger]
        public void In()
        {
            _out.Value=Parser.Int((string)_in.Value);
            ActivateTrigger();
        }
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger( "Out" );
        }
    }
}
