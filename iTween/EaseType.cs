/*
 * Exposes each iTween easing curve as its own block with no inputs and no triggers, and a single
 * data output that yields one fixed iTween.EaseType value. Every class has the same shape: a
 * DataOut Variable whose ParameterEvents attribute names Out_onGetValue as the handler that
 * supplies the value, so nothing is stored in the block. All blocks share ParentName
 * iTweenEaseType, which groups them under one parent in the iTween category. To add a curve, copy
 * one class, give it a unique class name, and set the same constant in the block name, the
 * parameter Name and the assignment.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;
		
/// <summary>
/// The first argument is the name the block carries and matches the enum member the handler
/// returns; the second argument places it in the iTween category next to the function blocks.
/// </summary>
[VisualLogicBlock("easeInQuad","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass : LogicBlock
{
	#region Public fields
	/// <summary>
	/// OnGetValueDelegate refers to the handler by its name as a string, so renaming Out_onGetValue
	/// without editing this string would leave the output with no value handler.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]	
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInQuad")]
	
	public Variable Out;
	#endregion Public fields

	#region Public methods
	
	/// <summary>
	/// Writes the constant into args rather than into Out itself, so the value is produced fresh on
	/// each read and no stored state can go stale.
	/// </summary>
	public void Out_onGetValue(VariableEventArgs args)
	{
		// The enum member is boxed into variableValue as an iTween.EaseType, which matches the
		// typeof given in the Parameter attribute.
		args.variableValue = iTween.EaseType.easeInQuad;	
	}
	
	#endregion Public methods
}


/// <summary>
/// Same shape as the easeInQuad block. The block name, the parameter Name and the returned constant
/// must all name the same curve, while the class name only has to be unique.
/// </summary>
[VisualLogicBlock("easeOutQuad","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass2: LogicBlock
{
	#region Public fields
	/// <summary>
	/// Each class keeps the handler name Out_onGetValue, which is legal because the string is
	/// resolved against this class's own members.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeOutQuad")]
	
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// A mismatch between this constant and the names in the attributes would make the block
		// show one curve while outputting another.
		args.variableValue = iTween.EaseType.easeOutQuad;	
	}
	
	#endregion Public methods

}


/// <summary>
/// ParentName must stay identical across all siblings to keep this curve in the shared
/// iTweenEaseType group.
/// </summary>
[VisualLogicBlock("easeInOutQuad","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass3: LogicBlock
{
	#region Public fields
	/// <summary>
	/// Because the Parameter attribute declares iTween.EaseType, the assignment in the handler must
	/// keep producing a value of that enum type.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInOutQuad")]
	
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	public void Out_onGetValue(VariableEventArgs args)
	{
		// The handler reads no fields and has no side effects, so any number of reads in any order
		// return the same value.
		args.variableValue = iTween.EaseType.easeInOutQuad;	
	}

	#endregion Public methods
}


/// <summary>
/// Changing ParentName here alone would move only this cubic curve out of the group its siblings
/// share.
/// </summary>
[VisualLogicBlock("easeInCubic","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass4: LogicBlock
{
	#region Public fields
	/// <summary>
	/// The output has no matching DataIn and the block registers no triggers, so it only ever acts
	/// as a value source for other blocks.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInCubic")]
	
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// The value is returned through args on each read; Out itself is never assigned anywhere
		// in the class.
		args.variableValue = iTween.EaseType.easeInCubic;	
	}

	#endregion Public methods
}

/// <summary>
/// The name given to the graph comes from this attribute, not from the numbered class name below
/// it.
/// </summary>
[VisualLogicBlock("easeOutCubic","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass5: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeOutCubic")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	/// <summary>
	/// Safe to call repeatedly because it reads no state; the result depends only on which class is
	/// instantiated.
	/// </summary>
	public void Out_onGetValue(VariableEventArgs args)
	{
		args.variableValue = iTween.EaseType.easeOutCubic;	
	}

	#endregion Public methods

}

/// <summary>
/// The class name differs from the curve's name, so search by the attribute string or the returned
/// constant when locating a curve.
/// </summary>
[VisualLogicBlock("easeInOutCubic","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass6: LogicBlock
{
	#region Public fields
	/// <summary>
	/// The Name here is the label on the output pin and should stay equal to the block name in the
	/// attribute above.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInOutCubic")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods

	public void Out_onGetValue(VariableEventArgs args)
	{
		// The block's entire behaviour lives in this assignment; editing the constant changes what
		// every connected consumer receives.
		args.variableValue = iTween.EaseType.easeInOutCubic;	
	}
	#endregion Public methods
}


/// <summary>
/// The quartic variants start here and follow the same in, out, in-out order used for the quad and
/// cubic groups.
/// </summary>
[VisualLogicBlock("easeInQuart","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass7: LogicBlock
{	
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInQuart")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// Returns the constant through args so the value never has to be copied into Out.
		args.variableValue = iTween.EaseType.easeInQuart;	
	}
	#endregion Public methods
}


[VisualLogicBlock("easeOutQuart","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass8: LogicBlock
{
	#region Public fields
	/// <summary>
	/// The same handler-name string appears in every class, so a shared rename would need to touch
	/// each attribute separately.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeOutQuart")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// Any consumer typed as iTween.EaseType can take this value directly, with no conversion
		// step.
		args.variableValue = iTween.EaseType.easeOutQuart;	
	}
	#endregion Public methods
}


[VisualLogicBlock("easeInOutQuart","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass9: LogicBlock
{
	#region Public fields
	/// <summary>
	/// Declared type and assigned constant must stay in step; if this were assigned a different
	/// enum, consumers expecting iTween.EaseType would receive a mismatched type.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInOutQuart")]
	public Variable Out;
	#endregion Public fields
	

	#region Public methods
	public void Out_onGetValue(VariableEventArgs args)
	{
		// No input affects the result, so this output carries no dependency on the rest of the
		// graph.
		args.variableValue = iTween.EaseType.easeInOutQuart;	
	}
	#endregion Public methods
}

/// <summary>
/// The quintic group follows the same three-block pattern as the groups before it.
/// </summary>
[VisualLogicBlock("easeInQuint","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass10: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInQuint")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// Writes a fixed constant into args; nothing else in the block is touched during a read.
		args.variableValue = iTween.EaseType.easeInQuint;	
	}

	#endregion Public methods

}

[VisualLogicBlock("easeOutQuint","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass11: LogicBlock
{
	#region Public fields
	/// <summary>
	/// As with the other blocks, OnGetValueDelegate must name a public method on this class that
	/// takes VariableEventArgs.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeOutQuint")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// Consumers receive the constant on each read without the block doing any work beyond this
		// assignment.
		args.variableValue = iTween.EaseType.easeOutQuint;	
	}

	#endregion Public methods

}

[VisualLogicBlock("easeInOutQuint","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass12: LogicBlock
{
	#region Public fields
	/// <summary>
	/// Keep this Name and the constant in the handler identical so the pin label describes the
	/// value it carries.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInOutQuint")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods

	public void Out_onGetValue(VariableEventArgs args)
	{
		args.variableValue = iTween.EaseType.easeInOutQuint;	
	}
	#endregion Public methods
}



/// <summary>
/// The sine group begins here and keeps the shared parent and category strings unchanged.
/// </summary>
[VisualLogicBlock("easeInSine","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass13: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInSine")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// Stateless handler; duplicating this block in a graph yields independent sources of the
		// same value.
		args.variableValue = iTween.EaseType.easeInSine;	
	}

	#endregion Public methods

}

[VisualLogicBlock("easeOutSine","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass14: LogicBlock
{
	#region Public fields
	/// <summary>
	/// This output depends only on the class, not on any configuration, so it needs no setup before
	/// being read.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeOutSine")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		args.variableValue = iTween.EaseType.easeOutSine;	
	}

	#endregion Public methods

}

/// <summary>
/// Follows the same in, out, in-out ordering as the sine blocks above.
/// </summary>
[VisualLogicBlock("easeInOutSine","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass15: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInOutSine")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods

	public void Out_onGetValue(VariableEventArgs args)
	{
		// The constant returned here must match the "easeInOutSine" string used in both
		// attributes.
		args.variableValue = iTween.EaseType.easeInOutSine;	
	}
	#endregion Public methods
}

/// <summary>
/// The exponential group begins here with the same attribute layout as every other curve.
/// </summary>
[VisualLogicBlock("easeInExpo","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass16: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInExpo")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// Returns the enum member by value, so consumers cannot alter what later reads produce.
		args.variableValue = iTween.EaseType.easeInExpo;	
	}

	#endregion Public methods

}

[VisualLogicBlock("easeOutExpo","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass17: LogicBlock
{
	#region Public fields
	/// <summary>
	/// Uses the same output pin name convention, with the pin label set to the curve name.
	/// </summary>
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeOutExpo")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		args.variableValue = iTween.EaseType.easeOutExpo;	
	}

	#endregion Public methods

}

/// <summary>
/// The in-out exponential block; its parent and category strings must match the siblings so it
/// stays grouped.
/// </summary>
[VisualLogicBlock("easeInOutExpo","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass18: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInOutExpo")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods

	public void Out_onGetValue(VariableEventArgs args)
	{
		// As elsewhere, this assignment is the only place the block's output value is defined.
		args.variableValue = iTween.EaseType.easeInOutExpo;	
	}
	#endregion Public methods
}

/// <summary>
/// The circular group begins here and uses the same three-block pattern.
/// </summary>
[VisualLogicBlock("easeInCirc","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass19: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInCirc")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		args.variableValue = iTween.EaseType.easeInCirc;	
	}

	#endregion Public methods

}

/// <summary>
/// The class name and block name are independent; only the block name and returned constant need to
/// agree.
/// </summary>
[VisualLogicBlock("easeOutCirc","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass20: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeOutCirc")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// Each read recomputes nothing; it just hands the constant back through args.
		args.variableValue = iTween.EaseType.easeOutCirc;	
	}

	#endregion Public methods

}

/// <summary>
/// The last circular variant; ParentName keeps it under the shared iTweenEaseType parent.
/// </summary>
[VisualLogicBlock("easeInOutCirc","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass21: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInOutCirc")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	public void Out_onGetValue(VariableEventArgs args)
	{
		args.variableValue = iTween.EaseType.easeInOutCirc;	
	}
	#endregion Public methods
}

/// <summary>
/// Outputs the linear curve, which sits in the same group as the eased curves even though it has no
/// in or out variant.
/// </summary>
[VisualLogicBlock("linear","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass22: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="linear")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods

	public void Out_onGetValue(VariableEventArgs args)
	{
		// Consumers that accept any iTween.EaseType treat this constant the same way as the eased
		// curves.
		args.variableValue = iTween.EaseType.linear;	
	}
	#endregion Public methods
}

/// <summary>
/// A single block with no in or out variants, grouped with the others through the shared
/// ParentName.
/// </summary>
[VisualLogicBlock("spring","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass23: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="spring")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// Returns the spring member with the same boxing into variableValue as the other handlers.
		args.variableValue = iTween.EaseType.spring;	
	}

	#endregion Public methods

}

/// <summary>
/// The bounce group uses class names numbered 241 to 243; the number plays no part in how the value
/// is produced.
/// </summary>
[VisualLogicBlock("easeInBounce","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass241: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInBounce")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// The constant matches the "easeInBounce" name in both attributes above.
		args.variableValue = iTween.EaseType.easeInBounce;	
	}

	#endregion Public methods

}

/// <summary>
/// This block's parent, category and handler string all match its bounce siblings.
/// </summary>
[VisualLogicBlock("easeOutBounce","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass242: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeOutBounce")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods

	public void Out_onGetValue(VariableEventArgs args)
	{
		// Stateless like every handler in this file; repeated reads return the same member.
		args.variableValue = iTween.EaseType.easeOutBounce;	
	}
	#endregion Public methods
}

/// <summary>
/// The final bounce variant, with the same attribute pattern as the other two.
/// </summary>
[VisualLogicBlock("easeInOutBounce","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass243: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInOutBounce")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// The block name, pin Name and this constant must stay aligned, as in every other curve.
		args.variableValue = iTween.EaseType.easeInOutBounce;	
	}

	#endregion Public methods

}

/// <summary>
/// The last block in the file; it follows the same pattern and keeps the shared parent and
/// category.
/// </summary>
[VisualLogicBlock("easeInBack","iTween", ParentName="iTweenEaseType")]
[VisualLogicBlockDescription("An enumeration of the type of easing to use based on Robert Penner's open source easing equations.")]
public class iTweenEaseTypeClass25: LogicBlock
{
	#region Public fields
	[ParameterEvents(OnGetValueDelegate="Out_onGetValue")]
	[Parameter(VariableType.DataOut,typeof(iTween.EaseType),Name="easeInBack")]
	public Variable Out;
	#endregion Public fields
	
	#region Public methods
	
	public void Out_onGetValue(VariableEventArgs args)
	{
		// Returns easeInBack through args exactly as the other handlers return their curves.
		args.variableValue = iTween.EaseType.easeInBack;	
	}

	#endregion Public methods

}
