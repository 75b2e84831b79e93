/*
 * Covers paid extras kept in the pilot profile: an upgrade bonus bought with gold and its free
 * trial, a flight-time medal with its gold reward, prices received as a string and stored in the
 * profile, and localized texts. Expiry is tested by editing the stored profile string and
 * reloading it through ProfileTests.Restart, so the check goes through the same parse a new run
 * does.
 */
using System;
using System.Text.RegularExpressions;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;
using Xunit;

/// <summary>Boosts, medals, prices and texts</summary>
public class ProfileRewardTests
{
    [Fact]
    public void BoughtBoostExpiresAndFreeTrialIsMarkedUsed()
    {
        string path = ProfileTests.NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        // Gold equal to the one-day price means zero afterwards proves one paid day was charged.
        Profile.Pilot.Gold = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(UpgradeBonus.Xp);

        // The free trial comes first and is marked used at once; the paid day follows on the same
        // bonus.
        UpgradeBonusHelper.BuyUpgradeBonusFree(UpgradeBonus.Xp);
        Assert.True(UpgradeBonusHelper.IsUpgradeBonusFreeUsed(UpgradeBonus.Xp));
        UpgradeBonusHelper.BuyUpgradeBonusForOneDay(UpgradeBonus.Xp);
        Profile.SynchronizeWithPlayerPrefs();

        Assert.Equal(0, Profile.Pilot.Gold);
        // The trial and the paid day together leave about 25 hours; the one-minute lower margin
        // covers the time spent while the test runs.
        Assert.InRange(UpgradeBonusHelper.GetSecondsLeftForUpgradeBonusInstalled(UpgradeBonus.Xp), 25 * 3600 - 60, 25 * 3600);

        string twoDaysAgo = DateTimeHelper.DateTimeToString(DateTime.UtcNow.AddDays(-2));
        // Every c attribute of a ub element is set to a time two days back; ${1} puts back the
        // matched text up to the opening quote, so only the value changes.
        PlayerPrefs.SetString("profile", Regex.Replace(PlayerPrefs.GetString("profile"), "(<ub[^>]* c=\")[^\"]*", "${1}" + twoDaysAgo));
        ProfileTests.Restart(path);

        // After the reload the bonus is no longer installed, while the free-trial mark survives.
        Assert.False(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp));
        Assert.True(UpgradeBonusHelper.IsUpgradeBonusFreeUsed(UpgradeBonus.Xp));
    }

    [Fact]
    public void MedalIsAwardedOnceWhenFlightTimeCrossesItsThreshold()
    {
        ProfileTests.NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        // The two 10-second steps take the total from 17990 to 18010, across the threshold; the
        // stored list below holding one entry shows the medal was given once.
        Profile.Pilot.FlightSeconds = 17990;
        Assert.Empty(Profile.Pilot.Rewards);

        Profile.Pilot.AddFlightSeconds(10);
        Profile.Pilot.AddFlightSeconds(10);

        // The expected gold is the reward's silver value divided by 10000 and rounded: 52000
        // silver gives 5.2, so 5.
        int gold = Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardExperienced).ValueInSilver / 10000f);
        Assert.Equal(gold, Profile.Pilot.Gold);
        Assert.Contains("<rws><r k=\"19\" c=\"4\"></r></rws>", PlayerPrefs.GetString("profile"));
        Assert.Contains(RewardHelper.RewardsToShow, reward => reward.Reward == Reward.RewardExperienced);
    }

    [Fact]
    public void ServerPricesReplaceDefaultsAndAreKeptInTheProfile()
    {
        string path = ProfileTests.NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        // The current prices are kept as a string so the finally block can put them back for the
        // tests that follow.
        string defaults = PriceManager.GeneratePricesString();
        try
        {
            // Entries are split by '|' into three comma-separated fields; the entry keyed 999 is
            // not among those kept in the profile, as the assertion below shows.
            PriceManager.SetPrices("15,30000,1|181,2130706433,0|999,1,0|");
            // The restart reloads from the stored profile, so the checks below read prices that
            // came back from it.
            ProfileTests.Restart(path);

            Assert.True(PriceManager.GetPrice(Product.HelicopterMd500).IsGold);
            Assert.Equal("127.0.0.1", PriceManager.GetEuropeServerAddress());
            Assert.Contains("15,30000,1|", Profile.GetPricesStringFromProfile());
            Assert.DoesNotContain("999,", Profile.GetPricesStringFromProfile());
            // Money is formatted with commas between groups of three digits.
            Assert.Equal("1,234,567", MoneyHelper.GetFormattedMoneyString(1234567));
        }
        finally
        {
            PriceManager.SetPrices(defaults);
        }
    }

    [Fact]
    public void TextsFollowTheLanguageSetting()
    {
        ProfileTests.NewProfile();
        // A new profile shows English texts.
        Assert.Equal("View All Rewards", LocalizationKey.ViewAllRewards.ToLocalizedString());

        // Written to the settings directly: the Language setter clears CommonGameObject's font cache.
        Profile.ProfileDataDictionary[Profile.ProfileData.Keys.Language] = ((int)Language.Russian).ToString();

        Assert.Equal("Смотреть все награды", LocalizationKey.ViewAllRewards.ToLocalizedString());
        // A key with no text yields the fixed marker instead of an error.
        Assert.Equal("NOT LOCALIZED", ((LocalizationKey)100000).ToLocalizedString());
    }
}
