/*
 * Builds a Rect from left, top, width and height inputs, copies each input to its matching output,
 * and continues the flow. If building fails, it writes an error message and fires Error instead.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Obvobex.Vizio.UnityEngineBlocks
{
	[VisualLogicBlock( "Instance", "UnityEngine/Rect", ParentName = "Rect Create" )]
	public class RectConstructor : LogicBlock
	{
		[Parameter(VariableType.Input, typeof(float), Name = "left")]
		public Variable leftIn;

		[Parameter(VariableType.Output, typeof(float), Name = "left")]
		public Variable leftOut;

		[Parameter(VariableType.Input, typeof(float), Name = "top")]
		public Variable topIn;

		[Parameter(VariableType.Output, typeof(float), Name = "top")]
		public Variable topOut;

		[Parameter(VariableType.Input, typeof(float), Name = "width")]
		public Variable widthIn;

		[Parameter(VariableType.Output, typeof(float), Name = "width")]
		public Variable widthOut;

		[Parameter(VariableType.Input, typeof(float), Name = "height")]
		public Variable heightIn;

		[Parameter(VariableType.Output, typeof(float), Name = "height")]
		public Variable heightOut;


		[Parameter(VariableType.Output, typeof(UnityEngine.Rect), Name = "result")]
		public Variable result;

		[Parameter(VariableType.Output, typeof(string), Name = "Error Message")]
		public Variable errorMessage;

		public override void OnInitializeDefaultData()
		{
			RegisterOutputTrigger( "Exit" );
			RegisterOutputTrigger( "Error" );
		}

		[EntryTrigger]
		public void In()
		{

			try {

				// Each (float) cast unboxes and needs a boxed float: an int or double throws, and
				// the catch sends the flow to Error before any output is written. Example: 10, 20,
				// 100, 50 gives a Rect at x 10, y 20 whose xMax is 110 and yMax is 70.
				result.Value = new UnityEngine.Rect((float)leftIn.Value,(float)topIn.Value,
                                                  (float)widthIn.Value,(float)heightIn.Value);
				// The pass-through outputs are set only after the Rect succeeds, so on failure
				// they keep their old values.
				leftOut.Value = leftIn.Value;
				topOut.Value = topIn.Value;
				widthOut.Value = widthIn.Value;
				heightOut.Value = heightIn.Value;
                ActivateTrigger();
			} catch {
				errorMessage.Value = "Object creation error!";
				ActivateTrigger( "Error" );
			}
		}
	}
}
