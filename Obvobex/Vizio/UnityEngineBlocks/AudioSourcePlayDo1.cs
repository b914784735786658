/*
 * Starts playback on an AudioSource supplied to the block. A null or wrong-typed input writes an
 * error text and fires Error. Otherwise Play runs, the source is passed to the output and the
 * no-argument trigger fires.
 */
using System;
using Obvobex.Vizio.Runtime;
using EntryPointAttribute = Obvobex.Vizio.Runtime.EntryTriggerAttribute;
using UnityEngine;


namespace Obvobex.Vizio.UnityEngineBlocks
{
	
	[VisualLogicBlock("Play", @"UnityEngine/AudioSource", ParentName = "AudioSource Do")]
	public class AudioSourcePlayDo1: LogicBlock
	{
		
		[Parameter(VariableType.INPUT, typeof(AudioSource), Name = "AudioSource Instance")]
		public Variable AudioSourceIn;
	
		[Parameter(VariableType.OUTPUT, typeof(string), Name = "Error Message")]
		public Variable errorMessage;
	
		[Parameter(VariableType.OUTPUT, typeof(AudioSource), Name = "AudioSource")]
		public Variable result;
	
		
		public override void OnInitializeDefaultData ()
		{
RegisterOutputTrigger("Exit");
RegisterOutputTrigger("Error");
		}
	
		[EntryPoint]
		public void In ()
		{
			// Validation
			AudioSource _validatedAudioSource = AudioSourceIn.Value as AudioSource;
			
			// The as-cast above gives null both for an empty input and for an object of another
			// type, so both cases end here.
			if (_validatedAudioSource == null)
			{
				errorMessage.Value = "AudioSource Instance is NULL";
				ActivateTrigger("Error");
				return;
			}
			
			// Action
			_validatedAudioSource.Play() ;
			result.Value = _validatedAudioSource;
			
			ActivateTrigger();
		}

	}
}
