// SKELETON: declared from its callers, to be written for real.
/// <summary>Per-level game singleton (GameContent.Instance): prefabs (bullets, rockets, explosions), map limits, rating/chat/round state, level loading and helicopter (re)instantiation.</summary>
public class GameContent : UnityBehaviour
{
    public static global::Irrelevant.Assets.Scripts.Utils.Network.ServerInformation ActiveServer { get; set; }

    public void AddChatMessage(int p0, string p1)
    {
        throw new System.NotImplementedException();
    }

    public global::UnityEngine.GameObject AutoAimingRocket { get; set; }

    public global::UnityEngine.GameObject AutoAimingRocketSimple { get; set; }

    public global::UnityEngine.Object Bullet { get; set; }

    public global::UnityEngine.GameObject BulletExplosion { get; set; }

    public global::System.Collections.Generic.List<global::Plugins.GameCenter.ChatMessage> ChatMessages { get; set; }

    public static void ClearGameData()
    {
        throw new System.NotImplementedException();
    }

    public global::UnityEngine.Object Explosion { get; set; }

    public global::UnityEngine.GameObject ExplosionWater { get; set; }

    public static void FlaresOptionChanged()
    {
        throw new System.NotImplementedException();
    }

    public static global::UnityEngine.Quaternion GetRandomRotation()
    {
        throw new System.NotImplementedException();
    }

    public global::UnityEngine.GameObject GuiObject { get; set; }

    public global::UnityEngine.GameObject HelicopterExplosion { get; set; }

    public global::UnityEngine.GameObject HelicopterExplosionWater { get; set; }

    public void InitializeRating(float p0, string p1)
    {
        throw new System.NotImplementedException();
    }

    public static GameContent Instance { get; set; }

    public bool IsHelicopterInstantiated { get; set; }

    public bool IsPaused { get; set; }

    public bool IsWaitingForRound { get; set; }

    public void LoadNetworkLevel()
    {
        throw new System.NotImplementedException();
    }

    public void LoadTrainingLevel()
    {
        throw new System.NotImplementedException();
    }

    public Level Map { get; set; }

    public global::UnityEngine.Vector3 MapLimitMax { get; set; }

    public global::UnityEngine.Vector3 MapLimitMin { get; set; }

    public int MineHelicopterReinstantiationCount { get; set; }

    public HelicopterRoundRewards MineHelicopterRoundRewards { get; set; }

    public int MyCrashesByThisRound { get; set; }

    public static bool OutWorld(global::UnityEngine.Vector3 p0)
    {
        throw new System.NotImplementedException();
    }

    public global::Irrelevant.Assets.Scripts.World.Players.PlayersRating PlayersRating { get; set; }

    public void ReInstantiateHelicopter(global::UnityEngine.Vector3 p0, global::UnityEngine.Quaternion p1)
    {
        throw new System.NotImplementedException();
    }

    public global::UnityEngine.Object Rocket { get; set; }

    public global::UnityEngine.GameObject RocketExplosion { get; set; }

    public void ShowWaitForRoundDialog(int p0)
    {
        throw new System.NotImplementedException();
    }

    public void StartAutoRound()
    {
        throw new System.NotImplementedException();
    }
}
