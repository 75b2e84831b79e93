/*
 * Shared game enums for player ranks, rewards, teams and interface languages. Every member has an
 * explicit integer value, so stored numbers keep their meaning if members are reordered.
 */
using UnityEngine;

/// <summary>
/// Ranks run without gaps from Recruit (0) to Marshal (12), so comparing two ranks compares their
/// seniority order.
/// </summary>
public enum Rank
{
	Recruit = 0,
    Corporal = 1,
    Sergeant = 2,
    SecondLieutenant = 3,
    FirstLieutenant = 4,
    Captain = 5,
    Major = 6,
	LieutenantColonel = 7,
	Colonel = 8,
	BrigadierGeneral = 9,
	MajorGeneral = 10,
	LieutenantGeneral = 11,
	Marshal = 12
}

/// <summary>
/// Reward ids start at 1, so default(Reward), which is 0, matches no member.
/// </summary>
public enum Reward
{
	GoldStarOfHero = 1,
	OrderForSpecialServices = 2,
	MedalOfHonor = 3,
	MedalOfOrderForServicesToMotherland = 4,
	MedalOfCourage = 5,
	NesterovMedal = 6,
	StGeorgeCrossOf4ThDegree = 7,
	StGeorgeCrossOf1StDegree = 8,
	GoldStarMedal = 9,
	PurpleHeartMedal = 10,
	AirForceMedalOfHonor = 11,
	DistinguishedFlyingCross = 12,
	BronzeStarMedal = 13,
	AirMedal = 14,
	AirmansMedal = 15,
	AirForceCross = 16,
	RewardSniper = 17,
	RewardWarrior = 18,
	RewardExperienced = 19,
	RewardImmortal = 20,
	RewardBulletproof = 21,
	RewardVendetta = 22,
	RewardHeadhunter = 23,
	RewardMassiveKiller = 24,
	RewardAssasin = 25,
	RewardProdigy = 26,
	RewardImmortalGold = 27,
	RewardBulletproofGold = 28,
	RewardVendettaGold = 29,
	RewardHeadhunterGold = 30,
	RewardMassiveKillerGold = 31,
	RewardAssasinGold = 32,
	RewardProdigyGold = 33
}

/// <summary>
/// Undefined (0) is what an unassigned Team field holds.
/// </summary>
public enum Team
{
	Undefined = 0,
	Team1 = 1,
	Team2 = 2
}

/// <summary>
/// Languages are numbered 0 to 6 without gaps; English (0) is the default value.
/// </summary>
public enum Language
{
	English = 0,
	Russian = 1,
	German = 2,
	French = 3,
	Spanish = 4,
	Chinese = 5,
	Korean = 6
}
