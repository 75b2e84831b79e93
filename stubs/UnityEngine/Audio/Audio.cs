// Stand-in for the Unity engine's audio: sources that play clips for their length in game time and record each sound played (nothing is heard).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A sound: here only its length</summary>
    public class AudioClip : Object
    {
        /// <summary>Seconds the clip lasts: one for every clip</summary>
        public float length { get; } = 1f;
    }

    /// <summary>Plays a clip; each Play is recorded in PlayLog</summary>
    public class AudioSource : Behaviour
    {
        /// <summary>How many entries PlayLog keeps</summary>
        private const int PlayLogLimit = 200;

        private bool playing;
        private float startedAt;

        /// <summary>The last sounds played, oldest first, as "clip on object" (for the host)</summary>
        public static List<string> PlayLog { get; } = new List<string>();

        /// <summary>The clip to play</summary>
        public AudioClip clip { get; set; }

        /// <summary>Whether the clip repeats until stopped</summary>
        public bool loop { get; set; }

        /// <summary>Whether the clip plays when the source wakes; held only</summary>
        public bool playOnAwake { get; set; } = true;

        /// <summary>Loudness, 0 to 1</summary>
        public float volume { get; set; } = 1f;

        /// <summary>Playback speed and pitch factor</summary>
        public float pitch { get; set; } = 1f;

        /// <summary>Distance beyond which the sound no longer fades</summary>
        public float maxDistance { get; set; } = 500f;

        /// <summary>How much the sound is placed in space (0 flat, 1 fully 3D)</summary>
        public float panLevel { get; set; } = 1f;

        /// <summary>Spread of a 3D sound in degrees</summary>
        public float spread { get; set; }

        /// <summary>How the sound fades with distance</summary>
        public AudioRolloffMode rolloffMode { get; set; } = AudioRolloffMode.Logarithmic;

        /// <summary>True from Play until the clip's length (divided by the pitch) has passed, for ever when looping, or until Stop</summary>
        public bool isPlaying
        {
            get
            {
                if (!playing || ReferenceEquals(clip, null))
                {
                    return false;
                }

                if (loop)
                {
                    return true;
                }

                float speed = Math.Abs(pitch);
                return speed == 0f || Time.time < startedAt + clip.length / speed;
            }
        }

        /// <summary>Plays the clip from the start and records it; without a clip nothing plays</summary>
        public void Play()
        {
            if (ReferenceEquals(clip, null))
            {
                playing = false;
                return;
            }

            playing = true;
            startedAt = Time.time;
            string clipName = string.IsNullOrEmpty(clip.name) ? "(unnamed clip)" : clip.name;
            string objectName = gameObject != null ? gameObject.name : "(no object)";
            PlayLog.Add(clipName + " on " + objectName);
            if (PlayLog.Count > PlayLogLimit)
            {
                PlayLog.RemoveRange(0, PlayLog.Count - PlayLogLimit);
            }
        }

        /// <summary>Stops playing</summary>
        public void Stop()
        {
            playing = false;
        }
    }

    /// <summary>The ear of the scene</summary>
    public class AudioListener : Behaviour
    {
        /// <summary>Overall loudness, 0 to 1</summary>
        public static float volume { get; set; } = 1f;
    }

    /// <summary>How a sound fades with distance</summary>
    public enum AudioRolloffMode
    {
        Logarithmic,
        Linear
    }
}
