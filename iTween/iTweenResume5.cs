/*
 * Exposes the parameterless iTween.Resume as a block: In calls it with no inputs or checks, then
 * fires Out.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.Resume", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescriptionAttribute(@"Resumes iTweens. iTween.Resume()   ")]
public class iTweenResume5 : LogicBlock
{
    

    [EntryTriggerAttribute("In")]   public void In()
    {
        		iTween.Resume();
		
		

        		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
