// SKELETON: declared from its callers, to be written for real.
/// <summary>Rocket-launch visual effect component; must derive from EffFire (passed where EffFire is expected).</summary>
public class EffRocketStart : EffFire
{
}
