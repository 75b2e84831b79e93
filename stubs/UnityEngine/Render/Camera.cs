// Stand-in for the Unity engine's Camera: the values set on it, the main camera, and a real perspective projection of world points to screen pixels.
using System;

namespace UnityEngine
{
    /// <summary>A camera: holds its settings; nothing is drawn</summary>
    public class Camera : Behaviour
    {
        private float nearPlane = 0.3f;

        /// <summary>The first enabled camera on an active game object, or null</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera camera in EngineHost.FindAll<Camera>())
                {
                    if (camera.enabled && camera.gameObject.active)
                    {
                        return camera;
                    }
                }

                return null;
            }
        }

        /// <summary>Same as main</summary>
        public static Camera mainCamera
        {
            get { return main; }
        }

        /// <summary>Vertical field of view in degrees</summary>
        public float fieldOfView { get; set; } = 60f;

        /// <summary>Distance of the near clipping plane</summary>
        public float near
        {
            get { return nearPlane; }
            set { nearPlane = value; }
        }

        /// <summary>Distance of the near clipping plane (same as near)</summary>
        public float nearClipPlane
        {
            get { return nearPlane; }
            set { nearPlane = value; }
        }

        /// <summary>Distance of the far clipping plane</summary>
        public float far { get; set; } = 1000f;

        /// <summary>Layers the camera sees (bit 1 &lt;&lt; layer); every layer by default</summary>
        public int cullingMask { get; set; } = -1;

        /// <summary>What the camera clears its image to</summary>
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

        /// <summary>Texture the camera draws into instead of the screen, or null</summary>
        public RenderTexture targetTexture { get; set; }

        /// <summary>
        /// A world point on the camera's image: x, y in pixels from the bottom left (of the screen, or of the
        /// target texture), z the distance along the camera's forward axis
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float width = targetTexture != null ? targetTexture.width : Screen.width;
            float height = targetTexture != null ? targetTexture.height : Screen.height;
            float aspect = height > 0f ? width / height : 1f;
            float focal = 1f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
            float depth = Math.Abs(local.z) < 1e-6f ? (local.z < 0f ? -1e-6f : 1e-6f) : local.z;
            float x = local.x * focal / (aspect * depth);
            float y = local.y * focal / depth;
            return new Vector3((x + 1f) * 0.5f * width, (y + 1f) * 0.5f * height, local.z);
        }

        /// <summary>True when the world point is in front of the camera, between its clipping planes and inside its image</summary>
        internal bool Sees(Vector3 position)
        {
            Vector3 screen = WorldToScreenPoint(position);
            float width = targetTexture != null ? targetTexture.width : Screen.width;
            float height = targetTexture != null ? targetTexture.height : Screen.height;
            return screen.z >= nearPlane && screen.z <= far && screen.x >= 0f && screen.x <= width && screen.y >= 0f && screen.y <= height;
        }
    }

    /// <summary>What a camera clears its image to before drawing</summary>
    public enum CameraClearFlags
    {
        Skybox,
        SolidColor,
        Depth,
        Nothing
    }
}
