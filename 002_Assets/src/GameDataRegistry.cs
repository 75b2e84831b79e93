/// <summary>
/// Helicopter upgrade kinds and levels; level 0 means no upgrade.
/// </summary>
public enum HelicopterUpgradeType
{
	Speed = 0,
	Strength = 1,
	Bullet = 2,
	Rocket = 3,
    AutoAimingRocket = 4
}

public enum HelicopterUpgradeLevel
{
	WithoutUpgrade = 0,
	Level1 = 1,
	Level2 = 2,
	Level3 = 3
}
