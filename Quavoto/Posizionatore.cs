/*
 * Visual logic block that builds a Rect sized dimensioneX by dimensioneY, places it relative to
 * the screen's right and bottom edges, outputs it, and fires Out.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

[VisualLogicBlock("Posiz", "Quavoto Blocks", ParentName = "Posiz")]
public class posizionatore : LogicBlock {

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
    }

    [Parameter(VariableType.In, typeof(float), Name = "dimensioneX")]
    public Variable Xdim;

    [Parameter(VariableType.In, typeof(float), Name = "dimensioneY")]
    public Variable Ydim;

    [Parameter(VariableType.In, typeof(float), Name = "posizioneX")]
    public Variable PosX;
    [Parameter(VariableType.In, typeof(float), Name = "posizioneY")]
    public Variable PosY;

    [Parameter(VariableType.Out, typeof(Rect), Name = "rect")]
    public Variable rect;

    [EntryTrigger("In")]
    public void In()
    
    {
        // Offsets are measured in whole sizes. On a 1920 px wide screen with width 200, posizioneX
        // 1 gives x 1720, flush with the right edge, and 2 gives 1520. Y works the same way from
        // Screen.height.
        rect.Value = new Rect(Screen.width - (float)Xdim.Value * ((float)PosX.Value ),
              Screen.height - (float)Ydim.Value * ((float)PosY.Value),
              (float)Xdim.Value,
              (float)Ydim.Value  );
    
        ActivateTrigger("Out");
    }
}
