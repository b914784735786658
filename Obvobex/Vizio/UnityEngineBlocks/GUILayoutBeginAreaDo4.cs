/*
 * Opens a GUILayout area at the given rect and style, runs the outgoing triggers inside it, then
 * closes it with EndArea. StackOff and StackOn bracket the whole sequence.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock("BeginArea", "UnityEngine/GUILayout", ParentName = "GUILayout Do")]
	public class GUILayoutBeginAreaDo4 : LogicBlock
	{
		#region Parameters
		[Parameter(VariableType.In, typeof(Rect), Name = "screenRect")]
		public Variable screenRectIn;
		[Parameter(VariableType.Out, typeof(Rect), Name = "screenRect")]
		public Variable screenRectOut;
		[Parameter(VariableType.In, typeof(GUIStyle), Name = "style")]
		public Variable styleIn;
		[Parameter(VariableType.Out, typeof(GUIStyle), Name = "style")]
		public Variable styleOut;
		#endregion Parameters

		#region Logic Triggers
		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger("Exit");
		}
		
		[EntryTrigger]
		public void In()
		{
			StackOff();
			GUILayout.BeginArea((Rect)screenRectIn.Value, (GUIStyle)styleIn.Value);
			screenRectOut.Value = screenRectIn.Value;
			styleOut.Value = styleIn.Value;
			// Both activations sit between BeginArea and EndArea. GUILayout controls drawn by
			// blocks they start synchronously are therefore placed within screenRect. If the
			// activations moved after EndArea, those controls would be laid out outside the area.
			ActivateTrigger();
			ActivateCustomTriggers();
			GUILayout.EndArea();
			StackOn();
		}
		
		public override bool GetUseCustomTriggers()
		{
			return true;
		}
		#endregion
	}
}
