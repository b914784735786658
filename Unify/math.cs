namespace Unify
{
    /// <summary>
    /// Angle helpers shared by the camera blocks.
    /// </summary>
    public class math
    {
        /// <summary>
        /// Brings the angle into -360..360, then clamps it to min..max.
        /// </summary>
        public static float ClampAngle(float angle, float min, float max)
        {
            if (angle < -360F)
                angle += 360F;
            if (angle > 360F)
                angle -= 360F;
            return UnityEngine.Mathf.Clamp(angle, min, max);
        }
    }
}
