/*
 * Passes an entry trigger on to five output triggers only the first time it arrives. Every later
 * arrival is ignored for the life of the block instance, so the actions in a looping chain run
 * once.
 */
namespace LanmeRel
{
[Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("Do Once", "Smart Tools\\Others", ParentName = "(Trigger)")]
[Obvobex.Vizio.Runtime.VisualLogicBlockDescriptionAttribute("Trigger Hub to activate additional actions once into a looping chain.")]
public class FireTriggerOnce : Obvobex.Vizio.Runtime.LogicBlock
{
		[Obvobex.Vizio.Runtime.EntryTriggerAttribute]
		public void In()
		{
			if(firedTrigger == false)
			{
				// The flag is set before any output fires, so a loop that comes back into In
				// through one of the outputs finds it already true and stops.
				firedTrigger = true;

				ActivateTrigger("Out I");
				ActivateTrigger("Out II");
				ActivateTrigger("Out III");
				ActivateTrigger("Out IV");
				ActivateTrigger("Out V");
			}
		}
	
		bool firedTrigger;
		
		public override void OnInitializeDefaultData ()
		{
			RegisterOutputTrigger("Out I"); RegisterOutputTrigger("Out II"); RegisterOutputTrigger("Out III"); RegisterOutputTrigger("Out IV"); RegisterOutputTrigger("Out V");
		}
      	
}
}
