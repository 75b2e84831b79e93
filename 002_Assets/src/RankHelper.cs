/*
 * Maps a pilot's rank to experience thresholds, gold amounts, display names and textures. It also
 * maps each helicopter model to the rank that unlocks it and to experience and money multipliers.
 * The tables are switch statements. GetRankByExperience scans the experience table, while
 * CanThatRankHaveHelicopter and GetNewHelicoptersForRank build on the minimum-rank table. Rank
 * comparisons and GetNextRank use the underlying numeric order of Rank, so they follow seniority
 * only while the enum declares ranks from Recruit up to Marshal. Names and textures depend on
 * outside shared state: the profile's language and the texture table of CommonGameObject.Instance.
 */
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Device;
using UnityEngine;

#region RankHelper

public static class RankHelper
{
    /// <summary>
    /// True when rank is at or above the model's minimum rank from GetMinRankForHelicopter. For
    /// example, Mi24 needs FirstLieutenant, so a Captain may have it and a Sergeant may not, given
    /// Rank ordered by seniority. Models that fall to the default branch there need only Recruit,
    /// so every rank can have them.
    /// </summary>
    public static bool CanThatRankHaveHelicopter(Rank rank, HelicopterModelType helicopterModelType)
    {
        return rank >= GetMinRankForHelicopter(helicopterModelType);
    }

    /// <summary>
    /// Returns a fixed factor per model. Models sharing a case share a factor: Md500 and Uh1 both
    /// get 1, and Rah66 and Rah66Shambi both get 2.6. Any model not named in a case gets the
    /// default of 1, the same as the starting models. The money multiplier is derived from this
    /// value, so editing a factor here changes both rewards.
    /// </summary>
    public static float GetHelicopterExperienceMultiplier(HelicopterModelType helicopterModelType)
    {
        // This starting value is always replaced, because every case and the default assign res.
        var res = 0f;
        switch (helicopterModelType)
        {
            case HelicopterModelType.Md500:
            case HelicopterModelType.Uh1:
                {
                    res = 1;
                }
                break;
            case HelicopterModelType.Ch14:
            case HelicopterModelType.W3A:
                {
                    res = 1.05f;
                }
                break;
            case HelicopterModelType.Lynx:
            case HelicopterModelType.Csh2:
                {
                    res = 1.11f;
                }
                break;
            case HelicopterModelType.Mi8:
                {
                    res = 1.17f;
                }
                break;
            case HelicopterModelType.As332:
                {
                    res = 1.2285f;
                }
                break;
            case HelicopterModelType.Mi24:
                {
                    res = 1.33f;
                }
                break;
            case HelicopterModelType.Ah1W:
                {
                    res = 1.463f;
                }
                break;
            case HelicopterModelType.Pah2:
                {
                    res = 1.5f;
                }
                break;
            case HelicopterModelType.Ka50:
                {
                    res = 1.725f;
                }
                break;
            case HelicopterModelType.Ka52:
                {
                    res = 1.67f;
                }
                break;
            case HelicopterModelType.Ah64:
                {
                    res = 2.004f;
                }
                break;
            case HelicopterModelType.Mi28:
                {
                    res = 1.83f;
                }
                break;
            case HelicopterModelType.Uh60:
                {
                    res = 2.2875f;
                }
                break;
            case HelicopterModelType.Rah66:
            case HelicopterModelType.Rah66Shambi:
                {
                    res = 2.6f;
                }
                break;
            case HelicopterModelType.Ka58:
                {
                    res = 2;
                }
                break;
            case HelicopterModelType.X2:
                {
                    res = 2.92f;
                }
                break;
            case HelicopterModelType.At99:
                {
                    res = 3.27f;
                }
                break;
            case HelicopterModelType.Ka85:
                {
                    res = 3.5f;
                }
                break;
            default:
                {
                    res = 1;
                }
                break;
        }

        return res;
    }

    /// <summary>
    /// The money factor is always exactly twice the experience factor. For example, Mi24 gives 2 ×
    /// 1.33 = 2.66, Ka85 gives 7, and an unlisted model gives 2.
    /// </summary>
    public static float GetHelicopterMoneyMultiplier(HelicopterModelType helicopterModelType)
    {
        return 2*GetHelicopterExperienceMultiplier(helicopterModelType);
    }


    /// <summary>
    /// Experience needed to hold each rank, rising from 0 for Recruit to 20,000,000 for Marshal.
    /// GetRankByExperience depends on these values increasing in rank order. A Rank value with no
    /// case returns 0.
    /// </summary>
    public static int GetMinExperienceForRank(Rank rank)
    {
        var experience = 0;

        switch (rank)
        {
            case Rank.Recruit:
                experience = 0;
                break;
            case Rank.Corporal:
                experience = 35000;
                break;
            case Rank.Sergeant:
                experience = 100000;
                break;
            case Rank.SecondLieutenant:
                experience = 220000;
                break;
            case Rank.FirstLieutenant:
                experience = 450000;
                break;
            case Rank.Captain:
                experience = 1000000;
                break;
            case Rank.Major:
                experience = 1700000;
                break;
            case Rank.LieutenantColonel:
                experience = 2600000;
                break;
            case Rank.Colonel:
                experience = 3700000;
                break;
            case Rank.BrigadierGeneral:
                experience = 5000000;
                break;
            case Rank.MajorGeneral:
                experience = 6500000;
                break;
            case Rank.LieutenantGeneral:
                experience = 8000000;
                break;
            case Rank.Marshal:
                experience = 20000000;
                break;
        }

        return experience;
    }

    /// <summary>
    /// Gold amount per rank, from 0 for Recruit to 100 for Marshal. Neighbouring ranks often share
    /// an amount, such as 15 for both lieutenant ranks and 30 for both general ranks below
    /// LieutenantGeneral. A rank with no case returns 0.
    /// </summary>
    public static int GetGoldRewardForRank(Rank rank)
    {
        var reward = 0;

        switch (rank)
        {
            case Rank.Recruit:
                reward = 0;
                break;
            case Rank.Corporal:
                reward = 5;
                break;
            case Rank.Sergeant:
                reward = 10;
                break;
            case Rank.SecondLieutenant:
                reward = 15;
                break;
            case Rank.FirstLieutenant:
                reward = 15;
                break;
            case Rank.Captain:
                reward = 20;
                break;
            case Rank.Major:
                reward = 20;
                break;
            case Rank.LieutenantColonel:
                reward = 25;
                break;
            case Rank.Colonel:
                reward = 25;
                break;
            case Rank.BrigadierGeneral:
                reward = 30;
                break;
            case Rank.MajorGeneral:
                reward = 30;
                break;
            case Rank.LieutenantGeneral:
                reward = 50;
                break;
            case Rank.Marshal:
                reward = 100;
                break;
        }

        return reward;
    }

    /// <summary>
    /// Lowest rank allowed to have each model. Several models share a rank; for example, Ka52 and
    /// Ah64 both need Major, and Rah66 and Rah66Shambi both need Colonel. The default branch makes
    /// any model not named here available from Recruit.
    /// </summary>
    public static Rank GetMinRankForHelicopter(HelicopterModelType helicopterModelType)
    {
        Rank minRank;

        switch (helicopterModelType)
        {
            case HelicopterModelType.Ka52:
                minRank = Rank.Major;
                break;
            case HelicopterModelType.Ka58:
                minRank = Rank.BrigadierGeneral;
                break;
            case HelicopterModelType.Ka85:
                minRank = Rank.Marshal;
                break;
            case HelicopterModelType.Mi24:
                minRank = Rank.FirstLieutenant;
                break;
            case HelicopterModelType.Rah66:
            case HelicopterModelType.Rah66Shambi:
                minRank = Rank.Colonel;
                break;
            case HelicopterModelType.Ah64:
                minRank = Rank.Major;
                break;
            case HelicopterModelType.Uh1:
                minRank = Rank.Recruit;
                break;
            case HelicopterModelType.As332:
                minRank = Rank.SecondLieutenant;
                break;
            case HelicopterModelType.Pah2:
                minRank = Rank.Captain;
                break;
            case HelicopterModelType.Ah1W:
                minRank = Rank.FirstLieutenant;
                break;
            case HelicopterModelType.Mi8:
                minRank = Rank.SecondLieutenant;
                break;
            case HelicopterModelType.Md500:
                minRank = Rank.Recruit;
                break;
            case HelicopterModelType.Ka50:
                minRank = Rank.Captain;
                break;
            case HelicopterModelType.Uh60:
                minRank = Rank.LieutenantColonel;
                break;
            case HelicopterModelType.Mi28:
                minRank = Rank.LieutenantColonel;
                break;
            case HelicopterModelType.X2:
                minRank = Rank.MajorGeneral;
                break;
            case HelicopterModelType.At99:
                minRank = Rank.LieutenantGeneral;
                break;
            case HelicopterModelType.Ch14:
                minRank = Rank.Corporal;
                break;
            case HelicopterModelType.W3A:
                minRank = Rank.Corporal;
                break;
            case HelicopterModelType.Lynx:
                minRank = Rank.Sergeant;
                break;
            case HelicopterModelType.Csh2:
                minRank = Rank.Sergeant;
                break;
            default:
                minRank = Rank.Recruit;
                break;
        }

        return minRank;
    }

    /// <summary>
    /// The Lite version stops at SecondLieutenant; every other version type can reach Marshal.
    /// </summary>
    public static Rank MaxRank 
        => Profile.ProfileData.EffectiveVersionType == VersionType.Lite ? Rank.SecondLieutenant : Rank.Marshal;

    /// <summary>
    /// Lists the models a promotion unlocks: every HelicopterModelType value that the old rank
    /// could not have but the new rank can, in enum value order. For example, from Captain to Major
    /// the result holds Ka52 and Ah64. From Captain to LieutenantColonel it also holds Uh60 and
    /// Mi28. When newRank is not above oldRank, the filter rejects every model and the array is
    /// empty.
    /// </summary>
    public static HelicopterModelType[] GetNewHelicoptersForRank(Rank oldRank, Rank newRank)
    {
        return Enumerable.Cast<HelicopterModelType>(System.Enum.GetValues(typeof (HelicopterModelType)))
            .Where(helicopterModelType =>
                !CanThatRankHaveHelicopter(oldRank, helicopterModelType) &&
                CanThatRankHaveHelicopter(newRank, helicopterModelType))
            .ToArray();
    }

    /// <summary>
    /// Returns the Rank member whose numeric value is one higher, which is the next rank only while
    /// the enum declares ranks consecutively in seniority order. Marshal maps to itself, so
    /// repeated calls stop at the top instead of stepping past the last member.
    /// </summary>
    public static Rank GetNextRank(Rank rank)
    {
        return rank == Rank.Marshal ? Rank.Marshal : rank + 1;
    }

    /// <summary>
    /// Tests the thresholds from Corporal up to Marshal, and each passed test overwrites the rank,
    /// so the highest threshold reached wins. This works only because the thresholds increase. For
    /// example, 1,200,000 passes Captain (1,000,000) but not Major (1,700,000), so it gives
    /// Captain. Exactly 35,000 gives Corporal because the test is &gt;=, and zero or negative
    /// experience stays Recruit. MaxRank is not applied here, so 20,000,000 gives Marshal whatever
    /// the version type.
    /// </summary>
    public static Rank GetRankByExperience(int experience)
    {
        var rank = Rank.Recruit;

        if (experience >= GetMinExperienceForRank(Rank.Corporal))
        {
            rank = Rank.Corporal;
        }

        if (experience >= GetMinExperienceForRank(Rank.Sergeant))
        {
            rank = Rank.Sergeant;
        }

        if (experience >= GetMinExperienceForRank(Rank.SecondLieutenant))
        {
            rank = Rank.SecondLieutenant;
        }

        if (experience >= GetMinExperienceForRank(Rank.FirstLieutenant))
        {
            rank = Rank.FirstLieutenant;
        }

        if (experience >= GetMinExperienceForRank(Rank.Captain))
        {
            rank = Rank.Captain;
        }

        if (experience >= GetMinExperienceForRank(Rank.Major))
        {
            rank = Rank.Major;
        }

        if (experience >= GetMinExperienceForRank(Rank.LieutenantColonel))
        {
            rank = Rank.LieutenantColonel;
        }

        if (experience >= GetMinExperienceForRank(Rank.Colonel))
        {
            rank = Rank.Colonel;
        }

        if (experience >= GetMinExperienceForRank(Rank.BrigadierGeneral))
        {
            rank = Rank.BrigadierGeneral;
        }

        if (experience >= GetMinExperienceForRank(Rank.MajorGeneral))
        {
            rank = Rank.MajorGeneral;
        }

        if (experience >= GetMinExperienceForRank(Rank.LieutenantGeneral))
        {
            rank = Rank.LieutenantGeneral;
        }

        if (experience >= GetMinExperienceForRank(Rank.Marshal))
        {
            rank = Rank.Marshal;
        }

        return rank;
    }

    /// <summary>
    /// Players whose language is Russian get Russian rank names. Every other language, including
    /// any not named, gets the English names. A rank with no case returns the empty string. Several
    /// names are shortened, such as "Second Lt." and "Lt. Colonel", and the Russian names for the
    /// two highest general ranks also end in abbreviations.
    /// </summary>
    public static string GetRankString(Rank rank)
    {
        var rankStr = string.Empty;

        switch (Profile.ProfileData.Language)
        {
            case Language.Russian:
                {
                    switch (rank)
                    {
                        case Rank.Recruit:
                            rankStr = "Новобранец";
                            break;
                        case Rank.Corporal:
                            rankStr = "Капрал";
                            break;
                        case Rank.Sergeant:
                            rankStr = "Сержант";
                            break;
                        case Rank.SecondLieutenant:
                            rankStr = "Лейтенант";
                            break;
                        case Rank.FirstLieutenant:
                            rankStr = "Старлей";
                            break;
                        case Rank.Captain:
                            rankStr = "Капитан";
                            break;
                        case Rank.Major:
                            rankStr = "Майор";
                            break;
                        case Rank.LieutenantColonel:
                            rankStr = "Подполковник";
                            break;
                        case Rank.Colonel:
                            rankStr = "Полковник";
                            break;
                        case Rank.BrigadierGeneral:
                            rankStr = "Генерал-майор";
                            break;
                        case Rank.MajorGeneral:
                            rankStr = "Генерал-лейт.";
                            break;
                        case Rank.LieutenantGeneral:
                            rankStr = "Генерал-полк.";
                            break;
                        case Rank.Marshal:
                            rankStr = "Маршал";
                            break;
                    }
                }
                break;
            default:
                {
                    switch (rank)
                    {
                        case Rank.Recruit:
                            rankStr = "Recruit";
                            break;
                        case Rank.Corporal:
                            rankStr = "Corporal";
                            break;
                        case Rank.Sergeant:
                            rankStr = "Sergeant";
                            break;
                        case Rank.SecondLieutenant:
                            rankStr = "Second Lt.";
                            break;
                        case Rank.FirstLieutenant:
                            rankStr = "First Lt.";
                            break;
                        case Rank.Captain:
                            rankStr = "Captain";
                            break;
                        case Rank.Major:
                            rankStr = "Major";
                            break;
                        case Rank.LieutenantColonel:
                            rankStr = "Lt. Colonel";
                            break;
                        case Rank.Colonel:
                            rankStr = "Colonel";
                            break;
                        case Rank.BrigadierGeneral:
                            rankStr = "Brigadier";
                            break;
                        case Rank.MajorGeneral:
                            rankStr = "Maj. General";
                            break;
                        case Rank.LieutenantGeneral:
                            rankStr = "Lt. General";
                            break;
                        case Rank.Marshal:
                            rankStr = "Marshal";
                            break;
                    }
                }
                break;
        }

        return rankStr;
    }

    /// <summary>
    /// Looks up each rank's image by path in CommonGameObject.Instance.MenuAndGameTextures, so that
    /// instance and its texture table must be ready before the call. Recruit, Corporal and Sergeant
    /// share MenuRank1. The numbers in the paths do not follow rank order: Captain uses MenuRank7
    /// while Major uses MenuRank4. A rank with no case returns null.
    /// </summary>
    public static Texture GetTextureOfRank(Rank rank)
    {
        Texture rankTexture = null;
		
        switch (rank)
        {
            case Rank.Recruit:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank1"];
                break;
            case Rank.Corporal:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank1"];
                break;
            case Rank.Sergeant:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank1"];
                break;
            case Rank.SecondLieutenant:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank2"];
                break;
            case Rank.FirstLieutenant:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank3"];
                break;
            case Rank.Captain:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank7"];
                break;
            case Rank.Major:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank4"];
                break;
            case Rank.LieutenantColonel:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank5"];
                break;
            case Rank.Colonel:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank9"];
                break;
            case Rank.BrigadierGeneral:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank8"];
                break;
            case Rank.MajorGeneral:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank10"];
                break;
            case Rank.LieutenantGeneral:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank11"];
                break;
            case Rank.Marshal:
                rankTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank12"];
                break;
        }

        return rankTexture;
    }

    public static HelicopterModelType GetMaxHelicopterForRank(Rank rank)
    {
        var helicopter = HelicopterModelType.Uh1;

        return helicopter;
    }
}

#endregion
