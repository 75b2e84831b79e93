/// <summary>
/// Marks every subclass as a round reward by overriding IsRoundReward to return true.
/// </summary>
public abstract class RewardRoundBase : RewardBase
{
    protected RewardRoundBase()
    {
    }

    public override bool IsRoundReward
    {
        get { return true; }
    }
}
