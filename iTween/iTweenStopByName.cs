/*
 * Three visual logic blocks wrap iTween.StopByName, which stops tweens matched by a name string.
 * The call can be limited to one target GameObject, optionally including its children, or cover
 * the whole scene. Blocks with a target check it first; if it is null, they write an error message
 * and fire Error without calling iTween. Otherwise each block makes its call, clears the error
 * output and fires Out.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Stop and destroy all iTweens on a GameObject of a particular name including its children.
/// </summary>
[VisualLogicBlock("iTween.StopByName", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Stop and destroy all iTweens on a GameObject of a particular name including its children.")]
public class iTweenStopByName1 : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    [Parameter(VariableType.Input, typeof(string), Name = "name")]
    public Variable _name;
    /// <summary>
    /// This input is unboxed to bool, so leaving it empty throws after the target check.
    /// </summary>
    [Parameter(VariableType.Input, typeof(bool), Name = "includechildren")]
    public Variable includechildren;

    [Parameter(VariableType.Output, typeof(string), Name = "Error message")]
    public Variable error;

    [EntryTrigger("In")]
    public void In()
    {
        // A null, destroyed or non-GameObject target stops the block before any tween is touched.
        GameObject gameObject = target.Value as GameObject;
        if (gameObject == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        // The name, like the type in the Stop blocks, is cast with an explicit string cast, so
        // null passes through and a non-string value throws.
        iTween.StopByName((GameObject)target.Value, (string)_name.Value, (bool)includechildren.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}

/// <summary>
/// Stop and destroy all iTweens on a GameObject of a particular name.
/// </summary>
[VisualLogicBlock("iTween.StopByName", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Stop and destroy all iTweens on a GameObject of a particular name.")]
public class iTweenStopByName2 : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    [Parameter(VariableType.Input, typeof(string), Name = "name")]
    public Variable _name;

    [Parameter(VariableType.Output, typeof(string), Name = "Error message")]
    public Variable error;

    [EntryTrigger("In")]
    public void In()
    {
        GameObject gameObject = target.Value as GameObject;
        if (gameObject == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        // This is the same call without includechildren, so only the overload's default treatment
        // of children applies.
        iTween.StopByName((GameObject)target.Value, (string)_name.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}

/// <summary>
/// Stop and destroy all iTweens in current scene of a particular name.
/// </summary>
[VisualLogicBlock("iTween.StopByName", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Stop and destroy all iTweens in current scene of a particular name.")]
public class iTweenStopByName3 : LogicBlock
{
    [Parameter(VariableType.Input, typeof(string), Name = "name")]
    public Variable _name;

    [Parameter(VariableType.Output, typeof(string), Name = "Error message")]
    public Variable error;

    [EntryTrigger("In")]
    public void In()
    {
        // This block has no target, so the name alone picks which tweens in the scene stop.
        iTween.StopByName((string)_name.Value);

        // The error text is reset on every successful run, so it never keeps an old message after
        // this call.
        error.Value = "";
        ActivateTrigger("Out");
    }

    /// <summary>
    /// Error is registered here too, but In only ever fires Out.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
