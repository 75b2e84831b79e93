/// <summary>
/// A helicopter of the older weapon system (Weapon, BulletWeapon, RocketWeapon) that its bullets and
/// rockets damage.
/// </summary>
public class HelicopterControl : PlayerGameObject
{
}
