// Stand-in for the Unity engine's attributes: HideInInspector (editor only, held) and RPC (marks a method
// that other peers may call by name).
using System;

namespace UnityEngine
{
    /// <summary>Hides a member from the editor's inspector</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class HideInInspector : Attribute
    {
    }

    /// <summary>Marks a method that the network may call by name</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RPC : Attribute
    {
    }

    /// <summary>How the editor keeps an object</summary>
    [Flags]
    public enum HideFlags
    {
        None = 0,
        DontSave = 4
    }

    /// <summary>Axes to move or turn along: the object's own, or the world's</summary>
    public enum Space
    {
        World,
        Self
    }
}
