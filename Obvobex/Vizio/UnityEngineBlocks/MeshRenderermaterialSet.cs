/*
 * Sets the material of a MeshRenderer from a logic graph. In reads the renderer and material
 * inputs, assigns the material, passes the same renderer on, and continues the flow; with no
 * usable renderer it writes an error message and fires Error instead.
 */
using System;
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "material", "UnityEngine/MeshRenderer", ParentName = "[Inherited] MeshRenderer Set" )]
	public class MeshRenderermaterialSet : LogicBlock
	{
		[Parameter( VariableType.Input, typeof( UnityEngine.MeshRenderer ), Name = "MeshRenderer" )]
		public Variable MeshRendererIn;

		[Parameter( VariableType.Input, typeof( UnityEngine.Material ), Name = "material" )]
		public Variable materialIn;

		[Parameter( VariableType.Output, typeof( UnityEngine.MeshRenderer ), Name = "MeshRenderer" )]
		public Variable MeshRendererOut;

		[Parameter( VariableType.Output, typeof( string ), Name = "Error Message" )]
		public Variable errorMessage;

		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger( "Exit" );
			RegisterOutputTrigger( "Error" );
		}

		[EntryTrigger]
		public void In()
		{
			Boolean isSuccess = true;

			UnityEngine.MeshRenderer value = MeshRendererIn.Value as UnityEngine.MeshRenderer;
			// The as cast gives null for an empty or non-MeshRenderer value, and Unity's equality
			// also treats a destroyed renderer as null, so all of these take the Error path.
			isSuccess = ( value != null );
			if ( isSuccess == false )
			{
				errorMessage.Value = "MeshRenderer is NULL";
				ActivateTrigger( "Error" );
				return;
			}
            
			// Assigning material replaces the renderer's first material slot.
			value.material = (UnityEngine.Material)materialIn.Value;
			MeshRendererOut.Value = value;

			ActivateTrigger();
		}
	}
}
