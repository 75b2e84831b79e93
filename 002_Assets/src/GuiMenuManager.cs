// SKELETON: declared from its callers, to be written for real.
/// <summary>Main-menu MonoBehaviour singleton: menu texture cache, label style, AwakeDialog().</summary>
public class GuiMenuManager : UnityBehaviour
{
    public void AwakeDialog()
    {
        throw new System.NotImplementedException();
    }

    public static GuiMenuManager Instance { get; set; }

    public global::UnityEngine.GUIStyle LabelStyle { get; set; }

    public global::System.Collections.Generic.IDictionary<string, global::UnityEngine.Texture> MainMenuTextures { get; set; }
}
