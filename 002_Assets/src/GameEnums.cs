/// <summary>
/// Game-wide enums for audio cues, camera views and bot behaviour states; every member has an
/// explicit value starting at 0.
/// </summary>
public enum AudioEvent
{
	FireMachineGun = 0,
	FireRocketWithTargeting = 1,
	FireRocketWithoutTargeting = 2,
	HitVehicleWithBullet = 3,
	HitVehicleWithRocket = 4,
	HitObjectWithBullet = 5,
	HitObjectWithRocket = 6,
	HitWaterWithBullet = 7,
	HitWaterWithRocket = 8,
	ExplosionHelicopter = 9,
	ExplosionHelicopterWater = 10,
	ExplosionObject = 11,
	CollisionHelicopter = 12,
	PickUpHealth = 13,
	PickUpWeapon = 14,
	AimIsBeenTargeting = 15,
	AimIsTargeted = 16,
	LowHealth = 17,
	UnderAttack = 18,
	MenuClick = 19,
	Ring = 20,
	MissionComplete = 21,
	MissionFailed = 22,
	MoneyCounter = 23
}

/// <summary>
/// ThirdPerson (0) is the default value of a CameraState field.
/// </summary>
public enum CameraState
{
	ThirdPerson = 0,
	FrontView = 1,
	InCockpit = 2
}

/// <summary>
/// Find (0) is the state an unassigned field holds.
/// </summary>
public enum HelicopterBotState
{
	Find = 0,
	Attack = 1,
	Death = 2,
	Wait = 3
}
