namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// A texture that is pressed while the mouse button or a finger is down on it.
    /// </summary>
    public class GuiButton : GuiElementBase
    {
    }
}
