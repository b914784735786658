/*
 * When In fires, converts the String input to a float through Parser.Float, writes it to Float and
 * fires the default trigger. Text that float.Parse rejects throws an exception, so neither the
 * output nor the trigger happens.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlock( "Float","Unify/Convertor", ParentName="String to" )]
    public class ParseFloat : LogicBlock
    {
        [Parameter( VariableType.Input, typeof(string), Name = "String" )]
        public Variable _in;

        [Parameter( VariableType.Output, typeof(float), Name="Float" )]
        public Variable _out;

        [EntryTrigger]
        public void In()
        {
            _out.Value=Parser.Float((string)_in.Value);
            ActivateTrigger();
        }
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger( "Out" );
        }
    }
}
