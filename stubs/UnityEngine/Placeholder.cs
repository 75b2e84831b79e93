// Stand-in for the Unity engine (UnityEngine.dll): declares the engine's namespace for the files that import it.
namespace UnityEngine
{
}
