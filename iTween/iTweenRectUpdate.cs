/*
 * Exposes iTween.RectUpdate as a block. Firing In eases a current Rect toward a target Rect at the
 * given speed, stores the result in Result, then fires Out.
 */
using Obvobex.Vizio.Runtime;

using UnityEngine;

[VisualLogicBlockAttribute("iTween.RectUpdate", "iTween", ParentName = "iTweenMisc")]
[VisualLogicBlockDescriptionAttribute(@"Returns a Rect that is eased between a current and target value by the supplied speed.")]
public class iTweenRectUpdate : LogicBlock
{
    [ParameterAttribute(VariableType.Input, typeof(Rect), Name = "currentValue")]  public Variable currentValue;
    [ParameterAttribute(VariableType.Input, typeof(Rect), Name = "targetValue")]  public Variable targetValue;
    [ParameterAttribute(VariableType.Input, typeof(float), Name = "speed")]  public Variable speed;

    [ParameterAttribute(VariableType.Out, typeof(Rect), Name = "Result")]   public Variable Result;

    [EntryTriggerAttribute("In")]   public void In()
    {
// Result is a new value and currentValue is not updated here, so repeated easing needs Result fed
// back into currentValue. The three unboxing casts throw on a null or mismatched Value.
Result.Value = iTween.RectUpdate((Rect)currentValue.Value,(Rect)targetValue.Value,(float)speed.Value);		

        		
        ActivateTrigger("Out");
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }
}
