/*
 * Two logic blocks that start iTween.FadeFrom on a GameObject. One forwards any number of extra
 * variables as a Hashtable, and the other takes just alpha and time. Both check the target first:
 * if it is not a GameObject, they write a message to the error variable and fire Error instead of
 * Out. On success they reset the error to an empty string before firing Out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Obvobex.Vizio.Runtime;

[VisualLogicBlock("iTween.FadeFrom", "iTween", ParentName = "iTweenFade")]
[VisualLogicBlockDescription("Changes a GameObject`s alpha value instantly then returns it to the provided alpha over time.  If a Light, GUIText or GUITexture component is attached, it will become the target of the animation. Identical to using ColorFrom and using the `a` parameter. FULL customization options.")]
public class iTweenFadeFrom : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(GameObject), Name = "target")]
	public Variable target;
	[Parameter(VariableType.Out, typeof(string), Name = "Error message")]
	public Variable error;

	List<Variable> _parametres = new List<Variable>();

	[EntryTrigger("In")]
	public void In()
	{
		GameObject targetObject = target.Value as GameObject;
		if (targetObject == null)
		{
			error.Value = "target is null";
			ActivateTrigger("Error");
			return;
		}
		Hashtable parameters = new Hashtable();
		foreach (Variable variable in _parametres)
		{
			// Hashtable.Add throws if two variables share a Name. For example, variables alpha =
			// 0.5f and time = 2f give the table {alpha: 0.5, time: 2}.
			parameters.Add(variable.Name, variable.Value);
		}
		iTween.FadeFrom((GameObject)target.Value, parameters);
		error.Value = "";
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
		RegisterOutputTrigger("Error");
	}

	public override void Awake()
	{
		Refresh();
	}

	public void Refresh()
	{
		_parametres.Clear();
		foreach (Variable variable in variables)
		{
			if (variable.Name != "error" && variable.Name != "target")
			{
				_parametres.Add(variable);
			}
		}
	}
}

[VisualLogicBlock("iTween.FadeFrom", "iTween", ParentName = "iTweenFade")]
[VisualLogicBlockDescription("Changes a GameObject`s alpha value instantly then returns it to the provided alpha over time.  If a Light, GUIText or GUITexture component is attached, it will become the target of the animation. Identical to using ColorFrom and using the `a` parameter. MINIMUM customization options.")]
public class iTweenFadeFrom2 : LogicBlock
{
	[Parameter(VariableType.Dynamic, typeof(GameObject), Name = "target")]
	public Variable target;
	[Parameter(VariableType.Dynamic, typeof(float), Name = "alpha")]
	public Variable alpha;
	[Parameter(VariableType.Dynamic, typeof(float), Name = "time")]
	public Variable time;
	[Parameter(VariableType.Out, typeof(string), Name = "Error message")]
	public Variable error;

	[EntryTrigger("In")]
	public void In()
	{
		GameObject targetObject = target.Value as GameObject;
		if (targetObject == null)
		{
			error.Value = "target is null";
			ActivateTrigger("Error");
			return;
		}
		// These are unboxing casts, so alpha and time must hold boxed floats. An int 1 or a double
		// 1.0 throws InvalidCastException here.
		iTween.FadeFrom((GameObject)target.Value, (float)alpha.Value, (float)time.Value);
		error.Value = "";
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
		RegisterOutputTrigger("Error");
	}
}
