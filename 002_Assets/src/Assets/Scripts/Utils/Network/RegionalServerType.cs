/*
 * Auto is 0, so it is the default value.
 */
namespace Assets.Scripts.Utils.Network
{
    public enum RegionalServerType
    {
        Auto,
        American,
        Europe
    }
}
