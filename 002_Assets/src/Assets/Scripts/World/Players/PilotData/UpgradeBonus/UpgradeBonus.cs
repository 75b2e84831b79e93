/*
 * Six kinds, Xp 0 through Radar 5, in a different order from Product's boosts.
 */
namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    public enum UpgradeBonus
    {
        Xp,
        Repair,
        Shield,
        Gesture,
        Silver,
        Radar
    }
}
