/*
 * Declares one member, a parameterless OnGUI that returns nothing.
 */
namespace Irrelevant.Assets.Scripts.Utils
{
    public interface IGui
    {
        void OnGUI();
    }
}
