/*
 * Ranks start at 1, so the default value 0 names no member; None is 5.
 */
namespace Assets.Scripts.World.Players.Rewards
{
    public enum RewardDegree
    {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        None = 5
    }
}
