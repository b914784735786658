/*
 * Wraps iTween's per-call easing helpers, Vector2Update and Vector3Update, as blocks driven by
 * triggers. On the In trigger each block reads its current value, target value and speed inputs,
 * stores the eased result in Result, and then fires Out. Because Result is written before Out
 * fires, blocks downstream of Out read the new value.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;


[VisualLogicBlock("iTween.Vector2Update","iTween", ParentName="iTweenMisc")]
[VisualLogicBlockDescription("Returns a Vector2 that is eased between a current and target value by the supplied speed. FULL customization options.")]
public class iTweenVector2Update : LogicBlock
{
	#region Public fields
	[Parameter(VariableType.DataIn,typeof(Vector2),Name="currentValue")]
	public Variable currentValue;
	
	[Parameter(VariableType.DataIn,typeof(Vector2),Name="targetValue")]
	public Variable targetValue;

	[Parameter(VariableType.DataIn,typeof(float),Name="speed")]
	public Variable speed;
	
	[Parameter(VariableType.DataOut,typeof(Vector2),Name="Result")]
	public Variable Result;
	#endregion Public fields
	
	#region Public Methods
	[EntryTrigger("In")]
	public void In()
	{	
		// The unboxing casts require each input to hold exactly a Vector2 or a float. A null or
		// differently typed value throws here, before Result is set or Out fires.
		Result.Value = iTween.Vector2Update((Vector2)currentValue.Value, (Vector2)targetValue.Value, (float)speed.Value);
		
		base.ActivateTrigger("Out");
	}
	
	public override void OnInitializeDefaultData()
	{
		// Registers Out, the trigger that In fires after Result is written.
		base.RegisterOutputTrigger("Out");
	}	
	#endregion Public Methods
	
}

[VisualLogicBlock("iTween.Vector3Update","iTween", ParentName="iTweenMisc")]
[VisualLogicBlockDescription("Returns a Vector3 that is eased between a current and target value by the supplied speed. FULL customization options.")]
public class iTweenVector3Update : LogicBlock
{
	#region Public fields
	[Parameter(VariableType.DataIn,typeof(Vector3),Name="currentValue")]
	public Variable currentValue;
	
	[Parameter(VariableType.DataIn,typeof(Vector3),Name="targetValue")]
	public Variable targetValue;

	[Parameter(VariableType.DataIn,typeof(float),Name="speed")]
	public Variable speed;
	
	[Parameter(VariableType.DataOut,typeof(Vector3),Name="Result")]
	public Variable Result;
	#endregion Public fields
	
	#region Public Methods
	[EntryTrigger("In")]
	public void In()
	{	
		// The same casts apply with Vector3 inputs; a bad input throws before Result or Out is
		// touched.
		Result.Value = iTween.Vector3Update((Vector3)currentValue.Value, (Vector3)targetValue.Value, (float)speed.Value);
		
		base.ActivateTrigger("Out");
	}
	
	public override void OnInitializeDefaultData()
	{
		base.RegisterOutputTrigger("Out");
		base.RegisterOutputTrigger("Error");
	}	
	#endregion Public Methods
	
}
