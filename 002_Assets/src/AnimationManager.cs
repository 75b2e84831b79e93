// SKELETON: declared from its callers, to be written for real.
/// <summary>Static GUI animation scheduler: Add(AnimationType, AnimationData, bool) and duration constants.</summary>
public static class AnimationManager
{
    public static void Add(AnimationType p0, AnimationData p1, bool p2)
    {
        throw new System.NotImplementedException();
    }

/// <summary>Nested static class of animation duration constants (DialogExit).</summary>
        public static class AnimationDuration
    {
        public static float DialogExit { get; set; }
    }
}
