/*
 * Each step doubles, from Easy 50 to Hard 200; zero names no member.
 */
namespace Irrelevant.Assets.Scripts.Menu
{
    public enum ComplexityDegree
    {
        Hard = 200,
        Normal = 100,
        Easy = 50
    }
}
