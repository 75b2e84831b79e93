// SKELETON: declared from its callers, to be written for real.
/// <summary>Static weapon update helper (UpdateGuns with fire timers).</summary>
public static class GunUtils
{
    public static void UpdateGuns(Helicopter p0, global::Irrelevant.Assets.Scripts.Utils.ActionTimer p1, global::Irrelevant.Assets.Scripts.Utils.ActionTimer p2, global::Irrelevant.Assets.Scripts.Utils.ActionTimer p3)
    {
        throw new System.NotImplementedException();
    }
}
