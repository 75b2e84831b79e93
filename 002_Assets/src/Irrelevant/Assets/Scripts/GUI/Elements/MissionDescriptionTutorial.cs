// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>Static helpers for tutorial mission GUI (message slide animation, Next button, tutorial image parameters).</summary>
    public static class MissionDescriptionTutorial
    {
        public static bool AnimateGUIMessageSlide(ref global::UnityEngine.Rect p0, ref global::UnityEngine.GUIContent p1, ref float p2)
        {
            throw new System.NotImplementedException();
        }

        public static bool ButtonNext()
        {
            throw new System.NotImplementedException();
        }

        public static global::Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters InitTutorialImageParams(string p0)
        {
            throw new System.NotImplementedException();
        }

        public static global::Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters InitTutorialImageParams(string p0, global::UnityEngine.Color p1)
        {
            throw new System.NotImplementedException();
        }

        public static void MoveGUITextureRealativeItself(ref global::Irrelevant.Assets.Scripts.GUI.Elements.GuiImage p0, global::UnityEngine.Vector2 p1)
        {
            throw new System.NotImplementedException();
        }

        public static void ReinitGUIMessage(ref global::UnityEngine.Rect p0, ref bool p1, ref float p2)
        {
            throw new System.NotImplementedException();
        }

        public static global::UnityEngine.GUIStyle textAreaStyle { get; set; }
    }
}
