using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Typed commands that play the game:
    ///   wait N            run N frames (1 when N is left out)
    ///   seconds S         run frames for S seconds of game time
    ///   click TEXT        click the button of the drawn text (the last one drawn with that text):
    ///                     the smallest click area holding the text, else the nearest one
    ///   clickat X Y       click a screen point (pixels from the top left); on a mobile platform the
    ///                     point is also touched
    ///   touch X Y         put a finger on a screen point and keep it there (the stick of the touch
    ///                     screens, a HUD button) until the next "touch" alone lifts it; while a finger
    ///                     is down it moves that finger there (a swipe: touch 480 400, touch 480 200, touch)
    ///   tilt X Y Z        hold the device at that gravity vector (Input.acceleration) until the next tilt
    ///   key KEY [N]       hold a key (a KeyCode name) for N frames (1 by default)
    ///   axis NAME V [N]   hold an input axis at V for N frames (then back to 0)
    ///   type TEXT         type text into the focused field (\n ends a line)
    ///   sleep S           run frames in real time for S seconds (for answers of the servers to come in)
    ///   print             print the screen: every recorded draw call as a line
    ///   quit              leave
    /// Lines starting with # are comments.
    /// </summary>
    public class Commands
    {
        private readonly TextWriter output;

        public Commands(TextWriter output)
        {
            this.output = output;
        }

        public void Run(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                return;
            }

            string[] words = line.Split(new[] { ' ' }, 2);
            string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
            string[] parts = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (words[0].ToLowerInvariant())
            {
                case "wait":
                    Frames(parts.Length > 0 ? int.Parse(parts[0]) : 1);
                    break;
                case "seconds":
                    Frames((int)Math.Ceiling(Number(parts[0]) / EngineHost.FrameSeconds));
                    break;
                case "click":
                    Click(rest);
                    break;
                case "clickat":
                    ClickAt(new Vector2(Number(parts[0]), Number(parts[1])));
                    break;
                case "touch":
                    Touch(parts.Length > 1 ? new Vector2(Number(parts[0]), Screen.height - Number(parts[1])) : (Vector2?)null);
                    break;
                case "tilt":
                    Input.acceleration = new Vector3(Number(parts[0]), Number(parts[1]), Number(parts[2]));
                    Frames(1);
                    break;
                case "key":
                    Hold(() => Input.SetKey(Key(parts[0]), true), () => Input.SetKey(Key(parts[0]), false), parts.Length > 1 ? int.Parse(parts[1]) : 1);
                    break;
                case "axis":
                    Hold(() => Input.SetAxis(parts[0], Number(parts[1])), () => Input.SetAxis(parts[0], 0f), parts.Length > 2 ? int.Parse(parts[2]) : 1);
                    break;
                case "type":
                    GUI.TypeText(rest.Replace("\\n", "\n"));
                    Frames(1);
                    break;
                case "sleep":
                    RealTime(Number(parts[0]));
                    break;
                case "print":
                    output.WriteLine("--- screen (" + EngineHost.LoadedLevelName + ", " + Time.time.ToString("0.0", CultureInfo.InvariantCulture) + " s) ---");
                    output.WriteLine(GUI.ScreenText());
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    output.WriteLine("Unknown command: " + line);
                    break;
            }
        }

        private static void Frames(int count)
        {
            for (int i = 0; i < count && !EngineHost.QuitRequested; i++)
            {
                EngineHost.Tick();
            }
        }

        private static void RealTime(float seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end && !EngineHost.QuitRequested)
            {
                Host.RunRealTimeFrame();
            }
        }

        private static void Hold(Action press, Action release, int frames)
        {
            press();
            Frames(frames);
            release();
            Frames(1);
        }

        private void Click(string text)
        {
            GuiDrawCall target = GUI.DrawCalls.LastOrDefault(call => call.Visible && call.Text == text)
                ?? GUI.DrawCalls.LastOrDefault(call => call.Visible && call.Text != null && call.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            if (target == null)
            {
                output.WriteLine("Nothing drawn reads: " + text);
                return;
            }

            // The text's middle as drawn from the left of its rectangle (8 pixels a character, 16 a line).
            Vector2 point = new Vector2(target.Rect.x + Mathf.Clamp(target.Text.Length * 8f, 0f, target.Rect.width) / 2f, target.Rect.y + Mathf.Min(target.Rect.height, 16f) / 2f);
            Rect area = ButtonHelper.Areas.OrderBy(candidate => Distance(candidate, point)).ThenBy(candidate => candidate.width * candidate.height).FirstOrDefault();
            if (area.width > 0f)
            {
                point = new Vector2(Mathf.Clamp(point.x, area.xMin + 1f, area.xMax - 1f), Mathf.Clamp(point.y, area.yMin + 1f, area.yMax - 1f));
            }

            ClickAt(point);
        }

        private static void ClickAt(Vector2 point)
        {
            GUI.Click(point.x, point.y);
            if (Version.IsMobileOs)
            {
                Input.SetTouches(new Touch(0, new Vector2(point.x, Screen.height - point.y), TouchPhase.Began));
            }

            Frames(1);
            Input.SetTouches();
        }

        private static void Touch(Vector2? point)
        {
            if (point.HasValue)
            {
                Input.SetTouches(new Touch(0, point.Value, Input.touchCount > 0 ? TouchPhase.Moved : TouchPhase.Began));
                Frames(1);
                Input.SetTouches(new Touch(0, point.Value, TouchPhase.Stationary));
            }
            else if (Input.touchCount > 0)
            {
                Input.SetTouches(new Touch(0, Input.touches[0].position, TouchPhase.Ended));
                Frames(1);
                Input.SetTouches();
            }
        }

        private static float Distance(Rect area, Vector2 point)
        {
            return Vector2.Distance(point, new Vector2(Mathf.Clamp(point.x, area.xMin, area.xMax), Mathf.Clamp(point.y, area.yMin, area.yMax)));
        }

        private static KeyCode Key(string name)
        {
            return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
        }

        private static float Number(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
