// Stand-in for the Unity engine's Resources: prefabs and assets the host registers; any other path gives a
// blank placeholder of the requested type, or of the type its path implies (no art is drawn or shipped).
using System;

namespace UnityEngine
{
    /// <summary>Assets loaded by path</summary>
    public static class Resources
    {
        /// <summary>The asset under the path</summary>
        public static Object Load(string path)
        {
            return Load(path, null);
        }

        /// <summary>The asset under the path, of the given type</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = EngineHost.LoadAsset(path);
            if (asset != null && (systemTypeInstance == null || systemTypeInstance.IsInstanceOfType(asset)))
            {
                return asset;
            }

            Type type = systemTypeInstance ?? ImpliedType(path);
            if (type == typeof(GameObject))
            {
                EngineHost.RegisterPrefab(path, root => { });
                return EngineHost.LoadAsset(path);
            }

            Object placeholder = (Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type, true);
            placeholder.name = path.Substring(path.LastIndexOf('/') + 1);
            EngineHost.RegisterAsset(path, placeholder);
            return placeholder;
        }

        private static Type ImpliedType(string path)
        {
            string lower = path.ToLowerInvariant();
            if (lower.Contains("shader"))
            {
                return typeof(Shader);
            }

            if (lower.Contains("material"))
            {
                return typeof(Material);
            }

            if (lower.Contains("sound") || lower.Contains("audio"))
            {
                return typeof(AudioClip);
            }

            if (lower.Contains("texture") || lower.Contains("skin"))
            {
                return typeof(Texture2D);
            }

            return typeof(GameObject);
        }
    }
}
