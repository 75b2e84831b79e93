using System.Collections.Generic;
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
        /// the scene of an unsupported device and the sizes of the menu textures.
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
        }

        /// <summary>
        /// A display helicopter: a body with its rotors, as the hangar looks them up.
        /// </summary>
        private static void BuildHangarHelicopter(GameObject root)
        {
            GameObject body = Child(Child(root, "bodyObject"), "body");
            body.AddComponent<MeshRenderer>();
            Child(body, "rotor");
            Child(body, "rotor_back");
        }
    }
}
