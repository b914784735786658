/*
 * Exposes single iTween enumeration members as visual logic blocks: five ease types, three loop
 * types and four named material colour properties. Each block has one dynamic output Variable.
 * Reading that output calls the handler named in ParameterEvents, which writes a fixed enum member
 * into the event arguments. Blocks are grouped by their ParentName string. No state is shared and
 * no call order is needed.
 */
using System;
using Obvobex.Vizio.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The first argument is the block's display label and matches the enum member it returns. The
/// ParentName groups it with the other ease-type constants under "iTweenEaseType".
/// </summary>
[VisualLogicBlock("easeOutBack", "iTween", ParentName = "iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass26 : LogicBlock
{
    /// <summary>
    /// The typeof argument declares the output as iTween.EaseType, so a value of that type is what
    /// the output carries. The OnGetValueDelegate string names the handler below by name, so the
    /// string must keep matching if the method is renamed.
    /// </summary>
    [Parameter(VariableType.Dynamic, typeof (iTween.EaseType), Name = "easeOutBack")]
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    public Variable Out;

    /// <summary>
    /// The handler is invoked through the attribute rather than called directly, so it takes no
    /// inputs. It answers every read with the same constant by setting args.variableValue.
    /// </summary>
    public void Out_onGetValue(VariableEventArgs args)
    {
        // The enum member is assigned to variableValue, so readers of Out get
        // iTween.EaseType.easeOutBack each time.
        args.variableValue = iTween.EaseType.easeOutBack;
    }
}

[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
[VisualLogicBlock("easeInOutBack", "iTween", ParentName = "iTweenEaseType")]
public class iTweenEaseTypeClass27 : LogicBlock
{
    /// <summary>
    /// C# applies attributes regardless of their order, so listing ParameterEvents before Parameter
    /// here has the same effect as the reverse order in the previous block.
    /// </summary>
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    [Parameter(VariableType.Dynamic, typeof (iTween.EaseType), Name = "easeInOutBack")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        // Same pattern as the easeOutBack block; only the returned member differs.
        args.variableValue = iTween.EaseType.easeInOutBack;
    }
}

[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
[VisualLogicBlock("easeInElastic", "iTween", ParentName = "iTweenEaseType")]
public class iTweenEaseTypeClass28 : LogicBlock
{
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    [Parameter(VariableType.Dynamic, typeof (iTween.EaseType), Name = "easeInElastic")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        // The Elastic ease variants in this and the next two blocks follow the same fixed-value
        // pattern.
        args.variableValue = iTween.EaseType.easeInElastic;
    }
}

[VisualLogicBlock("easeOutElastic", "iTween", ParentName = "iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass29 : LogicBlock
{
    [Parameter(VariableType.Dynamic, typeof (iTween.EaseType), Name = "easeOutElastic")]
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        args.variableValue = iTween.EaseType.easeOutElastic;
    }
}

[VisualLogicBlock("easeInOutElastic", "iTween", ParentName = "iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass30 : LogicBlock
{
    [Parameter(VariableType.Dynamic, typeof (iTween.EaseType), Name = "easeInOutElastic")]
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        args.variableValue = iTween.EaseType.easeInOutElastic;
    }
}

/// <summary>
/// This starts the loop-type group: three blocks share ParentName "iTweenLoopType" and each returns
/// one iTween.LoopType member.
/// </summary>
[VisualLogicBlockDescription("An enumeration of the type of loop (if any) to use. Do not loop.")]
[VisualLogicBlock("none", "iTween", ParentName = "iTweenLoopType")]
public class iTweenLoopTypeClass : LogicBlock
{
    /// <summary>
    /// The output is typed as iTween.LoopType instead of EaseType, so it carries a loop-mode value.
    /// </summary>
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    [Parameter(VariableType.Dynamic, typeof (iTween.LoopType), Name = "none")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        // Returning LoopType.none gives a constant that selects no looping, as the description on
        // this block says.
        args.variableValue = iTween.LoopType.none;
    }
}

[VisualLogicBlock("loop", "iTween", ParentName = "iTweenLoopType")]
[VisualLogicBlockDescription("An enumeration of the type of loop (if any) to use. Rewind and replay.")]
public class iTweenLoopTypeClass2 : LogicBlock
{
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    [Parameter(VariableType.Dynamic, typeof (iTween.LoopType), Name = "loop")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        // LoopType.loop is described as rewind and replay.
        args.variableValue = iTween.LoopType.loop;
    }
}

[VisualLogicBlockDescription("An enumeration of the type of loop (if any) to use. Ping pong the animation back and forth.")]
[VisualLogicBlock("pingPong", "iTween", ParentName = "iTweenLoopType")]
public class iTweenLoopTypeClass3 : LogicBlock
{
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    [Parameter(VariableType.Dynamic, typeof (iTween.LoopType), Name = "pingPong")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        // pingPong is described as playing the animation back and forth.
        args.variableValue = iTween.LoopType.pingPong;
    }
}

/// <summary>
/// This starts the colour-name group of four blocks under "iTweenNamedValueColor". Each returns an
/// iTween.NamedValueColor member whose name is a material colour property.
/// </summary>
[VisualLogicBlock("_Color", "iTween", ParentName = "iTweenNamedValueColor")]
[VisualLogicBlockDescription("The main color of a material. Used by default and not required for Color methods to work in iTween.")]
public class iTweeNamedValueColorClass : LogicBlock
{
    /// <summary>
    /// The output type is iTween.NamedValueColor, so this block supplies a property name constant
    /// rather than a colour value.
    /// </summary>
    [Parameter(VariableType.Dynamic, typeof (iTween.NamedValueColor), Name = "_Color")]
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        // _Color is the main material colour. The block description says it is used by default, so
        // supplying it is optional for iTween's Color methods.
        args.variableValue = iTween.NamedValueColor._Color;
    }
}

[VisualLogicBlock("_SpecColor", "iTween", ParentName = "iTweenNamedValueColor")]
[VisualLogicBlockDescription("The specular color of a material (used in specular/glossy/vertexlit shaders).")]
public class iTweeNamedValueColorClass2 : LogicBlock
{
    [Parameter(VariableType.Dynamic, typeof (iTween.NamedValueColor), Name = "_SpecColor")]
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        // _SpecColor names the specular colour used by specular, glossy and vertex-lit shaders.
        args.variableValue = iTween.NamedValueColor._SpecColor;
    }
}

[VisualLogicBlock("_Emission", "iTween", ParentName = "iTweenNamedValueColor")]
[VisualLogicBlockDescription("The emissive color of a material (used in vertexlit shaders).")]
public class iTweeNamedValueColorClass3 : LogicBlock
{
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    [Parameter(VariableType.Dynamic, typeof (iTween.NamedValueColor), Name = "_Emission")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        // _Emission names the emissive colour used by vertex-lit shaders.
        args.variableValue = iTween.NamedValueColor._Emission;
    }
}

[VisualLogicBlock("_ReflectColor", "iTween", ParentName = "iTweenNamedValueColor")]
[VisualLogicBlockDescription("The reflection color of the material (used in reflective shaders).")]
public class iTweeNamedValueColorClass4 : LogicBlock
{
    [Parameter(VariableType.Dynamic, typeof (iTween.NamedValueColor), Name = "_ReflectColor")]
    [ParameterEvents(OnGetValueDelegate = "Out_onGetValue")]
    public Variable Out;

    public void Out_onGetValue(VariableEventArgs args)
    {
        // _ReflectColor names the reflection colour used by reflective shaders. It is the last of
        // the four colour-name constants.
        args.variableValue = iTween.NamedValueColor._ReflectColor;
    }
}
