/*
 * Creates the button only on iOS and copies its pressed state into IsFacebookPressed each time
 * Update runs. Off iOS, or before Init, the button stays null: Visible reads false, setting it is
 * ignored, and the flag stays false.
 */
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The Facebook button of the iOS HUD, left of the menu button; other platforms have none.
    /// </summary>
    public class GuiFacebookButton
    {
        private GuiButton button;

        public bool IsFacebookPressed { get; private set; }

        public bool Visible
        {
            get { return button != null && button.Visible; }
            set
            {
                if (button != null)
                {
                    button.Visible = value;
                }
            }
        }

        public void Init()
        {
            if (Version.IsIOs)
            {
                GuiManager.Instance.InitGuiElement(out button, new GuiElementInitParameters
                {
                    TexturePath = Texture.Facebook,
                    Position = new Vector2(-344f, -48.5f),
                    Align = Vector2.one,
                });
            }
        }

        public void Update()
        {
            // A hidden button counts as not pressed, because IsPressed checks visibility first.
            IsFacebookPressed = button != null && button.IsPressed;
        }
    }
}
