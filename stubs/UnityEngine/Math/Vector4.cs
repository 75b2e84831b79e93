// Stand-in for the Unity engine's Vector4: a 4-component vector.
using System;

namespace UnityEngine
{
    /// <summary>A 4-component vector.</summary>
    public struct Vector4
    {
        /// <summary>X component.</summary>
        public float x;

        /// <summary>Y component.</summary>
        public float y;

        /// <summary>Z component.</summary>
        public float z;

        /// <summary>W component.</summary>
        public float w;

        /// <summary>Makes a vector from its components.</summary>
        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>Copies x, y, z and sets w = 0.</summary>
        public static implicit operator Vector4(Vector3 v)
        {
            return new Vector4(v.x, v.y, v.z, 0f);
        }
    }
}
