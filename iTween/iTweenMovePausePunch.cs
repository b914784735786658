/*
 * Wraps single iTween calls as visual logic blocks, each entered through its In trigger. In reads
 * the target input and, if it is missing, writes a message and fires Error; otherwise it calls
 * iTween, clears the error output and fires Out. The short-form blocks unbox typed inputs straight
 * into fixed iTween overloads. The long-form blocks pass every other variable to iTween as a
 * Hashtable of named arguments, using a list that Awake fills through Refresh, so In sees only the
 * variables present at the last Refresh. OnInitializeDefaultData registers the trigger names that
 * In fires.
 */
using System.Collections;
using System.Collections.Generic;
using Obvobex.Vizio.Runtime;
using UnityEngine;

/// <summary>
/// Short-form MoveFrom block: target, position and time map one to one onto the three-argument
/// iTween.MoveFrom overload, with no further options.
/// </summary>
[VisualLogicBlock("iTween.MoveFrom", "iTween", ParentName = "iTweenMove")]
[VisualLogicBlockDescription("Instantly changes a GameObject`s position to a supplied destination then returns it to it`s starting position over time. MINIMUM customization options.")]
public class iTweenMoveFrom2 : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.IN, typeof(Vector3), Name="position")] public Variable position;
    [Parameter(VariableType.IN, typeof(float), Name="time")] public Variable time;
    /// <summary>
    /// Set to a message when the target check fails and reset to an empty string after a successful
    /// call, so it reflects the outcome of the latest In that got that far.
    /// </summary>
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;

    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        // "as" yields null both when nothing is assigned and when the input holds something other
        // than a GameObject, so both cases take the Error path.
        GameObject tar = target.Value as GameObject;
        // UnityEngine.Object overloads ==, so a GameObject that has already been destroyed also
        // compares equal to null here and is reported as "target is null".
        if (tar == null)
        {
            error.Value = "target is null";
            // Returning right after Error keeps iTween from being called and Out from firing for a
            // missing target.
            ActivateTrigger("Error");
            return;
        }
        // The casts unbox, so position must hold a Vector3 and time a float; a boxed int 2 in
        // time, or a null in either, throws here before error is cleared or Out fires.
        iTween.MoveFrom(tar, (Vector3)position.Value, (float)time.Value);
        // Cleared only after the tween call returns, so a message from an earlier failed In stays
        // visible until a later In succeeds.
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    /// <summary>
    /// In fires exactly these two names, so renaming a trigger here means renaming the matching
    /// ActivateTrigger string in In as well.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}


/// <summary>
/// Long-form MoveTo block: only target and error are declared as fields, and every other variable
/// on the block is forwarded to iTween as a named argument.
/// </summary>
[VisualLogicBlock("iTween.MoveTo", "iTween", ParentName = "iTweenMove")]
[VisualLogicBlockDescription("Changes a GameObject`s position over time to a supplied destination. FULL customization options.")]
public class iTweenMoveTo : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // Built fresh on each In, so it holds the values current at trigger time. Example:
        // variables named position and time holding a Vector3 and 2f give a two-entry table keyed
        // "position" and "time".
        Hashtable h = new Hashtable();
        foreach (var item in _parametres)
        {
            // Hashtable.Add throws ArgumentException on a key already present, so two parameter
            // variables with the same Name stop In before iTween is called or Out fires.
            h.Add(item.Name,item.Value);
        }
        // Keys and values go to iTween unchecked; whether a name is a known iTween argument and
        // its value has a fitting type is left to iTween.
        iTween.MoveTo(tar, h);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
    /// <summary>
    /// Cached argument variables, filled by Refresh. In reads this list without filtering again, so
    /// variables added or removed after Awake are missed until Refresh is called again.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();
    /// <summary>
    /// Fills the cache once at startup so In has arguments to forward without any explicit Refresh
    /// call.
    /// </summary>
    public override void Awake()
    {
        Refresh();
    }
    public void Refresh()
    {
        // Clearing first keeps repeated Refresh calls from appending the same variables twice,
        // which would make Hashtable.Add throw on duplicate names in In.
        _parametres.Clear();
        foreach (var item in variables)
        {
            // Skips variables named "error" and "target" so they are not sent to iTween as tween
            // arguments. Example: variables target, position, time and error leave position and
            // time in the list.
            if (item.Name != "error" && item.Name != "target")
                _parametres.Add(item);
        }
    }
}


/// <summary>
/// Short-form MoveTo block: the same guard and trigger flow as the MoveFrom block, calling the
/// three-argument MoveTo overload.
/// </summary>
[VisualLogicBlock("iTween.MoveTo", "iTween", ParentName = "iTweenMove")]
[VisualLogicBlockDescription("Changes a GameObject`s position over time to a supplied destination. MINIMUM customization options.")]
public class iTweenMoveTo2 : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.IN, typeof(Vector3), Name="position")] public Variable position;
    [Parameter(VariableType.IN, typeof(float), Name="time")] public Variable time;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // Same unboxing rule as MoveFrom: position must be a Vector3 and time a float, or the call
        // throws before Out fires.
        iTween.MoveTo(tar, (Vector3)position.Value, (float)time.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}


/// <summary>
/// Long-form MoveUpdate block. Its In and Refresh match the long-form MoveTo block except for the
/// iTween method called, so changes to argument handling must be repeated in each long-form block.
/// </summary>
[VisualLogicBlock("iTween.MoveUpdate", "iTween", ParentName = "iTweenMove")]
[VisualLogicBlockDescription("Similar to MoveTo but incredibly less expensive for usage inside the Update function or similar looping situations involving a `live` set of changing values. Does not utilize an EaseType.  FULL customization options.")]
public class iTweenMoveUpdate : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // A new Hashtable is allocated on every In; when this block is triggered every frame, each
        // pass builds one and reads the variables' current values.
        Hashtable h = new Hashtable();
        foreach (var item in _parametres)
        {
            h.Add(item.Name,item.Value);
        }
        // The table goes to the hashtable overload of MoveUpdate, which reads its named arguments
        // just as MoveTo does.
        iTween.MoveUpdate(tar, h);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
    /// <summary>
    /// Same cache as in the long-form MoveTo block, filled by Awake and updated only through
    /// Refresh.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();
    public override void Awake()
    {
        Refresh();
    }
    public void Refresh()
    {
        _parametres.Clear();
        foreach (var item in variables)
        {
            // The same name filter as the other long-form blocks, keeping target and error out of
            // the forwarded arguments.
            if (item.Name != "error" && item.Name != "target")
                _parametres.Add(item);
        }
    }
}


/// <summary>
/// Short-form MoveUpdate block: passes position and time to the three-argument overload on each In,
/// with the same guard and triggers.
/// </summary>
[VisualLogicBlock("iTween.MoveUpdate", "iTween", ParentName = "iTweenMove")]
[VisualLogicBlockDescription("Similar to MoveTo but incredibly less expensive for usage inside the Update function or similar looping situations involving a `live` set of changing values. Does not utilize an EaseType.  MINIMUM customization options.")]
public class iTweenMoveUpdate2 : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.IN, typeof(Vector3), Name="position")] public Variable position;
    [Parameter(VariableType.IN, typeof(float), Name="time")] public Variable time;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // position must unbox as a Vector3 and time as a float; a wrong or null value throws
        // before Out fires.
        iTween.MoveUpdate(tar, (Vector3)position.Value, (float)time.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}


/// <summary>
/// Pause block taking only a target, calling the one-argument iTween.Pause overload.
/// </summary>
[VisualLogicBlock("iTween.Pause", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Pauses iTweens. iTween.Pause(GameObject target)")]
public class iTweenPause : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // Only reached with a non-null target, so the overload always receives a live GameObject.
        iTween.Pause(tar);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}


/// <summary>
/// Pause block with an extra includechildren flag passed to the two-argument overload.
/// </summary>
[VisualLogicBlockDescription("Pauses iTweens. iTween.Pause(GameObject target, bool includechildren) ")]
[VisualLogicBlock("iTween.Pause", "iTween", ParentName = "iTweenMisc")]
public class iTweenPause2 : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.IN, typeof(bool), Name="includechildren")] public Variable includechildren;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // The (bool) cast unboxes, so includechildren must hold a bool; a null value throws here
        // instead of counting as false.
        iTween.Pause(tar, (bool)includechildren.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}


/// <summary>
/// Pause block that adds a type string for the two-argument overload taking a string.
/// </summary>
[VisualLogicBlock("iTween.Pause", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescription("Pauses iTweens. iTween.Pause(GameObject target, string type)  ")]
public class iTweenPause3 : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.IN, typeof(string), Name="type")] public Variable _type;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // A string cast of null yields null instead of throwing, so an unset type reaches iTween
        // as null; a non-string value does throw here.
        iTween.Pause(tar, (string)_type.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}


/// <summary>
/// Pause block combining type and includechildren for the three-argument overload.
/// </summary>
[VisualLogicBlockDescription("Pauses iTweens. iTween.Pause(GameObject target, string type, bool includechildren)   ")]
[VisualLogicBlock("iTween.Pause", "iTween", ParentName = "iTweenMisc")]
public class iTweenPause4 : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.IN, typeof(string), Name="type")] public Variable _type;
    [Parameter(VariableType.IN, typeof(bool), Name="includechildren")] public Variable includechildren;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // Combines the two rules above: type may be null, but includechildren must unbox as a bool
        // or the call throws before Out.
        iTween.Pause(tar, (string)_type.Value, (bool)includechildren.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}


/// <summary>
/// Block with no inputs, no target check and no error output; In calls the argument-less
/// iTween.Pause and then fires Out.
/// </summary>
[VisualLogicBlockDescription("Pauses iTweens. iTween.Pause()   ")]
[VisualLogicBlock("iTween.Pause", "iTween", ParentName = "iTweenMisc")]
public class iTweenPause5 : LogicBlock
{
    #region Properties

    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        iTween.Pause();
        ActivateTrigger("Out");
    }
    #endregion
    /// <summary>
    /// Only Out is registered, since In has no path that fires Error.
    /// </summary>
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }

}


/// <summary>
/// Long-form PunchPosition block; builds its argument table from the filtered variable list just
/// like the long-form move blocks.
/// </summary>
[VisualLogicBlock("iTween.PunchPosition", "iTween", ParentName = "iTweenPunch")]
[VisualLogicBlockDescription("Applies a jolt of force to a GameObject`s position and wobbles it back to its initial position. FULL customization options.")]
public class iTweenPunchPosition : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        Hashtable h = new Hashtable();
        foreach (var item in _parametres)
        {
            h.Add(item.Name,item.Value);
        }
        // The table goes to the hashtable overload, so punch options such as amount and time come
        // from variables with those names.
        iTween.PunchPosition(tar, h);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
    /// <summary>
    /// Filled by Awake through Refresh; In uses whatever the list held after the last Refresh.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();
    public override void Awake()
    {
        Refresh();
    }
    public void Refresh()
    {
        _parametres.Clear();
        foreach (var item in variables)
        {
            if (item.Name != "error" && item.Name != "target")
                _parametres.Add(item);
        }
    }
}


/// <summary>
/// Short-form PunchPosition block taking an amount vector and a time for the three-argument
/// overload.
/// </summary>
[VisualLogicBlockDescription("Applies a jolt of force to a GameObject`s position and wobbles it back to its initial position. MINIMUM customization options.")]
[VisualLogicBlock("iTween.PunchPosition", "iTween", ParentName = "iTweenPunch")]
public class iTweenPunchPosition2 : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.IN, typeof(Vector3), Name="amount")] public Variable amount;
    [Parameter(VariableType.IN, typeof(float), Name="time")] public Variable time;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // amount must unbox as a Vector3 and time as a float, or the call throws before Out fires.
        iTween.PunchPosition(tar, (Vector3)amount.Value, (float)time.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}


/// <summary>
/// Long-form PunchRotation block, identical in flow to the long-form PunchPosition block apart from
/// the iTween method called.
/// </summary>
[VisualLogicBlock("iTween.PunchRotation", "iTween", ParentName = "iTweenPunch")]
[VisualLogicBlockDescription("Applies a jolt of force to a GameObject`s rotation and wobbles it back to its initial rotation. NOTE: Due to the way iTween utilizes the Transform.Rotate method, PunchRotation works best with single axis usage rather than punching with a Vector3. FULL customization options.")]
public class iTweenPunchRotation : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // Rebuilt on each In from the cached list, so values changed since the last In are picked
        // up.
        Hashtable h = new Hashtable();
        foreach (var item in _parametres)
        {
            h.Add(item.Name,item.Value);
        }
        iTween.PunchRotation(tar, h);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
    /// <summary>
    /// Same cached argument list as the other long-form blocks, refreshed only by Awake or an
    /// explicit Refresh call.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();
    public override void Awake()
    {
        Refresh();
    }
    public void Refresh()
    {
        _parametres.Clear();
        foreach (var item in variables)
        {
            if (item.Name != "error" && item.Name != "target")
                _parametres.Add(item);
        }
    }
}


/// <summary>
/// Short-form PunchRotation block: target, amount and time passed straight to the three-argument
/// overload.
/// </summary>
[VisualLogicBlockDescription("Applies a jolt of force to a GameObject`s rotation and wobbles it back to its initial rotation. NOTE: Due to the way iTween utilizes the Transform.Rotate method, PunchRotation works best with single axis usage rather than punching with a Vector3. MINIMUM customization options.")]
[VisualLogicBlock("iTween.PunchRotation", "iTween", ParentName = "iTweenPunch")]
public class iTweenPunchRotation2 : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.IN, typeof(Vector3), Name="amount")] public Variable amount;
    [Parameter(VariableType.IN, typeof(float), Name="time")] public Variable time;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // Same unboxing rule: amount must be a Vector3 and time a float.
        iTween.PunchRotation(tar, (Vector3)amount.Value, (float)time.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}


/// <summary>
/// Long-form PunchScale block, following the same table-building flow as the other long-form punch
/// blocks.
/// </summary>
[VisualLogicBlock("iTween.PunchScale", "iTween", ParentName = "iTweenPunch")]
[VisualLogicBlockDescription("Applies a jolt of force to a GameObject`s scale and wobbles it back to its initial scale. FULL customization options.")]
public class iTweenPunchScale : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        Hashtable h = new Hashtable();
        foreach (var item in _parametres)
        {
            h.Add(item.Name,item.Value);
        }
        // Forwards the named arguments to the hashtable overload of PunchScale.
        iTween.PunchScale(tar, h);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
    /// <summary>
    /// Cached argument variables for this block, built by Refresh from every variable except target
    /// and error.
    /// </summary>
    List<Variable> _parametres = new List<Variable>();
    public override void Awake()
    {
        Refresh();
    }
    public void Refresh()
    {
        _parametres.Clear();
        foreach (var item in variables)
        {
            if (item.Name != "error" && item.Name != "target")
                _parametres.Add(item);
        }
    }
}


/// <summary>
/// Short-form PunchScale block: target, amount and time for the three-argument overload.
/// </summary>
[VisualLogicBlock("iTween.PunchScale", "iTween", ParentName = "iTweenPunch")]
[VisualLogicBlockDescription("Applies a jolt of force to a GameObject`s scale and wobbles it back to its initial scale. MINIMUM customization options.")]
public class iTweenPunchScale2 : LogicBlock
{
    #region Properties

    [Parameter(VariableType.IN, typeof(GameObject), Name="target")] public Variable target;
    [Parameter(VariableType.IN, typeof(Vector3), Name="amount")] public Variable amount;
    [Parameter(VariableType.IN, typeof(float), Name="time")] public Variable time;
    [Parameter(VariableType.OUT, typeof(string), Name="Error message")] public Variable error;
    #endregion

    #region Public Methods

    [EntryTrigger("In")]
    public void In()
    {
        GameObject tar = target.Value as GameObject;
        if (tar == null)
        {
            error.Value = "target is null";
            ActivateTrigger("Error");
            return;
        }
        // amount must unbox as a Vector3 and time as a float; otherwise the call throws and Out is
        // not fired.
        iTween.PunchScale(tar, (Vector3)amount.Value, (float)time.Value);
        error.Value = "";
        ActivateTrigger("Out");
    }
    #endregion
    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }

}
