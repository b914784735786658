/*
 * Stores an integer in PlayerPrefs under a string key, then echoes the key and value to output
 * pins and fires the default output followed by the custom triggers.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("SetInt", "UnityEngine/PlayerPrefs", ParentName = "PlayerPrefs Do")]
    public class PlayerPrefsSetIntDo : Obvobex.Vizio.Runtime.LogicBlock
    {
        [Parameter(VariableType.In, typeof(string), Name = "key")]
        public Variable keyIn;
        [Parameter(VariableType.Out, typeof(string), Name = "key")]
        public Variable keyOut;
        [Parameter(VariableType.In, typeof(int), Name = "value")]
        public Variable valueIn;
        [Parameter(VariableType.Out, typeof(int), Name = "value")]
        public Variable valueOut;

        public PlayerPrefsSetIntDo()
        {
        }
        
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }

        [EntryTrigger]
        public void In()
        {
            // Writing a key that already exists replaces its stored value; the casts need a string
            // and a boxed int, so a boxed float or long throws InvalidCastException here before
            // any output is set.
            UnityEngine.PlayerPrefs.SetInt((string) keyIn.Value, (int) valueIn.Value);
            keyOut .Value =  (string) keyIn.Value;
            valueOut .Value =  (int) valueIn.Value;
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
