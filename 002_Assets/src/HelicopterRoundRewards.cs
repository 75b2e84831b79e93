// SKELETON: declared from its callers, to be written for real.
/// <summary>The local helicopter's tally of the round (kills), passed on to RoundRewards.</summary>
public class HelicopterRoundRewards
{
    public void KillHelicopter(Helicopter helicopter)
    {
        throw new System.NotImplementedException();
    }
}
