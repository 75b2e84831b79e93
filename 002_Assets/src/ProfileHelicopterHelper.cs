/*
 * Manages the helicopter collection of Profile.Pilot: buying, selling, unlocking every model, and
 * moving the selection through BoughtHelicopters. Selection is tracked twice, by the IsSelected
 * flag on each HelicopterData and by Pilot.Helicopter. The selecting operations clear flags first
 * and then set both. Most mutating methods end with Profile.SynchronizeWithPlayerPrefs, so the
 * change reaches the stored profile XML unless saves are deferred there.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.Rewards;
using System;
using System.Collections.Generic;
using System.Linq;

public static class ProfileHelicopterHelper
{
    #region PROPERTIES

    /// <summary>
    /// Reads index 0 directly, so it needs at least one bought helicopter; the last-in-collection
    /// check likewise uses HelicoptersCount - 1.
    /// </summary>
    public static bool IsHelicopterFirstInCollection
    {
        get
        {
            return Profile.Pilot.BoughtHelicopters[0].IsSelected;
        }
    }

    public static bool IsHelicopterLastInCollection
    {
        get
        {
            return Profile.Pilot.BoughtHelicopters[Profile.Pilot.HelicoptersCount - 1].IsSelected;
        }
    }

    /// <summary>
    /// Scans every HelicopterModelType once and caches the largest MaxRocketCount. Because 0 marks
    /// the cache as empty, a result of 0 is recomputed on every read.
    /// </summary>
    public static int MaxRocketCountOfAllHelicopter
    {
        get
        {
            if (maxRocketCount == 0)
            {
                foreach (HelicopterModelType item in Enum.GetValues(typeof(HelicopterModelType)))
                {
                    int rocketCount = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(item).MaxRocketCount;
                    if (rocketCount > maxRocketCount)
                    {
                        maxRocketCount = rocketCount;
                    }
                }
            }
            return maxRocketCount;
        }
    }

    #endregion

    #region METHODS

    /// <summary>
    /// Replaces the collection with every model from SelectHelicoptersAvailableForSale. Each
    /// carries all three levels of every upgrade type and the first four skins from its skin list,
    /// so each such model must offer at least four skins. No save is made here.
    /// </summary>
    public static void UnlockAllHelicopters()
    {
        Profile.Pilot.BoughtHelicopters.Clear();
        //Helicopter needs to be reset because this one is still holding old referred object otherwise.
        Profile.Pilot.Helicopter = null;
        List<UpgradeData> upgrades = new List<UpgradeData>();
        foreach (HelicopterUpgradeType upgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
        {
            upgrades.Add(new UpgradeData(upgradeType, HelicopterUpgradeLevel.Level1));
            upgrades.Add(new UpgradeData(upgradeType, HelicopterUpgradeLevel.Level2));
            upgrades.Add(new UpgradeData(upgradeType, HelicopterUpgradeLevel.Level3));
        }

        List<HelicopterModelType> helicopterList = GuiMenuShop.SelectHelicoptersAvailableForSale();
        foreach (HelicopterModelType helicopterModelType in helicopterList)
        {
            // Clears flags on the helicopters added so far before each new one is added.
            UnselectAllHelicopters();
            List<Skin> skins = Assets.Scripts.World.Players.PilotData.Skins.SkinHelper.GetPossibleSkinList(helicopterModelType);
            int skin1 = (int)skins[0];
            int skin2 = (int)skins[1];
            int skin3 = (int)skins[2];
            int skin4 = (int)skins[3];
            HelicopterData helicopter = new HelicopterData(helicopterModelType, upgrades, true, 1f, 0, skin1, skin2, skin3, skin4);
            Profile.Pilot.BoughtHelicopters.Add(helicopter);
        }
        Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    /// <summary>
    /// Proceeds only when CanBuyHelicopter passes. With useMoney, purchase events are logged and
    /// the cost is taken from Gold or Money according to IsGold; with useMoney false, only
    /// ownership and rank are checked and nothing is charged. The new helicopter starts with no
    /// upgrades and skin values 0, becomes the selected one, may trigger the Airman's Medal reward,
    /// and the profile is saved.
    /// </summary>
    public static bool BuyHelicopter(HelicopterModelType helicopterModelType, bool useMoney = true)
    {
        bool bought = CanBuyHelicopter(helicopterModelType, useMoney);

        if (bought)
        {
            if (useMoney)
            {
                StoreKitBinding.LogEvent("BuyHelicopter");
                HelicopterModelTypeDataBase helicopterData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
                if (helicopterData.IsGold)
                {
                    StoreKitBinding.LogEvent("BuyHelicopterForGold");
                    Profile.Pilot.Gold -= helicopterData.Cost;
                }
                else
                {
                    StoreKitBinding.LogEvent("BuyHelicopterForSilver");
                    Profile.Pilot.Money -= helicopterData.Cost;
                }
            }

            HelicopterData newHelicopter = new HelicopterData(helicopterModelType, new List<UpgradeData>(), true, 1f, 0, 0, 0, 0, 0);
            UnselectAllHelicopters();
            Profile.Pilot.BoughtHelicopters.Add(newHelicopter);
            //When new helicopter is added selecting it
            Profile.Pilot.Helicopter = newHelicopter;
            if (RewardAirmansMedal.NeedToPresent())
            {
                RewardHelper.PresentReward(Reward.AirmansMedal);
            }
            Profile.SynchronizeWithPlayerPrefs();
        }
        return bought;
    }

    /// <summary>
    /// Fails if the model is already owned or, when checkMoney is set, the money is short;
    /// otherwise the pilot's rank decides.
    /// </summary>
    public static bool CanBuyHelicopter(HelicopterModelType helicopterModelType, bool checkMoney = true)
    {
        bool isAvailable = !HasHelicopter(helicopterModelType);

        if (isAvailable)
        {
            if (checkMoney && !MoneyHelper.IsEnoughMoneyToBuyHelicopter(helicopterModelType))
            {
                isAvailable = false;
            }
            else
            {
                isAvailable = RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, helicopterModelType);
            }
        }
        return isAvailable;
    }

    public static bool HasHelicopter(HelicopterModelType helicopterModelType)
    {
        return (Profile.Pilot.BoughtHelicopters.Any(helicopter => helicopterModelType == helicopter.HelicopterModelType));
    }

    /// <summary>
    /// If the model is not owned, every flag ends up cleared while Pilot.Helicopter keeps its old
    /// value.
    /// </summary>
    public static void SelectHelicopter(HelicopterModelType helicopterModelType)
    {
        UnselectAllHelicopters();

        foreach (HelicopterData helicopter in Profile.Pilot.BoughtHelicopters)
        {
            if (helicopter.HelicopterModelType == helicopterModelType)
            {
                Profile.Pilot.Helicopter = helicopter;
                Profile.Pilot.Helicopter.IsSelected = true;
            }
        }
        Profile.SynchronizeWithPlayerPrefs();
    }

    /// <summary>
    /// Moves the selection one step forward with wrap-around: with three helicopters and index 2
    /// selected, index 0 becomes selected. Nothing happens with a single helicopter or when none is
    /// flagged as selected.
    /// </summary>
    public static void SelectNextHelicopter()
    {
        if (Profile.Pilot.HelicoptersCount > 1)
        {
            for (int i = 0; i < Profile.Pilot.BoughtHelicopters.Count; i++)
            {
                HelicopterData curHelicopter = Profile.Pilot.BoughtHelicopters[i];
                if (curHelicopter.IsSelected)
                {
                    curHelicopter.IsSelected = false;
                    if (i != Profile.Pilot.BoughtHelicopters.Count - 1)
                    {
                        Profile.Pilot.Helicopter = Profile.Pilot.BoughtHelicopters[i + 1];
                        Profile.Pilot.Helicopter.IsSelected = true;
                    }
                    else
                    {
                        Profile.Pilot.Helicopter = Profile.Pilot.BoughtHelicopters[0];
                        Profile.Pilot.Helicopter.IsSelected = true;
                    }
                    Profile.SynchronizeWithPlayerPrefs();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Backward counterpart of SelectNextHelicopter: index 0 wraps to the last entry.
    /// </summary>
    public static void SelectPrevHelicopter()
    {
        if (Profile.Pilot.HelicoptersCount > 1)
        {
            for (int i = 0; i < Profile.Pilot.BoughtHelicopters.Count; i++)
            {
                HelicopterData curHelicopter = Profile.Pilot.BoughtHelicopters[i];
                if (curHelicopter.IsSelected)
                {
                    curHelicopter.IsSelected = false;
                    if (i != 0)
                    {
                        Profile.Pilot.Helicopter = Profile.Pilot.BoughtHelicopters[i - 1];
                        Profile.Pilot.Helicopter.IsSelected = true;
                    }
                    else
                    {
                        Profile.Pilot.Helicopter = Profile.Pilot.BoughtHelicopters[Profile.Pilot.BoughtHelicopters.Count - 1];
                        Profile.Pilot.Helicopter.IsSelected = true;
                    }
                    Profile.SynchronizeWithPlayerPrefs();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Upgrades are sold first, while the helicopter is still selected. Then the model cost times
    /// MoneyBackPercentage, truncated to int, is added to Money; a cost of 1000 at 0.5 would return
    /// 500.
    /// </summary>
    public static bool SellHelicopter()
    {
        bool sold = false;
        //Helicopter can't be sold if pilot has there only 1 helicopter
        if (Profile.Pilot.HelicoptersCount > 1)
        {
            sold = true;
            UpgradeHelper.SellAllUpgrades();
            int cost = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType).Cost;
            Profile.Pilot.Money += (int)(cost * MoneyHelper.MoneyBackPercentage);
            RemoveHelicopter();

            Profile.SynchronizeWithPlayerPrefs();
        }
        return sold;
    }

    /// <summary>
    /// Removes the current helicopter and selects whichever is now last in the list, so at least
    /// one other helicopter must remain.
    /// </summary>
    private static void RemoveHelicopter()
    {
        Profile.Pilot.BoughtHelicopters.Remove(Profile.Pilot.Helicopter);
        Profile.Pilot.Helicopter = Profile.Pilot.BoughtHelicopters[Profile.Pilot.HelicoptersCount - 1];
        Profile.Pilot.Helicopter.IsSelected = true;
    }

    private static void UnselectAllHelicopters()
    {
        foreach (HelicopterData helicopter in Profile.Pilot.BoughtHelicopters)
        {
            helicopter.IsSelected = false;
        }
    }

    #endregion

    #region FIELDS

    private static int maxRocketCount;

    #endregion
}
