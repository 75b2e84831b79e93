// Stand-in for the Unity engine's physics: ray and sphere casts that really hit the sphere and box colliders, rigid bodies moved by their velocity, and collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Ray casts against the scene's colliders, and the physics step of the frame loop</summary>
    public static class Physics
    {
        /// <summary>Every layer but 2 ("Ignore Raycast")</summary>
        private const int DefaultLayers = ~(1 << 2);

        /// <summary>Pairs of colliders (PairKey) that touched in the last step</summary>
        private static HashSet<long> touchingBefore = new HashSet<long>();

        /// <summary>The nearest collider the ray hits within the distance, on the default layers</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            return Cast(ray.origin, ray.direction, 0f, out hitInfo, distance, DefaultLayers);
        }

        /// <summary>The nearest collider the ray hits within the distance, on the layers of the mask</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            return Cast(ray.origin, ray.direction, 0f, out hitInfo, distance, layerMask);
        }

        /// <summary>The nearest collider a ray from the origin along the direction hits within the distance, on the default layers</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            return Cast(origin, direction, 0f, out hitInfo, distance, DefaultLayers);
        }

        /// <summary>The nearest collider a ray from the origin along the direction hits within the distance, on the layers of the mask</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            return Cast(origin, direction, 0f, out hitInfo, distance, layerMask);
        }

        /// <summary>Every collider the ray hits within the distance, on the layers of the mask, nearest first</summary>
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance, int layermask)
        {
            return CastAll(origin, direction, 0f, distance, layermask).ToArray();
        }

        /// <summary>The nearest collider a sphere swept along the ray touches within the distance</summary>
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance, int layerMask)
        {
            return Cast(ray.origin, ray.direction, radius, out hitInfo, distance, layerMask);
        }

        /// <summary>The nearest collider a sphere swept from the origin along the direction touches within the distance</summary>
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            return Cast(origin, direction, radius, out hitInfo, distance, layerMask);
        }

        /// <summary>
        /// One physics step: rigid bodies move by their velocity, then each collider of a rigid body is tested
        /// against every other collider and the scripts get OnCollisionEnter or OnCollisionStay
        /// </summary>
        internal static void Step(float deltaTime)
        {
            List<Rigidbody> bodies = EngineHost.FindAll<Rigidbody>();
            foreach (Rigidbody body in bodies)
            {
                if (body.gameObject.active)
                {
                    body.transform.position += body.velocity * deltaTime;
                }
            }

            List<Collider> solids = new List<Collider>();
            foreach (Collider collider in EngineHost.FindAll<Collider>())
            {
                if (collider.IsLive && !collider.isTrigger)
                {
                    solids.Add(collider);
                }
            }

            List<Contact> touching = new List<Contact>();
            HashSet<long> seen = new HashSet<long>();
            foreach (Collider collider in solids)
            {
                Rigidbody body = collider.AttachedRigidbody;
                if (body == null || !body.gameObject.active)
                {
                    continue;
                }

                foreach (Collider other in solids)
                {
                    if (ReferenceEquals(other, collider) || ReferenceEquals(other.AttachedRigidbody, body))
                    {
                        continue;
                    }

                    long key = PairKey(collider, other);
                    if (seen.Contains(key) || !Collider.Overlap(collider, other))
                    {
                        continue;
                    }

                    seen.Add(key);
                    Vector3 point = (collider.ClosestPoint(other.transform.position) + other.ClosestPoint(collider.transform.position)) * 0.5f;
                    touching.Add(new Contact(key, collider, other, point));
                }
            }

            HashSet<long> before = touchingBefore;
            touchingBefore = seen;
            foreach (Contact contact in touching)
            {
                Notify(contact, before.Contains(contact.Key) ? "OnCollisionStay" : "OnCollisionEnter");
            }
        }

        private static bool Cast(Vector3 origin, Vector3 direction, float radius, out RaycastHit hitInfo, float distance, int layerMask)
        {
            List<RaycastHit> hits = CastAll(origin, direction, radius, distance, layerMask);
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }

        /// <summary>Hits of a ray (or a sphere of the radius swept along it) within the distance, nearest first</summary>
        private static List<RaycastHit> CastAll(Vector3 origin, Vector3 direction, float radius, float distance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            Vector3 unit = direction.normalized;
            foreach (Collider collider in EngineHost.FindAll<Collider>())
            {
                if (!collider.IsLive || (layerMask & (1 << collider.gameObject.layer)) == 0)
                {
                    continue;
                }

                float along;
                Vector3 normal;
                if (collider.IntersectRay(origin, unit, radius, out along, out normal) && along <= distance)
                {
                    RaycastHit hit = new RaycastHit();
                    hit.point = origin + unit * along - normal * radius;
                    hit.distance = along;
                    hit.collider = collider;
                    hits.Add(hit);
                }
            }

            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits;
        }

        private static long PairKey(Collider a, Collider b)
        {
            int low = Math.Min(a.Id, b.Id);
            int high = Math.Max(a.Id, b.Id);
            return ((long)low << 32) | (uint)high;
        }

        /// <summary>Sends the message to the scripts on both sides, each told about the other collider</summary>
        private static void Notify(Contact contact, string message)
        {
            Deliver(contact.First, contact.Second, contact.Point, message);
            Deliver(contact.Second, contact.First, contact.Point, message);
        }

        /// <summary>Sends the message to every script of the collider's game object and of its rigid body's game object</summary>
        private static void Deliver(Collider self, Collider other, Vector3 point, string message)
        {
            if (self.IsDestroyed || self.gameObject == null || self.gameObject.IsDestroyed)
            {
                return;
            }

            Collision collision = new Collision(other, point);
            GameObject own = self.gameObject;
            SendToScripts(own, message, collision);
            Rigidbody body = self.AttachedRigidbody;
            if (body != null && !ReferenceEquals(body.gameObject, own))
            {
                SendToScripts(body.gameObject, message, collision);
            }
        }

        private static void SendToScripts(GameObject target, string message, Collision collision)
        {
            if (target.IsDestroyed)
            {
                return;
            }

            foreach (Component component in target.Components.ToArray())
            {
                if (component is MonoBehaviour && !component.IsDestroyed)
                {
                    EngineHost.SendEngineMessage(component, message, collision);
                }
            }
        }

        /// <summary>Two colliders touching in a step</summary>
        private struct Contact
        {
            public readonly long Key;
            public readonly Collider First;
            public readonly Collider Second;
            public readonly Vector3 Point;

            public Contact(long key, Collider first, Collider second, Vector3 point)
            {
                Key = key;
                First = first;
                Second = second;
                Point = point;
            }
        }
    }

    /// <summary>What a ray cast hit</summary>
    public struct RaycastHit
    {
        /// <summary>Where the ray met the collider, in the world</summary>
        public Vector3 point { get; set; }

        /// <summary>Distance from the ray's origin along the ray</summary>
        public float distance { get; set; }

        /// <summary>The collider hit</summary>
        public Collider collider { get; internal set; }

        /// <summary>The transform of the collider hit</summary>
        public Transform transform
        {
            get { return collider != null ? collider.transform : null; }
        }
    }

    /// <summary>A collision, as told to one side's scripts: the other side's collider and game object, and the contact points</summary>
    public class Collision
    {
        internal Collision(Collider other, Vector3 point)
        {
            collider = other;
            gameObject = other.gameObject;
            contacts = new[] { new ContactPoint(point) };
        }

        /// <summary>The other collider</summary>
        public Collider collider { get; private set; }

        /// <summary>The other collider's game object</summary>
        public GameObject gameObject { get; private set; }

        /// <summary>Where the two touch</summary>
        public ContactPoint[] contacts { get; private set; }
    }

    /// <summary>A point where two colliders touch</summary>
    public struct ContactPoint
    {
        internal ContactPoint(Vector3 point)
        {
            this.point = point;
        }

        /// <summary>The point in the world</summary>
        public Vector3 point { get; private set; }
    }
}
