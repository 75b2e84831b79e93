/*
 * Runs the in-game shop screen with Unity's immediate-mode GUI, redrawing everything on each OnGui
 * pass. When MoneyHelper.CanMakePurchase is true the box lists store products in a gold column and
 * a silver column, with an unlock-all offer and, on Android, a second tab of recommended apps.
 * Otherwise it shows a slider for exchanging silver into gold. All state is static and shared
 * between draw calls and click handlers: the active tab, the exchange amounts, the unlock-all
 * dialog flag and IsPurchaseButtonPressed, all of which Awake resets. StoreKitManager events,
 * hooked up by SubscribeForPurchasingEvents, clear the purchase flag once the store answers.
 */
using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.StoreKit;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using Random = UnityEngine.Random;

public static class GuiMenuPurchase
{
	#region Constants

	/// <summary>
	/// Used both as the starting gold exchange amount in Awake and as a 50 px horizontal offset
	/// when laying out the unlock-all button.
	/// </summary>
	private const int GoldStep = 50;
	private const int MaxNumberOfCharsInGoldTextBox = 5;
	private static readonly int Left = 120;
	/// <summary>
	/// Anchor values handed to the scaled-rect and drawing helpers for the tab buttons and the
	/// recommended-app list.
	/// </summary>
	private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
	/// <summary>
	/// One slider shared by the product list and the app list; the tab-switch handlers reset it so
	/// a scroll offset from one list is not carried into the other.
	/// </summary>
	private static readonly GuiMenuSlider Slider = new GuiMenuSlider();
	private static readonly int Top = 63;
	private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;
	private const int SliderLeft = 105;
	private const int SliderTop = 123;

	#endregion Constants

	#region Fields

	/// <summary>
	/// Gold amount for the gold-to-silver exchange; read again at confirm time, so the amount
	/// confirmed is whatever it holds when the alert is accepted.
	/// </summary>
	private static int goldToConvert;
	/// <summary>
	/// Silver amount chosen on the exchange slider, kept a multiple of 10000 by
	/// DrawExchangeSliderSilver and set back to 10000 after an exchange.
	/// </summary>
	private static int silverToConvert;
	/// <summary>
	/// Set by the unlock-all button and cleared by either dialog button; while true, DrawBox
	/// suppresses the buttons underneath and draws the dialog on top.
	/// </summary>
	private static bool isUnlockAllWindowShowing;
	private static Tab tab;

	#endregion Fields

	#region Properties

	/// <summary>
	/// True from the moment a product purchase starts until a store event arrives; while set,
	/// DrawProduct draws product tiles without click handling, so a second purchase cannot begin.
	/// </summary>
	public static bool IsPurchaseButtonPressed { get; private set; }

	#endregion Properties

	#region Methods

	/// <summary>
	/// Returns the screen to the purchase tab with no pending purchase or dialog, with exchange
	/// amounts back at 50 gold and 10000 silver.
	/// </summary>
	public static void Awake()
	{
		ResetExchangeTextBoxes();
		tab = Tab.BuyGoldAndSilver;
		IsPurchaseButtonPressed = false;
		isUnlockAllWindowShowing = false;
		goldToConvert = GoldStep;
		silverToConvert = 10000;
	}

	public static void Back()
	{
		GuiMenuCommon.Click.OnBackClick(null);
	}

	/// <summary>
	/// Full-screen 960x640 backdrop at 80% opacity with the localized "connecting" text at 72 pt;
	/// it is drawn separately from OnGui.
	/// </summary>
	public static void DrawBackground()
	{
		var backTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
		var backRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640);
		ColorHelper.SetOpacity(0.8f);
		GUI.DrawTexture(backRect, backTexture);
		ColorHelper.ResetOpacity();

		var loadingString = LocalizationManager.ToLocalizedString(LocalizationKey.ConnectingToItunes);
		var guiStyle = StyleHelper.LabelStyle;
		guiStyle.normal.textColor = ColorHelper.OrangeColor;
		guiStyle.alignment = TextAnchor.MiddleCenter;
		FontHelper.SetFontSize(FontSize.Pt72);
		LabelHelper.GuiLabel(backRect, loadingString, guiStyle);
	}

	/// <summary>
	/// Click callback that ignores its arguments and reinitializes all screen state through Awake.
	/// </summary>
	public static void OnGoldClick(object[] objects)
	{
		Awake();
	}

	/// <summary>
	/// Order matters in immediate mode: DrawBox runs last, so the unlock-all dialog it may draw is
	/// painted over the title and back button.
	/// </summary>
	public static void OnGui()
	{
		DrawDialogName();
		DrawBackButton();
		DrawBox();
	}

	/// <summary>
	/// C# event += adds one handler per call, so calling this twice makes each event run its
	/// handler twice; pair each call with UnsubscribeForPurchasingEvents.
	/// </summary>
	public static void SubscribeForPurchasingEvents()
	{
		StoreKitManager.PurchaseSuccessful += PurchaseSuccessful;
		StoreKitManager.PurchaseCancelled += PurchaseCancelled;
		StoreKitManager.PurchaseFailed += PurchaseFailed;
	}

	public static void UnsubscribeForPurchasingEvents()
	{
		StoreKitManager.PurchaseSuccessful -= PurchaseSuccessful;
		StoreKitManager.PurchaseCancelled -= PurchaseCancelled;
		StoreKitManager.PurchaseFailed -= PurchaseFailed;
	}

	/// <summary>
	/// The shared slider's per-frame work happens only through this call.
	/// </summary>
	public static void Update()
	{
		Slider.Update();
	}

	/// <summary>
	/// Draws nothing when the store reports the unlock purchase as unavailable. With startLeft 500,
	/// the button starts at 300 and is the texture width plus 80 wide; the icon ends 50 px left of
	/// 500; the label sits at 450 and is 220 wide.
	/// </summary>
	private static void DrawBuyUnlockAllButton(string label)
	{
		var startLeft = 500;
		var startTop = 520;
		if (!StoreKitManager.IsUnlockContentPurchaseAvailable)
		{
			return;
		}

		var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPurchaseButton"];
		var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, startLeft - 200, startTop + 1, texture.width + 80, texture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
		GUI.DrawTexture(rect, texture);
		ButtonHelper.Button(rect, OnBuyUnlockAllClick);

		texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBuyAll"];
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, startLeft - texture.width - GoldStep, startTop + 6, texture.width, texture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
		GUI.DrawTexture(rect, texture);

		startLeft -= GoldStep;
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, startLeft, startTop + 15, 220, texture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
		FontHelper.SetFontSize(FontSize.Pt30);
		var guiStyle = StyleHelper.LabelStyle;
		guiStyle.normal.textColor = ColorHelper.LightGreyColor;
		guiStyle.alignment = TextAnchor.UpperCenter;
		LabelHelper.GuiLabel(rect, label, guiStyle);
	}

	private static void OnBuyUnlockAllClick()
	{
		isUnlockAllWindowShowing = true;
	}

	private static void DrawBackButton()
	{
		var buttonText = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
		GuiMenuCommon.Draw.DrawMainTopButton(buttonText, Back, true);
	}

	/// <summary>
	/// NeedToDrawButton is switched off while the dialog is open, so the tabs and product tiles
	/// drawn next get no active buttons. It is switched back on just before the dialog so the
	/// dialog's own buttons respond.
	/// </summary>
	private static void DrawBox()
	{
		if (MoneyHelper.CanMakePurchase)
		{
			if (isUnlockAllWindowShowing)
			{
				ButtonHelper.NeedToDrawButton = false;
			}

			var title = (tab == Tab.BuyGoldAndSilver ? LocalizationManager.ToLocalizedString(LocalizationKey.Shop) : "Earn gold").ToUpper();
			GuiMenuCommon.Draw.DrawMainWindow(title);
			FontHelper.SetFontSize(FontSize.Pt30);

			// Only Android shows the tab buttons; DrawProducts is then told to start one row lower
			// to leave room for them.
			if (Version.IsAndroid)
			{
				DrawInAppAndDownloadButtons();
			}

			if (tab == Tab.BuyGoldAndSilver)
			{
				DrawProducts(Version.IsAndroid);

				// The unlock-all offer appears only on builds that are neither web nor iOS.
				if (!Version.IsWeb && !Version.IsIOs)
				{
					DrawBuyUnlockAllButton(LocalizationManager.ToLocalizedString(LocalizationKey.UnlockAll));
				}
			}
			else
			{
				DrawDownloadItems();
			}

			if (isUnlockAllWindowShowing)
			{
				ButtonHelper.NeedToDrawButton = true;
				DrawUnlockAllWindow();
			}
		}
		else
		{
			// Without purchase support the screen offers only the silver-to-gold exchange.
			DrawBoxForSilverSlider();
		}
	}

	/// <summary>
	/// Two tab buttons, the second shifted 160 units right; the tab-dependent boolean arguments are
	/// swapped between the two calls so each button reflects whether its own tab is active.
	/// </summary>
	private static void DrawInAppAndDownloadButtons()
	{
		var width = 303;
		var actualK = 160;
		var top = 130;
		string inAppString = "Buy Gold";
		string downloadString = "Get Gold";

		GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(OnBuyGoldClick, null, inAppString, width, top, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, false, TextAnchor.UpperCenter, false, false, (tab != Tab.BuyGoldAndSilver), false, (tab == Tab.BuyGoldAndSilver), true, false);
		GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(OnGetGoldClick, null, downloadString, width, top, LeftNotScaleFrom, TopNotScaleFrom, actualK, 0, true, TextAnchor.UpperCenter, false, false, (tab == Tab.BuyGoldAndSilver), false, (tab != Tab.BuyGoldAndSilver), true, false);
	}

	private static void OnBuyGoldClick(object[] empty)
	{
		tab = Tab.BuyGoldAndSilver;
		Slider.Reset();
	}

	/// <summary>
	/// Entering the app tab starts loading the list; DrawDownloadItems shows a loading screen until
	/// IsChaosRecommendedApplicationLoaded is true.
	/// </summary>
	private static void OnGetGoldClick(object[] empty)
	{
		tab = Tab.DownloadApps;
		Slider.Reset();
		RecommendedApplicationsHelper.StartLoadingRecommendedApplications();
	}

	/// <summary>
	/// Rows are 145 units apart and the viewport shows three, so it is 435 tall. The content is 145
	/// per app, so 5 apps give 725 and the list scrolls. The scrollbar sits 3 units right of the
	/// viewport, at 140 + 667 + 3 = 810.
	/// </summary>
	private static void DrawDownloadItems()
	{
		if (!RecommendedApplicationsHelper.IsChaosRecommendedApplicationLoaded)
		{
			GuiMenuCommon.Draw.DrawLoadingScreen(0.7f, 0.6f);
			return;
		}

		FontHelper.SetFontSize(FontSize.Pt24);

		const int Height = 145;
		// Each row's background is 125 tall inside a 145 pitch, leaving a 20-unit gap between
		// rows; this value is passed on as the row height.
		const int IconMarginTop = Height - 20;

		var numberOfVisibleItems = 3;
		var itemsCount = RecommendedApplicationsHelper.ChaosRecommendedApplications.Count;

		var sliderWidth = 667;
		var sliderLeft = 140;
		var sliderTop = 188;

		Slider.BeginSlider(sliderLeft, sliderTop, sliderWidth, Height * numberOfVisibleItems, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, sliderWidth, Height * itemsCount, GuiMenuSliderType.Vertical);

		for (var i = 0; i < RecommendedApplicationsHelper.ChaosRecommendedApplications.Count; i++)
		{
			var item = RecommendedApplicationsHelper.ChaosRecommendedApplications[i];
			var top = i * Height;

			DrawDownloadItem(item, top, IconMarginTop);
		}

		Slider.EndSlider();

		Slider.DrawVerticalScrollBar(sliderLeft + sliderWidth + 3, sliderTop, Height * numberOfVisibleItems, LeftNotScaleFrom, TopNotScaleFrom);
	}

	/// <summary>
	/// Wraps the app in a one-element array so the generic button callback can hand it back;
	/// OnRecommendedApplicationClick casts element 0.
	/// </summary>
	private static void DrawDownloadItem(ChaosRecommendedApplication chaosRecommendedApplication, int top, int tabHeight)
	{
		var icon = chaosRecommendedApplication.Icon;
		DrawDownloadItem(OnRecommendedApplicationClick, new object[] { chaosRecommendedApplication }, icon, chaosRecommendedApplication.Name, chaosRecommendedApplication.Description, top, tabHeight);
	}

	private static void OnRecommendedApplicationClick(object[] recommendedApplicationObject)
	{
		var chaosRecommendedApplication = (ChaosRecommendedApplication)recommendedApplicationObject[0];
		chaosRecommendedApplication.Download();
	}

	/// <summary>
	/// A null icon is skipped. Otherwise the larger side is capped at 100 with the aspect ratio
	/// kept, using integer math: 200x150 becomes 100x75. The icon is then centered on x = 60 and
	/// vertically in the row, so a 75-tall icon in a 125-tall row sits 25 below top. Icons up to
	/// 100 are drawn at their own size.
	/// </summary>
	private static void DrawDownloadItem(Delegates.DelegateWithManyParameters onClick, object[] recommendedApplicationObject, Texture icon, string name, string description, int top, int tabHeight)
	{
        #region Backgroud + button

        var texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardTab"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, texture.width, tabHeight);
        GUI.DrawTexture(rect, texture);
        ButtonHelper.Button(rect, onClick, recommendedApplicationObject);

        #endregion Backgroud + button

        #region Icon

        if (icon != null)
        {
            texture = icon;
            var width = texture.width;
            var height = texture.height;
            var maximum = Mathf.Max(height, width);

            if (maximum > 100)
            {
                height = height * 100 / maximum;
                width = width * 100 / maximum;
            }

            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 60 - (width / 2), top + ((tabHeight - height) / 2), width, height);
            GUI.DrawTexture(rect, texture);
        }

        #endregion Icon

        #region Title

        const int BackgroundMargin = 120;
        // The title is drawn 5 units below the row top with the default alignment, in orange.
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, BackgroundMargin, top + 5, 500, 100);
        var guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.OrangeColor;
        LabelHelper.GuiLabel(rect, name, guiStyle);

        #endregion Title

        #region Description

        // The description uses the same style object with new colour and alignment, middle-left in
        // a box 20 taller than the row.
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, BackgroundMargin, top, 550, tabHeight + 20);
        guiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        guiStyle.alignment = TextAnchor.MiddleLeft;
        LabelHelper.GuiLabel(rect, description, guiStyle);
        #endregion Description
	}

	/// <summary>
	/// Forwards to the confirm handler with no arguments.
	/// </summary>
	private static void OnDownloadHelipediaClick()
	{
		OnDownloadHelipediaClickConfirm(null);
	}

	/// <summary>
	/// Opens the app link every time, but grants the 10 gold reward only once; the profile flag
	/// records that it was paid.
	/// </summary>
	private static void OnDownloadHelipediaClickConfirm(object[] objects)
	{
		GuiMenuCommon.Click.GoToHeliPediaApplication(null);

		if (!Profile.ProfileData.IsHelipediaDownloaded)
		{
			Profile.Pilot.Gold += 10;
			Profile.ProfileData.IsHelipediaDownloaded = true;
		}
	}

	private static void OnDownloadDolphinClick()
	{
		OnDownloadDolphinClickConfirm(null);
	}

	/// <summary>
	/// Same one-time 10 gold reward as the HeliPedia handler, tracked by its own profile flag.
	/// </summary>
	private static void OnDownloadDolphinClickConfirm(object[] objects)
	{
		GuiMenuCommon.Click.GoToDolphinApplication(null);

		if (!Profile.ProfileData.IsDolphinDownloaded)
		{
			Profile.Pilot.Gold += 10;
			Profile.ProfileData.IsDolphinDownloaded = true;
		}
	}

	/// <summary>
	/// The message box sits at (130, 230); the slider is inset by (70, 20) and the confirm button
	/// by (560, 100) from that corner.
	/// </summary>
	private static void DrawBoxForSilverSlider()
	{
		var texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
		var rect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640);
		ColorHelper.SetOpacity(0.0f);
		GUI.DrawTexture(rect, texture);
		ColorHelper.ResetOpacity();

		var left = 130;
		var top = 230;

		texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMessageBoxEmpty"];
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
		GUI.DrawTexture(rect, texture);

		DrawExchangeSliderSilver(left + 70, top + 20);
		DrawExchangeButtonSilver(left + 560, top + 100);
	}

	private static void DrawDialogName()
	{
		var dialogName = LocalizationManager.ToLocalizedString(LocalizationKey.Shop);
		GuiMenuCommon.Draw.DrawTitle(dialogName);
	}

	/// <summary>
	/// Passes whether the chosen silver amount fits within the pilot's money as one of the button's
	/// flags.
	/// </summary>
	private static void DrawExchangeButtonSilver(int left, int top)
	{
		GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(
			OnExchangeSilverClick,
			null,
			LocalizationManager.ToLocalizedString(LocalizationKey.Confirm),
			left,
			top,
			Consts.MainWindowLeftNotScaleFrom,
			Consts.MainWindowTopNotScaleFrom,
			0,
			0,
			TextAnchor.UpperCenter,
			silverToConvert <= Profile.Pilot.Money,
			false,
			false);
	}

	/// <summary>
	/// The slider runs from 10000 up to the pilot's money clamped into 100000 to 10000000. Money of
	/// 2,345,678 gives that maximum; money of 50,000 still gives 100,000, and the confirm handlers
	/// reject amounts above the balance. The flag passed is true when the amount exceeds half of
	/// max minus min.
	/// </summary>
	private static void DrawExchangeSliderSilver(int left, int top)
	{
		const int minimum = 10000;
		var maxV = Mathf.Clamp(Profile.Pilot.Money, 100000, 10000000);
		var val = (float)silverToConvert;
		var label = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ConvertTo), MoneyHelper.GetFormattedMoneyString(silverToConvert, true), MoneyHelper.GetFormattedMoneyString(MoneyHelper.SilverToGoldExchange(silverToConvert), false));
		GuiMenuCommon.Draw.DrawSlider(left, top, null, label, ref val, minimum, maxV, true, false, null, silverToConvert > ((maxV - minimum) / 2), true);
		// Truncates the slider value down to a whole 10000 step, so 123456.7 becomes 120000.
		silverToConvert = ((int)(val / 10000)) * 10000;
	}

	/// <summary>
	/// Gold and silver products fill two columns in one scroll area, each sorted by MoneyToBuy
	/// ascending, with row i of both columns at 65 * i. The viewport is 5 rows (325) when isShort,
	/// otherwise 6 (390), and starts at 190 or 125. The content height is taken from the gold
	/// count. The LINQ queries are deferred, so Count() and each foreach enumerate StoreKitProducts
	/// again.
	/// </summary>
	private static void DrawProducts(bool isShort)
	{
		var tabHeight = 65;
		var numberOfVisibleItems = isShort ? 5 : 6;
		var width = 715;
		var left = 110;
		var top = 125 + (isShort ? tabHeight : 0);

		var height = tabHeight * numberOfVisibleItems;
		var goldProducts = StoreKitManager.StoreKitProducts.Where(p => p.IsGold).OrderBy(p => p.MoneyToBuy);
		var silverProducts = StoreKitManager.StoreKitProducts.Where(p => p.IsSilver).OrderBy(p => p.MoneyToBuy);

		Slider.BeginSlider(left, top, width, height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 0, 0, width, goldProducts.Count() * tabHeight, GuiMenuSliderType.Vertical);

		var i = 0;
		foreach (var goldProduct in goldProducts)
		{
			DrawProduct(goldProduct, tabHeight * i, i, true);
			i++;
		}

		i = 0;
		foreach (var silverProduct in silverProducts)
		{
			DrawProduct(silverProduct, tabHeight * i, i, false);
			i++;
		}

		Slider.EndSlider();

		Slider.DrawVerticalScrollBar(left + width - 9, top, height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
	}

	/// <summary>
	/// x is 0 on iOS and 110 / 2 - 8 = 47 elsewhere. On iOS the gold tile spans 25 to 305 and its
	/// price box fills the 110 gap after it, and silver starts at 415. Elsewhere the gold tile is
	/// widened to 327 from 25, and silver starts at 25 + 280 + 110 - 47 = 368 with the same width.
	/// </summary>
	private static void DrawProduct(StoreKitProduct product, int top, int index, bool isGoldColumn)
	{
		var startX = 25;

		// Button
		var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPurchaseButton"];
		var width = 280; // main button width
		var delta = 110; // wider from iOS
		var x = Version.IsIOs ? 0 : delta / 2 - 8;
		startX += isGoldColumn ? x : width + delta - x;

		var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, startX - (isGoldColumn ? x : 0), top, width + x, 62);
		GUI.DrawTexture(rect, texture);

		// A tile gets a button only while no purchase is pending.
		if (!IsPurchaseButtonPressed)
		{
			ButtonHelper.Button(rect, OnBuyProductClick, new object[] { product });
		}

		// Description
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, startX + (isGoldColumn ? -50 : 55), top - 5, isGoldColumn ? texture.width - 5 : 230 + x, 72);
		var guiStyle = StyleHelper.LabelStyle;
		guiStyle.normal.textColor = isGoldColumn ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
		guiStyle.alignment = isGoldColumn ? TextAnchor.MiddleRight : TextAnchor.MiddleLeft;
		// The label is the localized "Buy" followed by the formatted amount of gold or silver.
		var name = LocalizationManager.ToLocalizedString(LocalizationKey.Buy) + " " + GetDescriptionForProduct(product);
		LabelHelper.GuiLabel(rect, name, guiStyle);

		// Currency symbol
		texture = isGoldColumn ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverBig"];
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, startX + (isGoldColumn ? 238 : 10), top + 14, texture.width, texture.height);
		GUI.DrawTexture(rect, texture);

		// Only iOS shows a price, and only in the gold column, placed in the 110-unit gap beside
		// the tile.
		if (isGoldColumn && Version.IsIOs)
		{
			DrawPrice(startX + width, top, delta, product);
		}
	}

	/// <summary>
	/// Shows the product's price string followed by its currency symbol, centered on a 62-tall
	/// backing strip.
	/// </summary>
	private static void DrawPrice(int left, int top, int width, StoreKitProduct product)
	{
		var texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
		var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, 62);
		GUI.DrawTexture(rect, texture);

		var guiStyle = StyleHelper.LabelStyle;
		guiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
		guiStyle.alignment = TextAnchor.MiddleCenter;

		LabelHelper.GuiLabel(rect, product.Price + " " + product.CurrencySymbol, guiStyle);
	}

	/// <summary>
	/// Formats MoneyToBuy, passing IsSilver so the helper picks the silver or gold style.
	/// </summary>
	private static string GetDescriptionForProduct(StoreKitProduct product)
	{
		var goldOrSilver = product.MoneyToBuy;
		var result = MoneyHelper.GetFormattedMoneyString(goldOrSilver, product.IsSilver);
		return result;
	}

	/// <summary>
	/// Ignores arguments that are not exactly one product. The pending flag is set only when
	/// Purchase() reports that it started, so a failed start leaves the buttons active.
	/// </summary>
	private static void OnBuyProductClick(object[] objects)
	{
		if ((objects != null) && (objects.Length == 1))
		{
			var product = (StoreKitProduct)objects[0];
			if (product.Purchase())
			{
				IsPurchaseButtonPressed = true;
				ResetExchangeTextBoxes();
			}
		}
	}

	/// <summary>
	/// Amounts of zero or less do nothing. If the amount exceeds the pilot's gold, a pilot with
	/// some gold gets an alert whose callbacks re-enter this handler, and a pilot with none gets a
	/// plain notification. Otherwise a confirmation alert shows the silver it would yield and
	/// applies it through OnExchangeGoldClickConfirm.
	/// </summary>
	private static void OnExchangeGoldClick(object[] objects)
	{
		var goldCount = goldToConvert;
		if (goldCount <= 0)
		{
			return;
		}

		if (goldCount > Profile.Pilot.Gold)
		{
			if (Profile.Pilot.Gold > 0)
			{
				AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGold), false, OnExchangeGoldClick, null, OnExchangeGoldClick, null);
			}
			else
			{
				AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGold));
			}

			return;
		}

		var silverCount = MoneyHelper.GoldToSilverExchange(goldCount);

		AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirm), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ConvertTo), MoneyHelper.GetFormattedMoneyString(goldCount, false), MoneyHelper.GetFormattedMoneyString(silverCount, true)), true, OnExchangeGoldClickConfirm, null, null, null);
	}

	/// <summary>
	/// Moves gold to silver at the helper's rate using the amount current at confirmation, then
	/// sets the gold amount to 1.
	/// </summary>
	private static void OnExchangeGoldClickConfirm(object[] objects)
	{
		var goldCount = goldToConvert;
		var silverCount = MoneyHelper.GoldToSilverExchange(goldCount);

		Profile.Pilot.Gold -= goldCount;
		Profile.Pilot.Money += silverCount;
		ResetExchangeTextBoxes();
		goldToConvert = 1;
	}

	/// <summary>
	/// Same two-step flow as the gold exchange: validate, then confirm through an alert. An amount
	/// above the pilot's silver only shows a notification.
	/// </summary>
	private static void OnExchangeSilverClick(object[] objects)
	{
		var silverCount = silverToConvert;
		if (silverCount <= 0)
		{
			return;
		}

		if (silverCount > Profile.Pilot.Money)
		{
			AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughSilver));
			return;
		}

		var goldCount = MoneyHelper.SilverToGoldExchange(silverCount);

		AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirm), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ConvertTo), MoneyHelper.GetFormattedMoneyString(silverCount, true), MoneyHelper.GetFormattedMoneyString(goldCount, false)), true, OnExchangeSilverClickConfirm, null, null, null);
	}

	/// <summary>
	/// The balance is checked again because money can change between showing the alert and
	/// confirming it. The amount then goes back to 10000, the slider minimum.
	/// </summary>
	private static void OnExchangeSilverClickConfirm(object[] objects)
	{
		var silverCount = silverToConvert;
		if (silverCount > Profile.Pilot.Money)
		{
			return;
		}

		var goldCount = MoneyHelper.SilverToGoldExchange(silverCount);

		Profile.Pilot.Money -= silverCount;
		Profile.Pilot.Gold += goldCount;
		ResetExchangeTextBoxes();
		silverToConvert = 10000;
	}

	private static void OnUpgradesClick(object[] objects)
	{
	}

	/// <summary>
	/// Both cancel and failure only re-enable the product buttons; the error text is not used.
	/// </summary>
	private static void PurchaseCancelled(string error)
	{
		IsPurchaseButtonPressed = false;
	}

	private static void PurchaseFailed(string error)
	{
		IsPurchaseButtonPressed = false;
	}

	/// <summary>
	/// A successful purchase also leaves the shop through Back.
	/// </summary>
	private static void PurchaseSuccessful(string productidentifier, string receipt, int quantity)
	{
		IsPurchaseButtonPressed = false;
		Back();
	}

	private static void ResetExchangeTextBoxes()
	{
	}

	/// <summary>
	/// Dimmed overlay with a small window centered on (480, 320), half of 960x640. Cancel is at x
	/// 200 and Unlock at x 500, both at y 460.
	/// </summary>
	private static void DrawUnlockAllWindow()
	{
		GuiMenuCommon.Draw.DrawLoadingScreen(0.5f, 0.0f);

		var texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowSmall"];
		var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 480 - (texture.width / 2), 320 - (texture.height / 2), texture.width, texture.height, 480, 320);
		GUI.DrawTexture(rect, texture);
		GuiMenuCommon.Draw.DrawWindowCaption(LocalizationManager.ToLocalizedString(LocalizationKey.UnlockAll).ToUpper(), true, false, 55, false, false);
		DrawUnlockLabel();

		GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.Cancel), OnBuyUnlockAllCancel, 200, 460, 480, 320);
		GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.Unlock), OnBuyUnlockAll, 500, 460, 480, 320);
	}

	private static void DrawUnlockLabel()
	{
		FontHelper.SetFontSize(FontSize.Pt24);
		var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 135, 143, 690, 500, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
		var guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
		var text = LocalizationManager.ToLocalizedString(LocalizationKey.UnlockAllDescription);
		LabelHelper.GuiLabel(rect, text, guiStyle);
	}

	/// <summary>
	/// Sets GuiMenuMain.IsBuyingUnlock before starting the unlock purchase, then closes the dialog.
	/// </summary>
	private static void OnBuyUnlockAll(object[] empty)
	{
		GuiMenuMain.IsBuyingUnlock = true;
		StoreKitManager.UnlockContentProfile();
		isUnlockAllWindowShowing = false;
	}

	private static void OnBuyUnlockAllCancel(object[] empty)
	{
		isUnlockAllWindowShowing = false;
	}

	/// <summary>
	/// DownloadApps is reached only through OnGetGoldClick, whose tab button is drawn only on
	/// Android; Awake and OnBuyGoldClick return to BuyGoldAndSilver.
	/// </summary>
	private enum Tab
	{
		BuyGoldAndSilver,
		DownloadApps
	}

	#endregion Methods
}
