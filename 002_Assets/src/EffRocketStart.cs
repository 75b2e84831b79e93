/// <summary>
/// The flash at a rocket muzzle; the helicopter model finds its rocket muzzles' effects by this type.
/// </summary>
public class EffRocketStart : EffFire
{
}
