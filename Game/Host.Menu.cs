using System.Collections.Generic;
using System.Reflection;
using Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

namespace Game
{
    public static partial class Host
    {
        /// <summary>
        /// Sizes of the blank menu textures that windows, buttons and scroll areas are measured by
        /// (the art is not shipped; other textures stay 64 by 64).
        /// </summary>
        private static readonly Dictionary<string, int[]> MenuTextureSizes = new Dictionary<string, int[]>
            {
                { "MenuMainWindow", new[] { 720, 520 } },
                { "MenuMainWindowSmall", new[] { 730, 450 } },
                { "MenuMainWindowHead", new[] { 400, 50 } },
                { "MenuProfileItem", new[] { 700, 150 } },
                { "MenuCorners", new[] { 150, 86 } },
                { "MenuCornersBold", new[] { 150, 86 } },
                { "MenuLeftButton", new[] { 150, 50 } },
                { "MenuRightButton", new[] { 170, 50 } },
                { "MenuRightLeftButton", new[] { 170, 50 } },
                { "MenuConfirmButton", new[] { 182, 50 } },
                { "MenuSliderBack", new[] { 330, 58 } },
                { "MenuSliderBackBig", new[] { 580, 58 } },
            };

        /// <summary>
        /// The menu scene (its screen and the store plugin's callback object), the loading scene,
        /// the scene of an unsupported device, the hangar's display helicopters and the sizes of
        /// the menu textures.
        /// </summary>
        static partial void RegisterMenuScenes()
        {
            foreach (KeyValuePair<string, int[]> size in MenuTextureSizes)
            {
                foreach (string variant in new[] { string.Empty, "Pushed", "Marked" })
                {
                    string name = size.Key + variant;
                    EngineHost.RegisterAsset("GUI/Textures/Menu3/" + name, new Texture2D { name = name, width = size.Value[0], height = size.Value[1] });
                }
            }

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
