/*
 * Draws a texture inside a screen rectangle with GUI.Label, then passes the rect and texture
 * through and fires the default and custom triggers. Like any Unity GUI call, it has to run during
 * OnGUI.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock("Label", "UnityEngine/GUI", ParentName = "GUI Do")]
	public class GUILabelDo1 : LogicBlock
	{
		#region Parameters
		[Parameter(VariableType.In, typeof(Rect), Name = "position")]
		public Variable positionIn;
		[Parameter(VariableType.Out, typeof(Rect), Name = "position")]
		public Variable positionOut;
		[Parameter(VariableType.In, typeof(Texture), Name = "image")]
		public Variable imageIn;
		[Parameter(VariableType.Out, typeof(Texture), Name = "image")]
		public Variable imageOut;
		#endregion Parameters

		#region Logic Triggers
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Exit");
		}
		
		[EntryTrigger]
		public void In()
		{
			// The Texture cast selects the image overload of GUI.Label, so the image input must
			// hold a Texture rather than a string.
			GUI.Label((Rect)positionIn.Value, (Texture)imageIn.Value);
			positionOut.Value = positionIn.Value;
			imageOut.Value = imageIn.Value;
			ActivateTrigger();
			ActivateCustomTriggers();
		}
		
		public override bool GetUseCustomTriggers()
		{
			return true;
		}
		#endregion
	}
}
