// SKELETON: declared from its callers, to be written for real.
/// <summary>Parameters of one GUI animation (scale type, texture, times, positions, opacity, rotation, scale, speed, loop flags) — 12-argument constructor.</summary>
public class AnimationData
{
    public AnimationData(object p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11)
    {
        throw new System.NotImplementedException();
    }
}
