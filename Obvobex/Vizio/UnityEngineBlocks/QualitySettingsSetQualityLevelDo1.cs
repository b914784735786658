/*
 * Sets the active Unity quality level from a logic block: In applies indexIn through
 * QualitySettings.SetQualityLevel, copies the index to indexOut, then fires its triggers.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("SetQualityLevel","UnityEngine/QualitySettings", ParentName="QualitySettings Do")]
    public class QualitySettingsSetQualityLevelDo1 : LogicBlock 
    {
        [Parameter(VariableType.In, typeof(int), Name="index")]
        public Variable indexIn;

        [Parameter(VariableType.Out, typeof(int), Name="index")]
        public Variable indexOut;

        public QualitySettingsSetQualityLevelDo1()
        {
        }        

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }        

        [EntryTrigger]
        public void In()
        {
            // indexIn must hold a boxed int; the index picks a level by its position in the
            // project's Quality settings list, for example 0 for the first entry.
            UnityEngine.QualitySettings.SetQualityLevel((int)indexIn.Value);
            indexOut.Value = indexIn.Value;

            ActivateTrigger();

            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
