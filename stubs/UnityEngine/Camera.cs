// Stands in for Unity's UnityEngine.Camera: a perspective camera reading its Transform and the Screen size.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public int cullingMask { get; set; } = -1;
        public float aspect => (float)Screen.width / Screen.height;

        public static Camera main => Simulator.objects.Where(g => g.activeInHierarchy && g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>Ray from the near plane through the pixel (x, y), (0, 0) being the bottom left.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            var local = new Vector3((2f * position.x / Screen.width - 1f) * h * aspect, (2f * position.y / Screen.height - 1f) * h, 1f);
            Vector3 d = transform.rotation * local;
            return new Ray(transform.position + d * nearClipPlane, d);
        }
    }
}
