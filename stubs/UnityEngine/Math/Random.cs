// Stand-in for the Unity engine's Random: random numbers from one System.Random generator.
using System;

namespace UnityEngine
{
    /// <summary>Random numbers shared by the whole game.</summary>
    public static class Random
    {
        private static System.Random generator = new System.Random();

        /// <summary>Reseeds the generator so a run can be repeated.</summary>
        public static int seed
        {
            set { generator = new System.Random(value); }
        }

        /// <summary>A float in 0..1, both ends included.</summary>
        public static float value
        {
            get { return (float)(generator.Next() / (double)(int.MaxValue - 1)); }
        }

        /// <summary>An int from min up to but not including max; min when max &lt;= min.</summary>
        public static int Range(int min, int max)
        {
            if (max <= min)
            {
                return min;
            }
            return generator.Next(min, max);
        }

        /// <summary>A float from min to max, both ends included.</summary>
        public static float Range(float min, float max)
        {
            float result = min + (max - min) * value;

            // Keep float rounding from stepping past either end.
            float low = Math.Min(min, max);
            float high = Math.Max(min, max);
            return Math.Max(low, Math.Min(high, result));
        }

        /// <summary>A uniformly spread point inside the sphere of radius 1.</summary>
        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    double px = generator.NextDouble() * 2.0 - 1.0;
                    double py = generator.NextDouble() * 2.0 - 1.0;
                    double pz = generator.NextDouble() * 2.0 - 1.0;
                    if (px * px + py * py + pz * pz <= 1.0)
                    {
                        return new Vector3((float)px, (float)py, (float)pz);
                    }
                }
            }
        }
    }
}
