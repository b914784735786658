// Stands in for Unity's Physics, RaycastHit and ForceMode: rays and lines against active SphereColliders.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Collider collider;
        public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
        // As in Unity: the Rigidbody's transform when the collider has one, else the collider's own.
        public Transform transform
        {
            get
            {
                if (collider == null) return null;
                Rigidbody body = rigidbody;
                return body != null ? body.transform : collider.transform;
            }
        }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

        static Physics()
        {
            Simulator.Resetting += () => { ignored.Clear(); };
        }

        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
        {
            if (ignore) { ignored.Add((collider1, collider2)); ignored.Add((collider2, collider1)); }
            else { ignored.Remove((collider1, collider2)); ignored.Remove((collider2, collider1)); }
        }

        public static bool GetIgnoreCollision(Collider collider1, Collider collider2)
        {
            return ignored.Contains((collider1, collider2));
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers)
        {
            Vector3 d = end - start;
            return Raycast(start, d, out hitInfo, d.magnitude, layerMask);
        }

        // Nearest entry of the ray into an active SphereCollider on a layer of the mask; a ray that starts inside a sphere does not hit it.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            if (direction.sqrMagnitude == 0) return false;
            Vector3 dir = direction.normalized;
            bool found = false;
            // Only sphere colliders are tested; Unity's raycast also hits box, capsule, mesh and
            // terrain colliders.
            foreach (SphereCollider s in Object.FindObjectsOfType<SphereCollider>())
            {
                if (!s.IsActive() || (layerMask & (1 << s.gameObject.layer)) == 0) continue;
                Vector3 c = s.WorldCenter;
                float r = s.WorldRadius;
                Vector3 oc = origin - c;
                float b = Vector3.Dot(oc, dir);
                float q = oc.sqrMagnitude - r * r;
                if (q < 0) continue;
                float disc = b * b - q;
                if (disc < 0) continue;
                float t = -b - Mathf.Sqrt(disc);
                if (t < 0 || t > maxDistance || (found && t >= hitInfo.distance)) continue;
                hitInfo.point = origin + dir * t;
                hitInfo.normal = (hitInfo.point - c).normalized;
                hitInfo.distance = t;
                hitInfo.collider = s;
                found = true;
            }
            return found;
        }
    }
}
