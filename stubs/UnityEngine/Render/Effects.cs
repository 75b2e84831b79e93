// Stand-in for the Unity engine's lights, particle effects, animations and vibration: plain holders whose playing state follows game time.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A light: its type, colour and intensity</summary>
    public class Light : Behaviour
    {
        /// <summary>Kind of light</summary>
        public LightType type { get; set; } = LightType.Point;

        /// <summary>Colour of the light</summary>
        public Color color { get; set; } = Color.white;

        /// <summary>Brightness</summary>
        public float intensity { get; set; } = 1f;

        /// <summary>The enabled lights of that type on active game objects (the layer is not looked at)</summary>
        public static Light[] GetLights(LightType type, int layer)
        {
            List<Light> lights = new List<Light>();
            foreach (Light light in EngineHost.FindAll<Light>())
            {
                if (light.enabled && light.gameObject.active && light.type == type)
                {
                    lights.Add(light);
                }
            }

            return lights.ToArray();
        }
    }

    /// <summary>Kinds of light</summary>
    public enum LightType
    {
        Directional,
        Point
    }

    /// <summary>A particle effect: plays for its duration of game time</summary>
    public class ParticleSystem : Component
    {
        private bool playing;
        private float startedAt;

        /// <summary>Seconds one play lasts; set by the host for effects that last otherwise</summary>
        public float duration { get; set; } = 1f;

        /// <summary>Whether new particles are made</summary>
        public bool enableEmission { get; set; } = true;

        /// <summary>Speed of the simulation</summary>
        public float playbackSpeed { get; set; } = 1f;

        /// <summary>True from Play until the duration has passed or Stop is called</summary>
        public bool isPlaying
        {
            get { return playing && Time.time < startedAt + duration; }
        }

        /// <summary>Starts playing from the beginning</summary>
        public void Play()
        {
            playing = true;
            startedAt = Time.time;
        }

        /// <summary>Starts playing, and with withChildren the particle systems of every object below this one too</summary>
        public void Play(bool withChildren)
        {
            Play();
            if (withChildren && transform != null)
            {
                PlayBelow(transform);
            }
        }

        /// <summary>Stops playing</summary>
        public void Stop()
        {
            playing = false;
        }

        private static void PlayBelow(Transform parent)
        {
            foreach (Transform child in parent.Children.ToArray())
            {
                foreach (Component component in child.gameObject.Components.ToArray())
                {
                    ParticleSystem system = component as ParticleSystem;
                    if (system != null && !system.IsDestroyed)
                    {
                        system.Play();
                    }
                }

                PlayBelow(child);
            }
        }
    }

    /// <summary>A (legacy) particle emitter</summary>
    public class ParticleEmitter : Component
    {
        /// <summary>Whether particles are emitted</summary>
        public bool emit { get; set; } = true;
    }

    /// <summary>Plays animation clips by name: here nothing plays</summary>
    public class Animation : Behaviour
    {
        /// <summary>Fades to the named clip</summary>
        public void CrossFade(string animation)
        {
        }
    }

    /// <summary>Handheld devices</summary>
    public static class Handheld
    {
        /// <summary>Vibrates the device: here nothing happens</summary>
        public static void Vibrate()
        {
        }
    }
}
