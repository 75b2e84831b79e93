/*
 * Drives the menus as a player would, by text commands, and checks both the screen and the saved
 * profile. Boot builds a fresh profile, optionally with a pilot, and runs the host's boot. It then
 * ticks frames until a label is drawn. After that, Run passes each command line to a Commands
 * object. Assertions read visible draw-call texts through Shows, or read the profile after
 * restoring it from PlayerPrefs, which proves a change was saved.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.Skins;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Game;
using UnityEngine;
using Xunit;

/// <summary>The menus as the host joins them: boot, pilots, shop, armament, store, settings</summary>
public class MenuTests
{
    /// <summary>
    /// Created in Boot, so Run works only after Boot has been called.
    /// </summary>
    private Commands commands;

    /// <summary>A fresh profile (with a pilot of that name unless null), the host's boot, and frames until the menu is drawn</summary>
    private void Boot(string pilotName, RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
    {
        ProfileTests.NewProfile();
        Host.Configure();
        Application.platform = platform;
        // Alerts are static, so an alert left open by an earlier test is removed first.
        AlertHelper.RemoveAlert();
        if (pilotName != null)
        {
            PilotHelper.CreateNewPilot(pilotName);
        }

        Host.Boot();
        // The command output goes to a StringWriter that is never read.
        commands = new Commands(new StringWriter());
        // At most 300 frames are run. If no label ever appears, the loop stops there without
        // failing, and the test's own checks decide the result.
        for (int i = 0; i < 300 && !GUI.DrawCalls.Any(call => call.Kind == "Label"); i++)
        {
            EngineHost.Tick();
        }
    }

    private void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            commands.Run(line);
        }
    }

    /// <summary>Money as the menus write it; the price table may hold a server's prices kept in an earlier profile</summary>
    private static string Silver(int money)
    {
        // The invariant culture groups thousands with commas, so 50000 is written as "50,000".
        return money.ToString("N0", CultureInfo.InvariantCulture);
    }

    internal static bool Shows(string text)
    {
        // Matches the whole text of a visible draw call only, not a part of it.
        return GUI.DrawCalls.Any(call => call.Visible && call.Text == text);
    }

    [Fact]
    public void FirstBootAsksForThePilotThenShowsTheMainMenu()
    {
        Boot(null);
        Assert.True(Shows("Enter pilot's name"));

        Run("type Ace", "click Create", "wait 15");

        Assert.Equal("Ace", Profile.Pilot.Name);
        Assert.True(Shows("MULTIPLAYER"));
        // A new pilot starts with 50,000 silver, which is the base that later tests subtract
        // prices from.
        Assert.True(Shows("50,000"));
        Assert.True(Shows("0"));
    }

    [Fact]
    public void UnsupportedDeviceGetsItsSceneInsteadOfTheMenu()
    {
        // The editor platform loads a scene of its own, and no menu is drawn.
        Boot("Ace", RuntimePlatform.WindowsEditor);

        Assert.Equal("NotSupportedDevice", EngineHost.LoadedLevelName);
        Assert.Empty(GUI.DrawCalls);
        // MenuTests has no Dispose, so this test sets the static platform back itself.
        Application.platform = RuntimePlatform.LinuxPlayer;
    }

    [Fact]
    public void EmptyPilotNameIsRefusedUntilTheAlertIsClosed()
    {
        Boot(null);

        // Enter submits the empty name; letting the key go must not close the alert it raised.
        Run("key Return", "wait 2");
        Assert.True(Shows("Name cannot to be empty."));
        Assert.True(Profile.NoPilots);

        // A second Return closes the alert and leaves the name prompt on screen.
        Run("key Return", "wait 2");
        Assert.False(AlertHelper.IsActive);
        Assert.True(Shows("Enter pilot's name"));
    }

    [Fact]
    public void RudePilotNameIsRefused()
    {
        Boot(null);

        Run("type Shit", "click Create", "wait 2");

        // The refusal quotes the word it matched, inside quotation marks.
        Assert.True(Shows("Pilot's name must not contain the following characters: \"Shit\"."));
        Assert.True(Profile.NoPilots);
    }

    [Fact]
    public void ShopSellsTheHelicopterAfterConfirmation()
    {
        Boot("Ace");
        int price = PriceManager.GetPrice(Product.HelicopterMd500).ValueInSilver;

        Run("click HANGAR", "wait 15", "click BUY", "wait 2");
        // With a price of 20000, the question reads "Buy Md500 for 20,000 silver?".
        Assert.True(Shows("Buy Md500 for " + Silver(price) + " silver?"));
        Run("click Yes", "wait 15");

        Assert.Equal(50000 - price, Profile.Pilot.Money);
        Assert.True(ProfileHelicopterHelper.HasHelicopter(HelicopterModelType.Md500));
        Assert.True(Shows("ARMAMENT"));
        Assert.True(Shows(Silver(50000 - price)));
    }

    [Fact]
    public void PurchaseShortOfMoneyShowsTheNotEnoughMoneyAlert()
    {
        Boot("Ace");
        Profile.Pilot.Money = 1000;
        int price = PriceManager.GetPrice(Product.HelicopterMd500).ValueInSilver;

        // The price label itself acts as the buy button. With 1,000 silver the purchase cannot go
        // through.
        Run("click HANGAR", "wait 15", "click " + Silver(price), "wait 2");

        // This alert writes the price without thousands separators, unlike the confirmation
        // question.
        Assert.True(Shows("Not enough Silver. It costs " + price + " Silver"));
        Assert.False(ProfileHelicopterHelper.HasHelicopter(HelicopterModelType.Md500));
        Assert.Equal(1000, Profile.Pilot.Money);
    }

    [Fact]
    public void ArmamentBuysTheNextUpgradeLevel()
    {
        Boot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        int price = MoneyHelper.GetCostOfUpgrade(HelicopterModelType.Md500, HelicopterUpgradeType.Speed, HelicopterUpgradeLevel.Level1, true);

        Run("click HANGAR", "wait 15", "click CONTROLS", "click BUY", "wait 2", "click Yes", "wait 2");

        Assert.Equal(HelicopterUpgradeLevel.Level1, UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Speed));
        Assert.Equal(50000 - price, Profile.Pilot.Money);
    }

    [Fact]
    public void BoostIsBoughtForGoldAfterConfirmation()
    {
        Boot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        Profile.Pilot.Gold = 10;

        // In the Boosts screen, Day buys the Shield boost for the 5 gold that the asserts below
        // take from 10.
        Run("click HANGAR", "wait 15", "click Boosts", "wait 15", "click Day", "wait 2", "click Yes", "wait 2");

        Assert.Equal(5, Profile.Pilot.Gold);
        Assert.True(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Shield));
    }

    [Fact]
    public void SkinIsBoughtForGoldAndPutOn()
    {
        Boot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        Profile.Pilot.Gold = 10;

        Run("click HANGAR", "wait 15", "click SKIN", "click BUY", "wait 1");

        Skin bought = Profile.Pilot.Helicopter.SelectedSkin;
        Assert.NotEqual(Skin.Default, bought);
        Assert.Equal(10 - SkinHelper.GetPriceForSkin(bought), Profile.Pilot.Gold);
        // Reloads the saved profile, so the skin is checked against what was stored and not only
        // against memory.
        Profile.Restore(PlayerPrefs.GetString("profile"));
        Assert.True(SkinHelper.HasPilotSkin(bought));
    }

    [Fact]
    public void DesktopStoreExchangesSilverForGold()
    {
        Boot("Ace");

        // The point 800,20 opens the store from the top bar. One gold costs 10,000 silver, so
        // 50,000 falls to 40,000.
        Run("clickat 800 20", "wait 15", "click Confirm", "wait 2");
        Assert.True(Shows("Exchange 10,000 silver for 1 gold?"));
        Run("click Yes", "wait 2");

        Assert.Equal(40000, Profile.Pilot.Money);
        Assert.Equal(1, Profile.Pilot.Gold);
    }

    [Fact]
    public void MobileStoreLocksItsButtonsUntilTheUnpaidAnswer()
    {
        Boot("Ace", RuntimePlatform.Android);

        Run("clickat 800 20", "wait 15", "click Buy 50 gold");
        // The button stays locked, showing "...", from the press until the purchase is answered.
        Assert.True(GuiMenuPurchase.IsPurchaseButtonPressed);
        Assert.True(Shows("..."));

        Run("wait 2");
        Assert.False(GuiMenuPurchase.IsPurchaseButtonPressed);
        // The answer is unpaid, so no gold is added.
        Assert.Equal(0, Profile.Pilot.Gold);
    }

    [Fact]
    public void SettingsSliderWritesTheProfileAndBackReturns()
    {
        Boot("Ace");

        Run("click SETTINGS", "wait 15");
        // The chat slider is taken as the last horizontal slider whose top lies between 300 and
        // 400.
        GuiDrawCall chat = GUI.DrawCalls.Last(call => call.Kind == "HorizontalSlider" && call.Rect.y > 300 && call.Rect.y < 400);
        // A click one pixel inside the slider's left end changes the setting. Escape then returns
        // to the main menu.
        Run("clickat " + (chat.Rect.x + 1) + " " + (chat.Rect.y + 5), "key Escape", "wait 15");

        Assert.True(Shows("MULTIPLAYER"));
        Profile.Restore(PlayerPrefs.GetString("profile"));
        Assert.True(Profile.ProfileData.HideChat);
    }

    [Fact]
    public void LanguageSliderSwitchesTheMenuTexts()
    {
        Boot("Ace");

        Run("click SETTINGS", "wait 15");
        GuiDrawCall language = GUI.DrawCalls.First(call => call.Kind == "HorizontalSlider");
        // The first slider sets the language. A click one pixel inside its right end picks the
        // last language, Korean.
        Run("clickat " + (language.Rect.xMax - 1) + " " + (language.Rect.y + 5), "wait 1");

        Assert.Equal(Language.Korean, Profile.ProfileData.Language);
        Assert.True(Shows("설정"));
    }

    [Fact]
    public void DefaultsTakeTheSystemLanguage()
    {
        Boot("Ace");
        CultureInfo culture = CultureInfo.CurrentUICulture;
        // The culture is changed only while Defaults is clicked, and it is restored in finally
        // even if a command throws.
        CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
        try
        {
            Run("click SETTINGS", "wait 15", "click Defaults", "wait 1");
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }

        Assert.Equal(Language.German, Profile.ProfileData.Language);
        Assert.True(Shows("EINSTELLUNGEN"));
    }

    [Fact]
    public void NewServerScreenPicksTheMapTouched()
    {
        Boot("Ace");

        Run("click MULTIPLAYER", "wait 15", "click NEW SERVER", "wait 15", "click IceCanyon", "wait 1");

        Assert.True(Shows("Players") && Shows("Time") && Shows("Create"));
        Assert.Equal(Level.IceCanyon, Options.SelectedLevel);
        Assert.True(Shows("ICE CANYON"));
    }

    [Fact]
    public void StaffNewsScreenConfirmsTheNewsOfEachLanguage()
    {
        Boot("Ace");
        // Staff only: the menu's own way in stays closed.
        DialogsHelper.CurrentDialog = GameDialog.SetNews;
        Run("wait 2");
        // The second text area holds the Russian text, and the confirmation lists the languages in
        // the order English, Russian, German, French, Spanish.
        GuiDrawCall russian = GUI.DrawCalls.Where(call => call.Kind == "TextArea").ElementAt(1);

        Run("clickat " + russian.Rect.center.x + " " + russian.Rect.center.y, "type Privet", "click Send News", "wait 2");

        Assert.True(Shows("Do you really want to send news?"));
        Assert.True(Shows("(English)\nPrivet(Russian)\n(German)\n(French)\n(Spanish)\n"));
    }

    [Fact]
    public void DirtyWordIsMaskedWhereItStands()
    {
        // Whole words are masked regardless of case. The "ass" inside "Class" is left alone.
        Assert.Equal("Class *** and ***!", DirtyWordService.ReplaceDirtyWords("Class ASS and ass!"));
    }
}
