/*
 * Logic block that stores a path helper in a hidden inline variable and, on In, outputs its node
 * list as a Vector3 array.
 */
using Obvobex.Vizio.Runtime;
using UnityEngine;

[VisualLogicBlockAttribute("iTween.Path", "iTween", ParentName = "iTweenPath")]
[VisualLogicBlockDescription("")]
public class iTweenPathBlock : LogicBlock
{
    [Parameter(VariableType.Inline, typeof(PellaVel.Universe.iTween.iTweenPathHelper), Name = "_Paths", Show = false)]
    public Variable _Paths;

    [Parameter(VariableType.Out, typeof(Vector3[]), Name = "outPaths")]
    public Variable PathsOut;

    [EntryTrigger("In")]
    public void In()
    {
        PellaVel.Universe.iTween.iTweenPathHelper path = _Paths.Value as PellaVel.Universe.iTween.iTweenPathHelper;
        // ToArray makes a new array on each call, so later edits to the helper's list do not
        // change an earlier output.
        PathsOut.Value = path.nodes.ToArray();
        ActivateTrigger("Out");
    }

    public override void Awake()
    {
        // Creates a default helper with two zero nodes when none is stored, so In has one to read.
        if (_Paths.Value == null)
        {
            _Paths.Value = new PellaVel.Universe.iTween.iTweenPathHelper();
        }
    }

    public override void OnInitializeDefaultData()
    {
        RegisterOutputTrigger("Out");
        RegisterOutputTrigger("Error");
    }
}
