/*
 * Checks the hangar rules on a fresh profile with one new pilot. Buying charges the model's cost
 * and selects it, and refused purchases leave money and the fleet unchanged. Selling refunds a
 * share of the cost, upgrades raise a stat and are paid in money or gold, and skins are paid in
 * gold. Each test starts from ProfileTests.NewProfile and CreateNewPilot, so every test begins
 * from the same starting money of 50000 and zero gold.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.World.Players.PilotData.Skins;
using UnityEngine;
using Xunit;

/// <summary>Buying, selling, upgrades and skins</summary>
public class ProfileHangarTests
{
    [Fact]
    public void BuyingTakesThePriceAndSelectsTheHelicopter()
    {
        ProfileTests.NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        // The price is read from the model data rather than written out, so the check holds
        // whatever the Md500 costs.
        int price = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(HelicopterModelType.Md500).Cost;

        Assert.True(ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500));

        Assert.Equal(50000 - price, Profile.Pilot.Money);
        Assert.Equal(HelicopterModelType.Md500, Profile.Pilot.HelicopterModelType);
        // The stored profile string already shows the purchase, with no synchronize call in
        // between.
        Assert.Contains("<helicopter selected=\"\" model=\"0\"", PlayerPrefs.GetString("profile"));
    }

    [Fact]
    public void BuyingWithoutMoneyOrRankIsRefused()
    {
        ProfileTests.NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500);

        // With the money left after the Md500 the Uh1 is refused. Then, with ten million, the Mi8
        // is still refused and so is a second Md500, which leaves both the money and the single
        // helicopter untouched.
        Assert.False(ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Uh1));
        Profile.Pilot.Money = 10000000;
        Assert.False(ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Mi8));
        Assert.False(ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500));

        Assert.Equal(10000000, Profile.Pilot.Money);
        Assert.Equal(1, Profile.Pilot.HelicoptersCount);
    }

    [Fact]
    public void SellingRefundsByWearButNeverTheLastHelicopter()
    {
        ProfileTests.NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Uh1, false);
        Profile.Pilot.Deaths = 2;
        int cost = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(HelicopterModelType.Uh1).Cost;

        // Both purchases passed false, and the balance expected below shows they took no money, so
        // the whole difference is the refund.
        Assert.True(ProfileHelicopterHelper.SellHelicopter());

        // The refund is the Uh1 cost times 0.99, truncated by the cast: a cost of 1001 gives 990.
        Assert.Equal(50000 + (int)(cost * 0.99f), Profile.Pilot.Money);
        // The Uh1 is the one sold, and the Md500 becomes the selection.
        Assert.Equal(HelicopterModelType.Md500, Profile.Pilot.HelicopterModelType);
        // With only one helicopter left, a sale is refused.
        Assert.False(ProfileHelicopterHelper.SellHelicopter());
    }

    [Fact]
    public void UpgradeRaisesTheStatAndGoldLevelNeedsGold()
    {
        ProfileTests.NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        int speed = UpgradeHelper.GetParameterValueForCurrentHelicopter(HelicopterUpgradeType.Speed);
        int cost = MoneyHelper.GetCostOfUpgrade(HelicopterModelType.Md500, HelicopterUpgradeType.Speed, HelicopterUpgradeLevel.Level1);

        Assert.True(UpgradeHelper.BuyUpgrade(HelicopterUpgradeType.Speed, HelicopterUpgradeLevel.Level1));
        // Level3 is refused while the pilot has no gold, so only the Level1 cost leaves the money.
        Assert.False(UpgradeHelper.BuyUpgrade(HelicopterUpgradeType.Speed, HelicopterUpgradeLevel.Level3));

        // Level1 of Speed adds 5 to the value the current helicopter reports.
        Assert.Equal(speed + 5, UpgradeHelper.GetParameterValueForCurrentHelicopter(HelicopterUpgradeType.Speed));
        Assert.Equal(50000 - cost, Profile.Pilot.Money);
        Assert.Contains("<upgrade type=\"0\" level=\"1\">", PlayerPrefs.GetString("profile"));
    }

    [Fact]
    public void BoughtSkinJoinsTheHelicopterForGold()
    {
        ProfileTests.NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        int price = SkinHelper.GetPriceForSkin(Skin.Md500Camouflage);
        // Gold is set to exactly the skin price, so zero afterwards shows the whole price was
        // taken in gold.
        Profile.Pilot.Gold = price;

        SkinHelper.BuySkin(Skin.Md500Camouflage);

        Assert.True(SkinHelper.HasPilotSkin(Skin.Md500Camouflage));
        // Buying also selects the skin on the current helicopter.
        Assert.Equal(Skin.Md500Camouflage, Profile.Pilot.Helicopter.SelectedSkin);
        Assert.Equal(0, Profile.Pilot.Gold);
    }
}
