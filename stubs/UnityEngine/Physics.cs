// Stand-in for the Unity engine (UnityEngine): plain physics with axis-aligned box colliders.
// Rigidbodies fall, move by their velocity and are pushed out of solid colliders; contacts start
// OnCollisionEnter or OnTriggerEnter once each; a ray finds the nearest box it enters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;

        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

        /// <summary>
        /// Here MovePosition sets the position at once; Unity's Rigidbody.MovePosition instead
        /// applies the move during the next physics step.
        /// </summary>
        public void MovePosition(Vector3 position) => this.position = position;
        public void MoveRotation(Quaternion rotation) => this.rotation = rotation;
    }

    public class Collider : Component
    {
        public bool isTrigger;

        internal virtual Vector3 extents => Vector3.zero;
    }

    /// <summary>Its box is axis-aligned around the object's position; rotation is left out.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal override Vector3 extents => size / 2;
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// Gravity here is a fixed constant along y, while Unity takes it from the settable
        /// Physics.gravity vector.
        /// </summary>
        const float gravity = -9.81f, contactOffset = 0.01f;
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<T> Live<T>() => Engine.sceneObjects.SelectMany(o => o.components.OfType<T>()).ToList();

        internal static void Step(float dt)
        {
            List<Collider> colliders = Live<Collider>();
            foreach (Rigidbody rb in Live<Rigidbody>())
            {
                if (rb.useGravity)
                {
                    rb.velocity.y += gravity * dt;
                }
                rb.position += rb.velocity * dt;
                Collider own = rb.GetComponent<Collider>();
                foreach (Collider other in colliders.Where(c => own != null && !own.isTrigger && !c.isTrigger && c.gameObject != rb.gameObject))
                {
                    PushOut(rb, own, other);
                }
            }
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject != b.gameObject && (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null) && Gap(a, b).All(g => g < contactOffset))
                    {
                        now.Add((a, b));
                    }
                }
            }
            List<(Collider, Collider)> entered = now.Where(p => !touching.Contains(p)).ToList();
            touching = now;
            // Only the enter messages are sent. Unlike Unity, this stub never sends
            // OnCollisionStay, OnCollisionExit, OnTriggerStay or OnTriggerExit.
            foreach ((Collider a, Collider b) in entered)
            {
                Tell(a, b);
                Tell(b, a);
            }
        }

        static void Tell(Collider to, Collider other)
        {
            bool trigger = to.isTrigger || other.isTrigger;
            foreach (MonoBehaviour b in to.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (trigger)
                {
                    b.Send("OnTriggerEnter", other);
                }
                else
                {
                    b.Send("OnCollisionEnter", new Collision { collider = other });
                }
            }
        }

        /// <summary>Per axis, the distance between the two boxes; negative where they overlap.</summary>
        static float[] Gap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position - b.transform.position, e = a.extents + b.extents;
            return new[] { Math.Abs(d.x) - e.x, Math.Abs(d.y) - e.y, Math.Abs(d.z) - e.z };
        }

        /// <summary>Moves the body out of a box it sank into, along the shallowest axis, and stops
        /// its velocity into that box.</summary>
        static void PushOut(Rigidbody rb, Collider own, Collider other)
        {
            float[] gap = Gap(own, other);
            if (gap.Any(g => g >= 0))
            {
                return;
            }
            int k = Array.IndexOf(gap, gap.Max());
            float side = rb.position[k] >= other.transform.position[k] ? 1 : -1;
            Vector3 p = rb.position;
            p[k] -= gap[k] * side;
            rb.position = p;
            if (rb.velocity[k] * side < 0)
            {
                rb.velocity[k] = 0;
            }
        }

        /// <summary>The nearest collider on the given layers that the ray enters within
        /// maxDistance; one the ray starts inside is not counted.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            float best = maxDistance;
            foreach (Collider c in Live<Collider>().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                Vector3 min = c.transform.position - c.extents, max = c.transform.position + c.extents;
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                int axis = 0;
                for (int k = 0; k < 3; k++)
                {
                    if (Math.Abs(dir[k]) < 1e-8f)
                    {
                        if (origin[k] < min[k] || origin[k] > max[k]) exit = -1;
                        continue;
                    }
                    float t1 = (min[k] - origin[k]) / dir[k], t2 = (max[k] - origin[k]) / dir[k];
                    if (Math.Min(t1, t2) > enter)
                    {
                        enter = Math.Min(t1, t2);
                        axis = k;
                    }
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter >= 0 && enter <= exit && enter <= best)
                {
                    best = enter;
                    Vector3 normal = Vector3.zero;
                    normal[axis] = dir[axis] > 0 ? -1 : 1;
                    hitInfo = new RaycastHit { point = origin + dir * enter, normal = normal, collider = c };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
