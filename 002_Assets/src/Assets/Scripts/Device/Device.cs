namespace Assets.Scripts.Device
{
/// <summary>
/// Kind of device the game runs on; stored in the profile as its number.
/// </summary>
public enum Device
{
	Pc = 0,
	Mac = 1,
	IPhone = 2,
	IPad = 3,
	Android = 4,
	Web = 5
}
}
