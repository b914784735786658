/*
 * Reads a float from PlayerPrefs in a logic block: In looks up keyIn with defaultValueIn as the
 * fallback and writes the value to result. It then copies both inputs to their matching outputs so
 * later blocks can reuse them, and fires its triggers.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("GetFloat","UnityEngine/PlayerPrefs", ParentName="PlayerPrefs Do")]
    public class PlayerPrefsGetFloatDo : LogicBlock 
    {
        [Parameter(VariableType.In, typeof(string), Name="key")]
        public Variable keyIn;

        [Parameter(VariableType.Out, typeof(string), Name="key")]
        public Variable keyOut;

        [Parameter(VariableType.In, typeof(float), Name="defaultValue")]
        public Variable defaultValueIn;

        [Parameter(VariableType.Out, typeof(float), Name="defaultValue")]
        public Variable defaultValueOut;

        [Parameter(VariableType.Out, typeof(float), Name="result")]
        public Variable result;

        public PlayerPrefsGetFloatDo()
        {
        }        

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }        

        [EntryTrigger]
        public void In()
        {
            // PlayerPrefs returns defaultValueIn when the key is absent; the (float) unboxing
            // needs an exactly boxed float, so a boxed int such as 5 throws InvalidCastException
            // rather than converting.
            result.Value = UnityEngine.PlayerPrefs.GetFloat((string)keyIn.Value, (float)defaultValueIn.Value);
            keyOut.Value = keyIn.Value;
            defaultValueOut.Value = defaultValueIn.Value;

            ActivateTrigger();

            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
