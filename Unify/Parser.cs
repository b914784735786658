/*
 * Static helpers that turn text into Unity values. Vector and quaternion parsing split on commas,
 * drop the first character of the first part and the last character of the final part, and let
 * float.Parse throw on any malformed part.
 */
using UnityEngine;

namespace Unify
{
    class Parser
    {
        /// <summary>
        /// Every character in chars acts as a separator.
        /// </summary>
        public static string[] Split( string str, string chars )
        {
            return (str.Split( chars.ToCharArray() ));
        }

        public static Vector3 Vector3( string str )
        {
            string[] parts = Split( str, "," );

            // Verctor3
            float x = float.Parse( parts[0].Remove( 0, 1 ) );
            float y = float.Parse( parts[1] );
            // Parts after the third are ignored, and fewer than three parts throws an
            // IndexOutOfRangeException.
            float z = float.Parse( parts[2].Remove( parts[2].Length - 1 ) );

            // Output
            return new Vector3( x, y, z );
        }

        public static Quaternion Quaternion( string str )
        {
            string[] parts = Split( str, "," );

            // Quaternion
            float x = float.Parse( parts[0].Remove( 0, 1 ) );
            float y = float.Parse( parts[1] );
            float z = float.Parse( parts[2] );
            // remove ")"
            float w = float.Parse( parts[3].Remove( parts[3].Length - 1 ) );

            // Output
            return new Quaternion( x, y, z, w );
        }

        public static int Int( string str )
        {
            return int.Parse( str );
        }

        public static float Float( string str )
        {
            return float.Parse( str );
        }
    }
}
