/// <summary>
/// Divides the screen's pixel width and height by the two input values, writes the results to
/// Xcorretta and Ycorretta, and then fires Out.
/// </summary>
[Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("Ridimens", "Quavoto Blocks", ParentName = "Ridimens")]
public class Ridimensionatore : Obvobex.Vizio.Runtime.LogicBlock
{
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Input, typeof(float), Name = "dimensioneX%")]
	public Obvobex.Vizio.Runtime.Variable dimensX;
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Input, typeof(float), Name = "dimensioneY%")]
	public Obvobex.Vizio.Runtime.Variable dimensY;
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Output, typeof(float), Name = "Xcorretta")]
	public Obvobex.Vizio.Runtime.Variable Xcorretta;
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Output, typeof(float), Name = "Ycorretta")]
	public Obvobex.Vizio.Runtime.Variable Ycorretta;

	[Obvobex.Vizio.Runtime.EntryTriggerAttribute("In")]
	public void In()
	{

			// With a 1920-pixel-wide screen and a dimensX of 4, Xcorretta is 480. The cast makes
			// this a float division, so a dimensX of 0 gives infinity rather than an exception.
			// The unboxing cast needs a boxed float; a boxed int would throw.
			Xcorretta.Value = UnityEngine.Screen.width / (float)this.dimensX.Value;
			Ycorretta.Value = UnityEngine.Screen.height / (float)this.dimensY.Value;
		this.ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		this.RegisterOutputTrigger("Out");
	}


}
