// Stands in for Unity's Collider, SphereCollider, CharacterController, ControllerColliderHit, CollisionFlags, WheelCollider and WheelHit.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;

        // The Rigidbody on this object or the nearest parent, as in Unity.
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }

        internal bool IsActive() { return this != null && enabled && gameObject.activeInHierarchy; }

        // The largest component of the lossy scale: how much a sphere's radius grows in the world.
        internal float ScaleFactor()
        {
            Vector3 s = transform.lossyScale;
            return Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
        public float WorldRadius { get { return radius * ScaleFactor(); } }
    }

    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, CollidedSides = 1, Above = 2, CollidedAbove = 2, Below = 4, CollidedBelow = 4 }

    public class ControllerColliderHit
    {
        public CharacterController controller;
        public Collider collider;
        public Vector3 point;
        public Vector3 normal;
        public Vector3 moveDirection;
        public float moveLength;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
    }

    public class CharacterController : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public bool isGrounded;

        // Every SphereCollider a Move touches, with the controller that touched it (the visual-logic runtime listens here).
        public static event Action<CharacterController, ControllerColliderHit> Hit;

        // Moves by motion; the plane y = 0 stops a downward move, then each SphereCollider the controller overlaps is reported.
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 start = transform.position;
            Vector3 p = start + motion;
            CollisionFlags flags = CollisionFlags.None;
            if (motion.y < 0 && p.y <= 0) { p.y = 0; flags |= CollisionFlags.Below; }
            transform.position = p;
            Vector3 me = transform.TransformPoint(center);
            float myRadius = radius * ScaleFactor();
            foreach (SphereCollider s in Object.FindObjectsOfType<SphereCollider>())
            {
                if (s.gameObject == gameObject || !s.IsActive() || Physics.GetIgnoreCollision(this, s)) continue;
                Vector3 c = s.WorldCenter;
                float r = s.WorldRadius;
                if (Vector3.Distance(me, c) >= r + myRadius) continue;
                Vector3 normal = (me - c).normalized;
                if (normal.sqrMagnitude == 0) normal = Vector3.up;
                flags |= normal.y > 0.7f ? CollisionFlags.Below : normal.y < -0.7f ? CollisionFlags.Above : CollisionFlags.Sides;
                ControllerColliderHit hit = new ControllerColliderHit
                {
                    controller = this, collider = s, point = c + normal * r, normal = normal,
                    moveDirection = motion.normalized, moveLength = motion.magnitude
                };
                gameObject.SendMessage("OnControllerColliderHit", hit, SendMessageOptions.DontRequireReceiver);
                if (Hit != null) Hit(this, hit);
            }
            isGrounded = (flags & CollisionFlags.Below) != 0;
            return flags;
        }
    }

    public struct WheelHit
    {
        public Collider collider;
        public Vector3 point;
        public Vector3 normal;
        public float sidewaysSlip;
    }

    public class WheelCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public float steerAngle;
        // Read-only in Unity; a field here so a test or the host can spin the wheel.
        public float rpm;

        // The ground is the plane y = 0: touched while the wheel centre is within radius + suspension above it.
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            Vector3 c = transform.TransformPoint(center);
            if (c.y > radius + suspensionDistance) return false;
            hit.point = new Vector3(c.x, 0, c.z);
            hit.normal = Vector3.up;
            return true;
        }
    }
}
