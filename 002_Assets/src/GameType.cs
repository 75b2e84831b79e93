/// <summary>
/// Game modes 0 to 3; NotImplemented uses 999, far outside that range.
/// </summary>
public enum GameType {
	DeathMatch = 0,
	TeamGame = 1,
	Victim = 2,
	Chat = 3,
	NotImplemented = 999
};
