// Stand-in for the Unity engine's renderers, materials, shaders, meshes and render settings: plain holders of the values set on them (nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Draws a game object with its materials; here it only holds them</summary>
    public class Renderer : Component
    {
        // Readonly, so a clone made by Instantiate starts without copies of its own
        private readonly HashSet<Material> ownMaterials = new HashSet<Material>(ReferenceEqualityComparer.Instance);
        private Material[] materials = new Material[0];

        /// <summary>Whether the object is drawn</summary>
        public bool enabled { get; set; } = true;

        /// <summary>True when the renderer is enabled, its object active and its position inside the main camera's view</summary>
        public bool isVisible
        {
            get
            {
                if (!enabled || IsDestroyed || gameObject == null || !gameObject.active)
                {
                    return false;
                }

                Camera camera = Camera.main;
                return camera != null && camera.Sees(transform.position);
            }
        }

        /// <summary>
        /// The first material, this renderer's own: the first read replaces a shared material (or none) with a
        /// copy, so changing it changes this object only
        /// </summary>
        public Material material
        {
            get
            {
                if (materials.Length == 0)
                {
                    materials = new Material[1];
                }

                Material current = materials[0];
                if (current != null && ownMaterials.Contains(current))
                {
                    return current;
                }

                current = current != null ? new Material(current) : new Material();
                materials[0] = current;
                ownMaterials.Add(current);
                return current;
            }

            set
            {
                if (materials.Length == 0)
                {
                    materials = new Material[1];
                }

                materials[0] = value;
            }
        }

        /// <summary>All the materials, in slot order, as assigned (not copied)</summary>
        public Material[] sharedMaterials
        {
            get { return materials; }
            set { materials = value ?? new Material[0]; }
        }
    }

    /// <summary>Draws a mesh</summary>
    public class MeshRenderer : Renderer
    {
    }

    /// <summary>A material: a shader, a main texture, and the shader properties set on it</summary>
    public class Material : Object
    {
        private const string MainTextureProperty = "_MainTex";

        // Values by property name; a texture offset under the name followed by "_Offset"
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>A blank material</summary>
        public Material()
        {
        }

        /// <summary>A copy of another material, named after it</summary>
        public Material(Material source)
        {
            name = source.name + " (Instance)";
            shader = source.shader;
            properties = new Dictionary<string, object>(source.properties);
        }

        /// <summary>The shader</summary>
        public Shader shader { get; set; }

        /// <summary>The main texture (the "_MainTex" property)</summary>
        public Texture mainTexture
        {
            get
            {
                object texture;
                return properties.TryGetValue(MainTextureProperty, out texture) ? texture as Texture : null;
            }

            set { properties[MainTextureProperty] = value; }
        }

        /// <summary>Sets a colour property</summary>
        public void SetColor(string propertyName, Color color)
        {
            properties[propertyName] = color;
        }

        /// <summary>Sets a number property</summary>
        public void SetFloat(string propertyName, float value)
        {
            properties[propertyName] = value;
        }

        /// <summary>Sets a texture property</summary>
        public void SetTexture(string propertyName, Texture texture)
        {
            properties[propertyName] = texture;
        }

        /// <summary>Sets the offset of a texture property</summary>
        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            properties[propertyName + "_Offset"] = offset;
        }

        /// <summary>Sets a vector property</summary>
        public void SetVector(string propertyName, Vector4 vector)
        {
            properties[propertyName] = vector;
        }
    }

    /// <summary>A shader: only its name</summary>
    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();

        /// <summary>The shader of that name (the same object each time)</summary>
        public static Shader Find(string name)
        {
            string key = name ?? string.Empty;
            Shader shader;
            if (!found.TryGetValue(key, out shader))
            {
                shader = new Shader();
                shader.name = key;
                found[key] = shader;
            }

            return shader;
        }
    }

    /// <summary>A mesh: only its texture coordinates</summary>
    public class Mesh : Object
    {
        /// <summary>First set of texture coordinates</summary>
        public Vector2[] uv { get; set; } = new Vector2[0];

        /// <summary>Second set of texture coordinates</summary>
        public Vector2[] uv1 { get; set; } = new Vector2[0];
    }

    /// <summary>Holds the mesh a mesh renderer draws</summary>
    public class MeshFilter : Component
    {
        private Mesh meshData;

        /// <summary>The mesh; a blank one is made on first read when none was set</summary>
        public Mesh mesh
        {
            get
            {
                if (ReferenceEquals(meshData, null))
                {
                    meshData = new Mesh();
                }

                return meshData;
            }

            set { meshData = value; }
        }
    }

    /// <summary>A camera's own sky</summary>
    public class Skybox : Behaviour
    {
        /// <summary>The sky's material</summary>
        public Material material { get; set; }
    }

    /// <summary>Scene-wide rendering settings</summary>
    public static class RenderSettings
    {
        /// <summary>Colour of the ambient light</summary>
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);

        /// <summary>The scene's sky material, or null</summary>
        public static Material skybox { get; set; }
    }
}
