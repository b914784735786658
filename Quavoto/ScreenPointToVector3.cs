[Obvobex.Vizio.Runtime.VisualLogicBlockAttribute("ScreenPointToVector3", "Physics", ParentName = "Raycast")]
[Obvobex.Vizio.Runtime.VisualLogicBlockDescriptionAttribute("This will cast a ray from point given to surfaces and return the Point")]
public class ScreenPointToVector3 : Obvobex.Vizio.Runtime.LogicBlock
{
	public Obvobex.Vizio.Runtime.Variable inCamera;

	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Input, typeof(UnityEngine.Vector3), Name = "Poisition")]
	public Obvobex.Vizio.Runtime.Variable inPosition;
	public Obvobex.Vizio.Runtime.Variable outCamera;
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Output, typeof(UnityEngine.RaycastHit), Name = "Hit")]
	public Obvobex.Vizio.Runtime.Variable Hit;
	[Obvobex.Vizio.Runtime.ParameterAttribute(Obvobex.Vizio.Runtime.VariableType.Output, typeof(UnityEngine.Vector3), Name = "Position")]
	public Obvobex.Vizio.Runtime.Variable Pos;

	[Obvobex.Vizio.Runtime.EntryTriggerAttribute("In")]
	public void In()
	{
		// The ray starts at the screen point given in Poisition. inCamera must hold a Camera for
		// the cast to succeed.
		UnityEngine.Ray myray = ((UnityEngine.Camera)inCamera.Value).ScreenPointToRay((UnityEngine.Vector3)inPosition.Value);
		UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();
		bool found = UnityEngine.Physics.Raycast (myray, out hit);

		// Hit and the camera are written before either trigger fires. On a miss Hit holds a
		// default RaycastHit with no collider.
		Hit.Value = hit;
		outCamera.Value = inCamera.Value;

		// Exit fires only on a hit, after Pos is set. Error fires without touching Pos, so Pos
		// keeps its previous value.
		if (found) {
			Pos.Value = hit.point;
			ActivateTrigger ("Exit");

		} else {
			ActivateTrigger ("Error");
		}
	}

	public override void OnInitializeDefaultData ()
	{
		RegisterOutputTrigger ("Exit");
		RegisterOutputTrigger ("Error");
	}
}
