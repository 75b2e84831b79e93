/// <summary>
/// Level ids: Menu is 0, maps are 1 to 8, and special states are negative or 999.
/// </summary>
public enum Level  
{
	NotSupportedDevice = -2,
	Loading = -1,
	Menu = 0,
	GreatIndustry = 1,
	MexicanGulf = 2,
	AirField = 3,
    Hoover = 4,
    HongKong = 5,
    LaunchPad = 6,
    LaunchPadNight = 7,
    IceCanyon = 8,
	NotImplemented = 999
}
