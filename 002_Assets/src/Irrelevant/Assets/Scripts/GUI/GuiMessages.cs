using System.Collections.Generic;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The feed of short messages ("+50 XP", who shot whom) at the top centre: the newest on the
    /// top line, older ones sliding a line down, each gone after its time.
    /// </summary>
    public class GuiMessages
    {
        /// <summary>
        /// Layout units from the screen's top to the first line, between lines, and slid per second.
        /// </summary>
        private const float Top = 110f;
        private const float LineHeight = 36f;
        private const float SlideSpeed = 180f;

        private readonly List<GuiText> texts = new List<GuiText>();

        private readonly float scale;

        private readonly bool isShadowed;

        public GuiMessages(float scale, bool isShadowed)
        {
            this.scale = scale;
            this.isShadowed = isShadowed;
        }

        public void AddMessage(string message, float timer, Color color)
        {
            texts.Insert(0, GuiTextManager.CreateText(message, LinePosition(0), color, timer, isShadowed));
        }

        public void Update(float deltaTime)
        {
            texts.RemoveAll(text => text == null);
            for (int i = 0; i < texts.Count; i++)
            {
                Vector2 target = LinePosition(i);
                Vector2 position = texts[i].Position;
                position.y = Mathf.Max(target.y, position.y - SlideSpeed * scale * deltaTime);
                texts[i].Position = position;
            }
        }

        private Vector2 LinePosition(int line)
        {
            return new Vector2(Screen.width * 0.5f, Screen.height - (Top + LineHeight * line) * scale);
        }
    }
}
