using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Game
{
    public static partial class Host
    {
        /// <summary>
        /// The on-screen stick a map's GuiManager makes on mobile (its JoystickPrefab).
        /// </summary>
        public const string JoystickPrefabPath = "GUI/Prefabs/JoystickPrefab";

        /// <summary>
        /// The HUD's prefabs: one element component each (the elements make their own textures),
        /// the text prefabs, the stick, and the crosshair that hangs before the camera.
        /// </summary>
        static partial void RegisterGuiPrefabs()
        {
            EngineHost.RegisterPrefab(Prefab.GuiButtonPrefab, root => root.AddComponent<GuiButton>());
            EngineHost.RegisterPrefab(Prefab.GuiButtonLabelPrefab, root => root.AddComponent<GuiButtonLabel>());
            EngineHost.RegisterPrefab(Prefab.GuiImagePrefab, root => root.AddComponent<GuiImage>());
            EngineHost.RegisterPrefab(Prefab.GuiLabelPrefab, root => root.AddComponent<GuiLabel>());
            EngineHost.RegisterPrefab(Prefab.GuiSliderPrefab, root => root.AddComponent<GuiSlider>());
            EngineHost.RegisterPrefab(Prefab.GuiSliderTeamPrefab, root => root.AddComponent<GuiSlider>());
            EngineHost.RegisterPrefab("GUI/Prefabs/GuiText", root => root.AddComponent<GuiText>());
            EngineHost.RegisterPrefab("GUI/Prefabs/GuiTextWithShadow", root => root.AddComponent<GuiText>());
            EngineHost.RegisterPrefab(JoystickPrefabPath, root => root.AddComponent<Joystick>());
            EngineHost.RegisterPrefab("Prefabs/ggui pricel", BuildCrossHair);
        }

        /// <summary>
        /// Needles for height and speed, the target cursor with its mark, the lock sign, the energy
        /// ring, the altitude tape and the static face whose material slots 1 and 2 show the digits.
        /// </summary>
        private static void BuildCrossHair(GameObject root)
        {
            Child(root, "cursor h");
            Child(root, "cursor s");
            Child(Child(root, "cursor t"), "mark");
            Child(root, "locked").AddComponent<MeshRenderer>();
            Child(root, "energy").AddComponent<MeshRenderer>();
            Child(root, "bg_alt").AddComponent<MeshRenderer>();
            Child(root, "bg_static").AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(), new Material(), new Material() };
        }
    }
}
