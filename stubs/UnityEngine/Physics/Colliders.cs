// Stand-in for the Unity engine's colliders and rigid bodies: simple sphere and box shapes that ray casts and contacts really test.
using System;

namespace UnityEngine
{
    /// <summary>A shape of a game object, centred on its position, that ray casts and contacts test</summary>
    public abstract class Collider : Component
    {
        private static int lastId;

        /// <summary>Whether ray casts and contacts see the collider</summary>
        public bool enabled { get; set; } = true;

        /// <summary>Whether the collider is a trigger; ray casts still see it, contacts do not</summary>
        public bool isTrigger { get; set; }

        /// <summary>A number that tells this collider from every other one (read-only, so a clone made by Instantiate gets its own)</summary>
        internal int Id { get; } = ++lastId;

        /// <summary>The first rigid body on the collider's game object or on one of its parents, or null</summary>
        internal Rigidbody AttachedRigidbody
        {
            get
            {
                for (Transform current = transform; current != null; current = current.parent)
                {
                    Rigidbody body = current.GetComponent<Rigidbody>();
                    if (body != null)
                    {
                        return body;
                    }
                }

                return null;
            }
        }

        /// <summary>True when the collider is enabled and its game object is active and live</summary>
        internal bool IsLive
        {
            get
            {
                GameObject owner = gameObject;
                return enabled && !IsDestroyed && owner != null && !owner.IsDestroyed && owner.active;
            }
        }

        /// <summary>
        /// Where a ray from a world origin along a unit direction first enters the shape grown by the given
        /// margin; a ray that starts inside does not hit
        /// </summary>
        internal abstract bool IntersectRay(Vector3 origin, Vector3 direction, float margin, out float distance, out Vector3 normal);

        /// <summary>The point of the shape (surface or inside) nearest a world point</summary>
        internal abstract Vector3 ClosestPoint(Vector3 point);

        /// <summary>Scale in the world: the product of the local scales up the parents</summary>
        internal Vector3 LossyScale
        {
            get
            {
                Vector3 scale = Vector3.one;
                for (Transform current = transform; current != null; current = current.parent)
                {
                    Vector3 local = current.localScale;
                    scale = new Vector3(scale.x * local.x, scale.y * local.y, scale.z * local.z);
                }

                return scale;
            }
        }

        /// <summary>True when the two colliders' shapes touch or overlap</summary>
        internal static bool Overlap(Collider a, Collider b)
        {
            SphereCollider sphere = a as SphereCollider ?? b as SphereCollider;
            if (sphere == null)
            {
                return BoxesOverlap((BoxCollider)a, (BoxCollider)b);
            }

            Vector3 center = sphere.transform.position;
            float radius = sphere.WorldRadius;
            Collider other = ReferenceEquals(sphere, a) ? b : a;
            return (other.ClosestPoint(center) - center).sqrMagnitude <= radius * radius;
        }

        /// <summary>Separating-axis test of two oriented boxes</summary>
        private static bool BoxesOverlap(BoxCollider a, BoxCollider b)
        {
            Quaternion rotationA = a.transform.rotation;
            Quaternion rotationB = b.transform.rotation;
            Vector3 halfA = a.WorldHalfExtents;
            Vector3 halfB = b.WorldHalfExtents;
            Vector3[] axesA = { rotationA * Vector3.right, rotationA * Vector3.up, rotationA * Vector3.forward };
            Vector3[] axesB = { rotationB * Vector3.right, rotationB * Vector3.up, rotationB * Vector3.forward };
            Vector3[] edgesA = { axesA[0] * halfA.x, axesA[1] * halfA.y, axesA[2] * halfA.z };
            Vector3[] edgesB = { axesB[0] * halfB.x, axesB[1] * halfB.y, axesB[2] * halfB.z };
            Vector3 between = b.transform.position - a.transform.position;

            for (int i = 0; i < 3; i++)
            {
                if (Separates(axesA[i], between, edgesA, edgesB) || Separates(axesB[i], between, edgesA, edgesB))
                {
                    return false;
                }
            }

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    Vector3 axis = Vector3.Cross(axesA[i], axesB[j]);
                    if (axis.sqrMagnitude > 1e-6f && Separates(axis, between, edgesA, edgesB))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private static bool Separates(Vector3 axis, Vector3 between, Vector3[] edgesA, Vector3[] edgesB)
        {
            float reach = 0f;
            for (int i = 0; i < 3; i++)
            {
                reach += Math.Abs(Vector3.Dot(edgesA[i], axis)) + Math.Abs(Vector3.Dot(edgesB[i], axis));
            }

            return Math.Abs(Vector3.Dot(between, axis)) > reach;
        }
    }

    /// <summary>A sphere collider</summary>
    public class SphereCollider : Collider
    {
        /// <summary>Radius in the game object's space</summary>
        public float radius { get; set; } = 0.5f;

        /// <summary>Radius in the world: scaled by the largest axis of the lossy scale</summary>
        internal float WorldRadius
        {
            get
            {
                Vector3 scale = LossyScale;
                return Math.Abs(radius) * Math.Max(Math.Abs(scale.x), Math.Max(Math.Abs(scale.y), Math.Abs(scale.z)));
            }
        }

        internal override bool IntersectRay(Vector3 origin, Vector3 direction, float margin, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Vector3 centre = transform.position;
            float reach = WorldRadius + margin;
            Vector3 offset = origin - centre;
            float along = Vector3.Dot(offset, direction);
            float outside = Vector3.Dot(offset, offset) - reach * reach;
            if (outside <= 0f || along > 0f)
            {
                return false;
            }

            float discriminant = along * along - outside;
            if (discriminant < 0f)
            {
                return false;
            }

            distance = -along - (float)Math.Sqrt(discriminant);
            normal = (origin + direction * distance - centre).normalized;
            return true;
        }

        internal override Vector3 ClosestPoint(Vector3 point)
        {
            Vector3 centre = transform.position;
            float reach = WorldRadius;
            Vector3 offset = point - centre;
            if (offset.sqrMagnitude <= reach * reach)
            {
                return point;
            }

            return centre + offset.normalized * reach;
        }
    }

    /// <summary>A box collider</summary>
    public class BoxCollider : Collider
    {
        /// <summary>Size along the game object's axes, in its space</summary>
        public Vector3 size { get; set; } = Vector3.one;

        /// <summary>Half the size in the world, along the box's own axes</summary>
        internal Vector3 WorldHalfExtents
        {
            get
            {
                Vector3 scale = LossyScale;
                Vector3 extent = size;
                return new Vector3(Math.Abs(extent.x * scale.x) * 0.5f, Math.Abs(extent.y * scale.y) * 0.5f, Math.Abs(extent.z * scale.z) * 0.5f);
            }
        }

        internal override bool IntersectRay(Vector3 origin, Vector3 direction, float margin, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Quaternion rotation = transform.rotation;
            Quaternion unrotate = Quaternion.Inverse(rotation);
            Vector3 half = WorldHalfExtents;
            float[] halves = { half.x + margin, half.y + margin, half.z + margin };
            Vector3 localOrigin = unrotate * (origin - transform.position);
            Vector3 localDirection = unrotate * direction;
            float[] start = { localOrigin.x, localOrigin.y, localOrigin.z };
            float[] step = { localDirection.x, localDirection.y, localDirection.z };

            if (Math.Abs(start[0]) <= halves[0] && Math.Abs(start[1]) <= halves[1] && Math.Abs(start[2]) <= halves[2])
            {
                return false;
            }

            float enter = float.NegativeInfinity;
            float leave = float.PositiveInfinity;
            int enterAxis = -1;
            float enterSign = 0f;
            for (int axis = 0; axis < 3; axis++)
            {
                if (Math.Abs(step[axis]) < 1e-9f)
                {
                    if (Math.Abs(start[axis]) > halves[axis])
                    {
                        return false;
                    }

                    continue;
                }

                float near = (-halves[axis] - start[axis]) / step[axis];
                float far = (halves[axis] - start[axis]) / step[axis];
                if (near > far)
                {
                    float swap = near;
                    near = far;
                    far = swap;
                }

                if (near > enter)
                {
                    enter = near;
                    enterAxis = axis;
                    enterSign = step[axis] > 0f ? -1f : 1f;
                }

                leave = Math.Min(leave, far);
                if (enter > leave)
                {
                    return false;
                }
            }

            if (enter < 0f)
            {
                return false;
            }

            Vector3 localNormal = enterAxis == 0 ? Vector3.right : enterAxis == 1 ? Vector3.up : Vector3.forward;
            distance = enter;
            normal = rotation * (localNormal * enterSign);
            return true;
        }

        internal override Vector3 ClosestPoint(Vector3 point)
        {
            Quaternion rotation = transform.rotation;
            Vector3 centre = transform.position;
            Vector3 half = WorldHalfExtents;
            Vector3 local = Quaternion.Inverse(rotation) * (point - centre);
            Vector3 clamped = new Vector3(
                Math.Max(-half.x, Math.Min(half.x, local.x)),
                Math.Max(-half.y, Math.Min(half.y, local.y)),
                Math.Max(-half.z, Math.Min(half.z, local.z)));
            return centre + rotation * clamped;
        }
    }

    /// <summary>A body that Physics.Step moves by its velocity each frame; its colliders (on it or its children) get contact messages</summary>
    public class Rigidbody : Component
    {
        /// <summary>Velocity in world units per second</summary>
        public Vector3 velocity { get; set; }
    }
}
