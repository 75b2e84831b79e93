using RoundRewards = Assets.Resources.Objects.Helicopters.Scripts.Info.RoundRewards;

/// <summary>
/// The local helicopter's kills of the round. The rating passes kills of players on to the round
/// awards; kills of AI helicopters, which it leaves out, are passed on here.
/// </summary>
public class HelicopterRoundRewards
{
    public void KillHelicopter(Helicopter helicopter)
    {
        if (helicopter != null && helicopter.IsAi)
        {
            RoundRewards.AddKill(false, helicopter.UserId, (int)helicopter.Rank);
        }
    }
}
