/*
 * Repositions a rectangle so that its x and y offsets are measured from the chosen screen corner
 * rather than the top-left, using the current Screen size. TopLeft matches no branch and passes
 * the rect through unchanged.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlockDescription( "Create a Rect in the Center of Screen frome another Rect. \n --> Dana Morel <--" )]
    [VisualLogicBlock( "Corner Of Screen", "Unify/Rect" )]
    public class CornerRect : LogicBlock
    {
        public enum where { TopRight, TopLeft, BottomRight, BottomLeft}

        [Parameter( VariableType.Input, typeof(where), Name = "Where" )]
        public Variable inWhere;

        [Parameter( VariableType.Input, typeof(Rect), Name = "Rect" )]
        public Variable inRect;

        [Parameter( VariableType.Output, typeof(Rect), Name = "Result" )]
        public Variable outRect;

        [EntryTrigger( title: "Put in corner" )]
        public void Corner()
        {
            // Exit fires on every call, after the result is written; with no rect Result is left as it was.
            if ( inRect.Value == null ) {
                ActivateTrigger( "Exit" );
                return;
            }

            Rect rect = (Rect)inRect.Value;
            where corner = (where)inWhere.Value;

            if ( corner == where.BottomLeft ) {
                rect.x =  rect.x;
                // This mirrors y against the screen height: with height 600, y 10 and rect height
                // 100, the result is 600 - 10 - 100 = 490, leaving a 10-pixel gap at the bottom.
                rect.y = Screen.height - rect.y - rect.height;
            }
            else if ( corner == where.BottomRight ) {
                // x is mirrored the same way against the screen width.
                rect.x = Screen.width - rect.x - rect.width;
                rect.y = Screen.height - rect.y - rect.height;
            }
            else if ( corner == where.TopRight ) {
                rect.x = Screen.width - rect.x - rect.width;
                rect.y = rect.y;
            }
  
            outRect.Value = rect;
            ActivateTrigger( "Exit" );
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger( "Exit" );
        }
    }
}
