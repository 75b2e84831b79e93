using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the menu's texture animations: the menu manager advances them every frame and the main
/// menu draws them.
/// </summary>
public static class AnimationManager
{
    private static readonly List<KeyValuePair<AnimationType, AnimationData>> Animations = new List<KeyValuePair<AnimationType, AnimationData>>();

    /// <summary>
    /// With replaceSameType the animations already running for that type are dropped first.
    /// </summary>
    public static void Add(AnimationType animationType, AnimationData animationData, bool replaceSameType)
    {
        if (replaceSameType)
        {
            Animations.RemoveAll(animation => animation.Key == animationType);
        }

        Animations.Add(new KeyValuePair<AnimationType, AnimationData>(animationType, animationData));
    }

    public static void Update()
    {
        foreach (var animation in Animations.ToArray())
        {
            AnimationData data = animation.Value;
            data.Progress += data.Speed * Time.deltaTime;
            if (data.Progress >= 1f)
            {
                if (data.Loop)
                {
                    data.Progress -= 1f;
                }
                else if (!data.KeepLastFrame)
                {
                    Animations.Remove(animation);
                }
            }
        }
    }

    public static void OnGui()
    {
        foreach (var animation in Animations)
        {
            AnimationData data = animation.Value;
            float progress = Mathf.Clamp01(data.Progress);
            float scale = 1f - data.ScaleFactor * (1f - progress);
            ColorHelper.SetOpacity(Mathf.Lerp(data.StartOpacity, data.EndOpacity, progress));
            GUI.DrawTexture(RectHelper.CreateScaledRect(data.ScaleType, (int)Mathf.Lerp(data.StartLeft, data.EndLeft, progress), data.Top, (int)(data.Texture.width * scale), (int)(data.Texture.height * scale), -1, data.TopNotScaleFrom), data.Texture);
        }

        ColorHelper.ResetOpacity();
    }

    /// <summary>
    /// Durations, in seconds, shared by the menu's transitions.
    /// </summary>
    public static class AnimationDuration
    {
        public const float DialogExit = 0.3f;
    }
}
