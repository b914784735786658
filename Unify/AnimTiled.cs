/*
 * Shows one tile of a sprite-sheet texture on a material by setting the named texture's offset and
 * scale. The tile is chosen from elapsed game time and the frame rate, so no state is kept between
 * Animate calls, and the animation loops over rows times columns tiles.
 */
using UnityEngine;
using Obvobex.Vizio.Runtime;

namespace Unify
{
    [VisualLogicBlock( "Animating Tiled","Unify/Animator", ParentName="Material" )]
    [VisualLogicBlockDescription( "animates a texture containing tiles of an animation. You can give it a framerate to determine the speed of the animation and set how many tiles on x, y there are.\n " +
                                  "---------------- \n " +
                                  "Converted To LB By Dana Morel",
                                  Url = "http://www.unifycommunity.com/Unify/index.php?title=Animating_Tiled_texture#Usage" )]
    public class AnimTiled : LogicBlock
    {
        [Parameter( VariableType.Input, typeof(Material), Name = "Material" )]
        public Variable inMat;

        [Parameter( VariableType.Input, typeof(Vector2), Name = "Rows(x) And Colums(y)" )]
        public Variable _rc;

        [Parameter( VariableType.Input, typeof(float), Name = "Frames Per Second" )]
        public Variable fps;

        [Parameter( VariableType.Input, typeof(string), Name = "Texture" )]
        public Variable name;

        [Parameter( VariableType.Output, typeof(Material), Name = "Material" )]
        public Variable result;

        [EntryTrigger( title: "Animate" )]
        public void Culc()
        {
            Material material = ( Material )inMat.Value;
            if ( material == null ) {
                ActivateTrigger( "Error" );
                return;
            }

            // Constants
            Vector2 rc = (Vector2)_rc.Value;
            string textureName = (string)name.Value;

            // Calculate index
            float index = Time.time * (float)fps.Value;

            // repeat when exhausting all frames
            index %= rc.x * rc.y;

            // Size of every tile
            Vector2 size = new Vector2( 1 / rc.x , 1 / rc.y );

            // split into horizontal and vertical index
            var uIndex = (int)( index % rc.x );
            // For frame 6 on a 4-wide grid, uIndex is 6 % 4 = 2 and vIndex is int(6 / 4) = 1.
            var vIndex = (int)( index / rc.x );

            // build offset
            // v coordinate is the bottom of the image in opengl so we need to invert.
            Vector2 offset = new Vector2( uIndex * size.x, ( 1 - size.y ) - vIndex * size.y );

            material.SetTextureOffset( textureName, offset );
            material.SetTextureScale( textureName, size );

            result.Value = material;

            ActivateTrigger();           
        }

        public override void OnInitializeDefaultData()
        {
            RegisterOutputTrigger( "Done" );
            RegisterOutputTrigger( "Error" );
            // This is the default texture property written to when the Texture input is left as
            // set here.
            name.Value = "_MainTex";
        }
    }
}
