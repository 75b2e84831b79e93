/*
 * Names fifteen pilot statistics, valued 0 to 14 in declaration order; FragsOnBots, at 0, is the
 * default.
 */
namespace Assets.Scripts.World.Players.PilotData
{
    public enum OrderBy
    {
        FragsOnBots,
        FragsOnPlayers,
        BulletsAccuracy,
        BulletHitsPerHour,
        AutoRocketsAccuracy,
        AutoRocketHitsPerHour,
        RocketsAccuracy,
        RocketHitsPerHour,
        WonPercent,
        WonPerHour,
        FragsPerGame,
        FragsPerHour,
        DeathsPerHour,
        CrashesPerHour,
        FlightTime
    }
}
