/*
 * Two logic blocks that start iTween.FadeTo on a GameObject. One builds a Hashtable from every
 * extra variable on the block, and the other passes only alpha and time. A missing or
 * non-GameObject target sets the error text and fires Error, skipping the tween. Otherwise the
 * error text is reset to empty and Out fires.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Obvobex.Vizio.Runtime;

[VisualLogicBlock("iTween.FadeTo", "iTween", ParentName = "iTweenFade")]
[VisualLogicBlockDescription("Changes a GameObject`s alpha value over time.  If a Light, GUIText or GUITexture component is attached, it will become the target of the animation. Identical to using ColorTo and using the `a` parameter. FULL customization options.")]
public class iTweenFadeTo : LogicBlock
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
		// The table is built fresh on each In, so values are read at call time. An empty
		// _parametres, for example before Refresh has run, yields an empty table.
		Hashtable parameters = new Hashtable();
		foreach (Variable variable in _parametres)
		{
			parameters.Add(variable.Name, variable.Value);
		}
		iTween.FadeTo((GameObject)target.Value, parameters);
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

	/// <summary>
	/// Rebuilds the cache from the inherited variables list, skipping the two entries named error
	/// and target. Clearing first keeps repeated calls from adding duplicates, which would later
	/// make Hashtable.Add throw in In.
	/// </summary>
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

[VisualLogicBlock("iTween.FadeTo", "iTween", ParentName = "iTweenFade")]
[VisualLogicBlockDescription("Changes a GameObject`s alpha value over time.  If a Light, GUIText or GUITexture component is attached, it will become the target of the animation. Identical to using ColorTo and using the `a` parameter. MINIMUM customization options.")]
public class iTweenFadeTo2 : LogicBlock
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
		// alpha and time are unboxed as float, so each must hold exactly a boxed float. An int or
		// double value throws.
		iTween.FadeTo((GameObject)target.Value, (float)alpha.Value, (float)time.Value);
		error.Value = "";
		ActivateTrigger("Out");
	}

	public override void OnInitializeDefaultData()
	{
		RegisterOutputTrigger("Out");
		RegisterOutputTrigger("Error");
	}
}
