/// <summary>
/// Enums for menu animations, dialog screens, in-game pause panels, slider directions and scaling
/// modes. Each one is numbered explicitly from 0 without gaps.
/// </summary>
public enum AnimationType
{
	Logo = 0,
	Lite = 1,
	HelicopterNameTexture = 2,
	HelicopterNameLabel = 3,
	BuyHelicopterButtonTexture = 4,
	BuyHelicopterButtonLabel = 5
}

/// <summary>
/// MainMenu (0) is the value an unassigned GameDialog field holds.
/// </summary>
public enum GameDialog
{
	MainMenu = 0,
	Profile = 1,
	Training = 2,
	Multiplayer = 3,
	Game = 4,
	Info = 5,
	Settings = 6,
	Helicopter = 7,
	Shop = 8,
	NewServer = 9,
	Map = 10,
	LocalOnline = 11,
	ChooseMission = 12,
	Purchase = 13,
	Chat = 14,
	TopScores = 15,
	UpgradeBonus = 16,
	GameCenter = 17,
	SetNews = 18
}

/// <summary>
/// Singleplayer panels take values 0 to 1 and Multiplayer panels take 2 to 6.
/// </summary>
public enum GuiMenuInGamePauseDialog
{
	SingleplayerOptions = 0,
	SingleplayerComplete = 1,
	MultiplayerPauseOptions = 2,
	MultiplayerPauseStatistics = 3,
	MultiplayerPauseChat = 4,
	MultiplayerPauseRoundResult = 5,
	MultiplayerPauseWaitForRound = 6
}

public enum GuiMenuSliderType
{
	Horizontal = 0,
	Vertical = 1,
	HorizontalAndVertical = 2
}

public enum ScaleType
{
	ScalePosition = 0,
	ScalePositionAndSize = 1,
	ScalePositionAndWidth = 2,
	ScalePositionAndHeight = 3
}
