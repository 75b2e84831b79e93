using UnityEngine;

/// <summary>
/// One texture animation: it moves from the start to the end left, fades from the start to the
/// end opacity and grows from (1 - scaleFactor) to full size while its progress runs from 0 to 1
/// at speed per second; a looping one starts over, another keeps its last frame if asked to.
/// </summary>
public class AnimationData
{
    public readonly ScaleType ScaleType;
    public readonly Texture Texture;
    public readonly int Top;
    public readonly int TopNotScaleFrom;
    public readonly int StartLeft;
    public readonly int EndLeft;
    public readonly float StartOpacity;
    public readonly float EndOpacity;
    public readonly float ScaleFactor;
    public readonly float Speed;
    public readonly bool Loop;
    public readonly bool KeepLastFrame;

    /// <summary>
    /// From 0 at the start to 1 at the end.
    /// </summary>
    public float Progress;

    public AnimationData(ScaleType scaleType, Texture texture, int top, int topNotScaleFrom, int startLeft, int endLeft, float startOpacity, float endOpacity, float scaleFactor, float speed, bool loop, bool keepLastFrame)
    {
        ScaleType = scaleType;
        Texture = texture;
        Top = top;
        TopNotScaleFrom = topNotScaleFrom;
        StartLeft = startLeft;
        EndLeft = endLeft;
        StartOpacity = startOpacity;
        EndOpacity = endOpacity;
        ScaleFactor = scaleFactor;
        Speed = speed;
        Loop = loop;
        KeepLastFrame = keepLastFrame;
    }
}
