/*
 * Sets the clip of an AudioSource from the block inputs. A null or wrong-typed source writes an
 * error text and fires Error. Otherwise the clip is assigned and the source is forwarded before
 * the no-argument trigger fires.
 */
using System;
using Obvobex.Vizio.Runtime;
using EntryPointAttribute = Obvobex.Vizio.Runtime.EntryTriggerAttribute;
using UnityEngine;


namespace Obvobex.Vizio.UnityEngineBlocks
{
	
	[VisualLogicBlock("clip", @"UnityEngine/AudioSource", ParentName = "AudioSource Set")]
	public class AudioSourceclipSet: LogicBlock
	{
		
		[Parameter(VariableType.INPUT, typeof(AudioSource), Name = "AudioSource")]
		public Variable AudioSourceIn;
	
		[Parameter(VariableType.INPUT, typeof(AudioClip), Name = "clip")]
		public Variable clipIn;
	
		[Parameter(VariableType.OUTPUT, typeof(AudioSource), Name = "AudioSource")]
		public Variable AudioSourceOut;
	
		[Parameter(VariableType.OUTPUT, typeof(string), Name = "Error Message")]
		public Variable errorMessage;
	
		
		public override void OnInitializeDefaultData ()
		{
RegisterOutputTrigger("Exit");
RegisterOutputTrigger("Error");
		}
	
		[EntryPoint]
		public void In ()
		{
			// Validation
			bool _result = true;
			AudioSource _validatedAudioSource = AudioSourceIn.Value as AudioSource;
			bool _validatedAudioSourceValidationResult = _validatedAudioSource != null;
			
			// _result is always true, so the else-if branch below runs whenever the source is
			// non-null.
			if (!_validatedAudioSourceValidationResult)
			{
				errorMessage.Value = "AudioSource is NULL";
				ActivateTrigger("Error");
			}
			else if (_validatedAudioSourceValidationResult == _result)
			{
				// Action
				_validatedAudioSource.clip = (AudioClip) clipIn.Value;
				AudioSourceOut.Value = _validatedAudioSource;
				
				ActivateTrigger();
			}
			
			
		}

	}
}
