using System.Reflection;
using Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

namespace Game
{
    public static partial class Host
    {
        /// <summary>
        /// The menu scene (its screen and the store plugin's callback object), the loading scene,
        /// the scene of an unsupported device, and the hangar's display helicopters.
        /// </summary>
        static partial void RegisterMenuScenes()
        {
            EngineHost.RegisterScene(Level.Menu.ToString(), () =>
            {
                new GameObject("GuiMenuManager").AddComponent<GuiMenuManager>();
                new GameObject("StoreKitManager").AddComponent<StoreKitManager>();
            });
            EngineHost.RegisterScene(Level.Loading.ToString(), () => new GameObject("GuiMenuLoadingLevel").AddComponent<GuiMenuLoadingLevel>());
            EngineHost.RegisterScene(Level.NotSupportedDevice.ToString(), () => { });

            foreach (FieldInfo field in typeof(HelicopterPrefab).GetFields())
            {
                string path = (string)field.GetValue(null);
                if (path.EndsWith(" sh"))
                {
                    EngineHost.RegisterPrefab(path, BuildHangarHelicopter);
                }
            }
        }

        /// <summary>
        /// A display helicopter: a body with its rotors, as the hangar looks them up.
        /// </summary>
        private static void BuildHangarHelicopter(GameObject root)
        {
            GameObject bodyObject = new GameObject("bodyObject");
            bodyObject.transform.parent = root.transform;
            GameObject body = new GameObject("body");
            body.transform.parent = bodyObject.transform;
            body.AddComponent<MeshRenderer>();
            foreach (string rotor in new[] { "rotor", "rotor_back" })
            {
                new GameObject(rotor).transform.parent = body.transform;
            }
        }
    }
}
