/*
 * A logic block that plays or stops one clip on an Animation component. Play and Stop both go
 * through PlayOrStop. The clip name is taken from the Clip object when one is set, and otherwise
 * from the string input. A null Animation sets Error and fires output trigger 1 instead of the
 * default trigger.
 */
namespace Unify {
	using System;

	using Obvobex.Vizio.Runtime;

	using UnityEngine;


	[VisualLogicBlock("Matinee", "Unify/Animation", HideInHierarchy = true)]
	public class matinee : LogicBlock
	{
	
		[Parameter(VariableType.In, typeof(Animation), Name="Animation")]
		public Variable animation;

		[Parameter(VariableType.In, typeof(AnimationClip), Name = "Clip")]
		public Variable clip;

		[Parameter(VariableType.In, typeof(string), Name = "Clip")]
		public Variable clipname;
		
		[Parameter(VariableType.Out, typeof(string), Name = "Error")]
		public Variable error;

		[EntryTrigger("Play")]
		public void Play()
		{
			PlayOrStop(0);
		}

		[EntryTrigger("Stop")]
		public void stop()
		{
			// Passing 2 leads to a stop, because PlayOrStop treats every mode other than 0 as
			// stop.
			PlayOrStop(2);
		}

		/// <summary>
		/// mode 0 plays the clip and any other value stops it.
		/// </summary>
		private void PlayOrStop(int mode)
		{
			Animation _animation = (Animation)animation.Value;

			if (_animation == null)
			{
				error.Value = "Animation is null";
				ActivateTrigger(1);
				return;
			}
			
			AnimationClip _clip = (AnimationClip)clip.Value;
			
			// A clip object takes priority over the string name, which is read only when no clip
			// is assigned.
			String _clipName = (_clip == null) ? (string)clipname.Value : _clip.name;

			if (mode==0)
			{
				_animation.Play(_clipName);
			}
			else
			{
				_animation.Stop(_clipName);
			}
			
			ActivateTrigger();
		}

		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Done");
			RegisterOutputTrigger("Error");
		}
	}
}
