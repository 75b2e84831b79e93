// Stand-in for the Unity engine's Ray: an origin and a unit direction.
namespace UnityEngine
{
    /// <summary>A half-line from an origin along a unit direction.</summary>
    public struct Ray
    {
        /// <summary>Makes a ray; the direction is normalized.</summary>
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        /// <summary>Start point.</summary>
        public Vector3 origin { get; }

        /// <summary>Unit direction.</summary>
        public Vector3 direction { get; }
    }
}
