// Stand-in for the Unity engine's iPhoneKeyboard: the handheld's on-screen keyboard, fed by the host's GUI.TypeText.
namespace UnityEngine
{
    /// <summary>The on-screen keyboard of a handheld; the host types into it with GUI.TypeText</summary>
    public sealed class iPhoneKeyboard
    {
        private static iPhoneKeyboard opened;

        private iPhoneKeyboard(string text)
        {
            this.text = text ?? string.Empty;
            active = true;
        }

        /// <summary>The text typed so far, starting with the text it was opened with</summary>
        public string text { get; set; }

        /// <summary>Whether the keyboard is shown</summary>
        public bool active { get; set; }

        /// <summary>True once the user ended the input (the host typed a line break)</summary>
        public bool done { get; private set; }

        /// <summary>Shows the keyboard with the given text; the later arguments are held by a real device only</summary>
        public static iPhoneKeyboard Open(string text, iPhoneKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
        {
            opened = new iPhoneKeyboard(text);
            return opened;
        }

        /// <summary>Gives typed text to the keyboard opened last if it is still shown; a final line break ends the input</summary>
        internal static bool Receive(string typed)
        {
            if (opened == null || !opened.active || opened.done)
            {
                return false;
            }

            bool ends = typed.EndsWith("\n");
            opened.text += typed.TrimEnd('\n', '\r');
            if (ends)
            {
                opened.done = true;
                opened.active = false;
            }

            return true;
        }

        internal static void Reset()
        {
            opened = null;
        }
    }

    /// <summary>Layouts of the on-screen keyboard</summary>
    public enum iPhoneKeyboardType
    {
        Default,
        ASCIICapable,
        NumberPad
    }
}
