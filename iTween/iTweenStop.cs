/*
 * Six visual logic blocks wrap overloads of iTween.Stop, each taking a different mix of target,
 * type and includechildren inputs, and each fires Out after its call. Blocks with a target input
 * check it first; if it is null, they write a message to the error output and fire Error without
 * calling iTween. The type-only block and the no-argument block have no target to check and
 * register only Out. They reach it whenever the call returns.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

/// <summary>
/// Stop iTweens of a particular type in the scene. iTween.Stop(string type)
/// </summary>
[VisualLogicBlock("iTween.Stop", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Stop iTweens. iTween.Stop(GameObject target)")]
public class iTweenStop6 : LogicBlock
{
    /// <summary>
    /// The only input. Its value goes to iTween without a null check.
    /// </summary>
    [Parameter(VariableType.Input, typeof(string), Name = "type")]
    public Variable _type;

    [EntryTrigger("In")]
    public void In()
    {
        // A string cast lets a null value through to iTween, but a value of another type throws,
        // and Out is then not fired.
        iTween.Stop((string)_type.Value);

        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        // Only Out is registered, because this block has no error path.
        RegisterOutputTrigger("Out");
    }
}

/// <summary>
/// Stops iTweens. iTween.Stop(GameObject target) 
/// </summary>
[VisualLogicBlock("iTween.Stop", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Stops iTweens. iTween.Stop(GameObject target)")]
public class iTweenStop : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;

    [Parameter(VariableType.Output, typeof(string), Name = "Error message")]
    public Variable error;

    [EntryTrigger("In")]
    public void In()
    {
        // The as cast maps an empty input, a destroyed object or a non-GameObject to null, which
        // leads to Error.
        GameObject gameObject = target.Value as GameObject;
        if (gameObject == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }

        iTween.Stop((GameObject)target.Value);
        // The error text is cleared only on success, so a message from an earlier failed run stays
        // visible until this point.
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
/// Stop all iTweens in a GameObject. iTween.Stop(GameObject target, bool includechildren) 
/// </summary>
[VisualLogicBlock("iTween.Stop", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Stop iTweens. iTween.Stop(GameObject target, bool includechildren) ")]
public class iTweenStop2 : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    [Parameter(VariableType.Input, typeof(bool), Name = "includechildren")]
    public Variable includechildren;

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

        // includechildren is unboxed here, so an empty or non-bool value throws after the target
        // check has passed.
        iTween.Stop((GameObject)target.Value, (bool)includechildren.Value);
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
/// Stop and destroy all iTweens on a GameObject of a particular type. iTween.Stop(GameObject target, string type)  
/// </summary>
[VisualLogicBlock("iTween.Stop", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Stop iTweens. iTween.Stop(GameObject target, string type)  ")]
public class iTweenStop3 : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    /// <summary>
    /// Sent as the type argument. An empty value arrives as null.
    /// </summary>
    [Parameter(VariableType.Input, typeof(string), Name = "type")]
    public Variable _type;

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

        // A null type string is passed on unchecked, and what happens then depends on iTween.
        iTween.Stop((GameObject)target.Value, (string)_type.Value);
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
/// Stop and destroy all iTweens on a GameObject of a particular type. iTween.Stop(GameObject target, string type, bool includechildren)   
/// </summary>
[VisualLogicBlock("iTween.Stop", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Stop iTweens. iTween.Stop(GameObject target, string type, bool includechildren)   ")]
public class iTweenStop4 : LogicBlock
{
    [Parameter(VariableType.Input, typeof(GameObject), Name = "target")]
    public Variable target;
    [Parameter(VariableType.Input, typeof(string), Name = "type")]
    public Variable _type;
    [Parameter(VariableType.Input, typeof(bool), Name = "includechildren")]
    public Variable includechildren;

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

        // The argument order follows the overload: target, then type, then includechildren.
        iTween.Stop((GameObject)target.Value, (string)_type.Value, (bool)includechildren.Value);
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
/// Stop and destroy iTweens in the scene. iTween.Stop()   
/// </summary>
[VisualLogicBlock("iTween.Stop", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Stop iTweens. iTween.Stop()   ")]
public class iTweenStop5 : LogicBlock
{
    [EntryTrigger("In")]
    public void In()
    {
        // There are no inputs, so nothing is validated before the call.
        iTween.Stop();
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        // Only Out exists, since no input can be missing.
        RegisterOutputTrigger("Out");
    }
}
