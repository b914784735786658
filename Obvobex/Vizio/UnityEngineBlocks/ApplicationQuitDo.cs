/*
 * Wraps Application.Quit as a graph block: entering In asks the application to quit, then fires
 * the default output and the custom triggers, which GetUseCustomTriggers turns on by returning
 * true.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Variable = Obvobex.Vizio.Runtime.Variable;


namespace Obvobex.Vizio.UnityEngineBlocks
{
    [VisualLogicBlock("Quit", "UnityEngine/Application", ParentName = "Application Do")]
    public class ApplicationQuitDo : Obvobex.Vizio.Runtime.LogicBlock
    {
        public ApplicationQuitDo()
        {
        }
        
        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger("Exit");
        }

        [EntryTrigger]
        public void In()
        {
            // Control returns from Quit, so the triggers below still fire in this same call.
            UnityEngine.Application.Quit();
            ActivateTrigger();
            ActivateCustomTriggers();
        }

        public override bool GetUseCustomTriggers()
        {
            return true;
        }
    }
}
