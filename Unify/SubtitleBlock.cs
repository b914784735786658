/*
 * A logic block that hands its Text and Length inputs to SubtitlesManager.Subtitle and fires Done
 * straight away, without waiting for the subtitle to fade.
 */
namespace Unify {
	using Obvobex.Vizio.Runtime;

	using UnityEngine;


	[VisualLogicBlock("Subtitle", "Unify/Subtitle", HideInHierarchy = true)]
	public class SubtitleBlock : LogicBlock
	{
	
		[Parameter(VariableType.In, typeof(string), Name="Text")]
		public Variable text;

		/// <summary>
		/// Length becomes the manager's fadeTime, measured in seconds of accumulated frame time.
		/// </summary>
		[Parameter(VariableType.In, typeof(float), Name = "Length")]
		public Variable delay;


		[EntryTrigger]
		public void Send()
		{
			SubtitlesManager.Subtitle((string)text.Value, (float)delay.Value);
			ActivateTrigger();
		}

		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Done");
		}
	}
}
