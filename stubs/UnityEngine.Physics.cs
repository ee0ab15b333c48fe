// Stand-in for UnityEngine's physics, plain: rigidbodies move by their velocity, colliders are boxes centred
// on their objects that report when they start to overlap, and the ground is the plane y = 0.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
        public bool isTrigger;

        public Bounds bounds => new Bounds(transform.position, size);

        internal Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody>() is Rigidbody body) return body;
                return null;
            }
        }
    }

    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
        public GameObject gameObject { get; }
    }

    public struct WheelHit { }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public float steerAngle;

        /// <summary>Turns per minute of a wheel that rolls with its car.</summary>
        public float rpm => attachedRigidbody == null ? 0 : attachedRigidbody.velocity.magnitude / (float)(2 * Math.PI * radius) * 60;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            return Physics.Raycast(transform.position, Vector3.down, out RaycastHit _, radius + suspensionDistance);
        }
    }

    public static class Physics
    {
        /// <summary>Hits the ground plane y = 0 when it lies along the ray within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            if (d.y >= 0 || origin.y < 0) return false;
            float distance = origin.y / -d.y;
            if (distance > maxDistance) return false;
            hitInfo = new RaycastHit { point = origin + d * distance };
            return true;
        }

        internal static void Simulate()
        {
            foreach (GameObject o in Engine.objects.ToArray())
                if (o.activeInHierarchy && o.GetComponent<Rigidbody>() is Rigidbody body && !body.isKinematic)
                    o.transform.position += body.velocity * Time.deltaTime;
            List<Collider> colliders = Engine.objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<Collider>()).Where(c => !(c is WheelCollider)).ToList();
            Engine.Collide(colliders);
        }
    }
}
