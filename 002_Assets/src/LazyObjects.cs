using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Resources listed by path and loaded on first use.
/// </summary>
public class LazyObjects<T> where T : Object
{
    private readonly HashSet<string> keys;
    private readonly ResourcesCache<T> objects = new ResourcesCache<T>();

    public LazyObjects(string[] keys)
    {
        this.keys = new HashSet<string>(keys);
    }

    /// <summary>
    /// The resource under the path, loaded the first time; null for a path not in the list.
    /// </summary>
    public T this[string key]
    {
        get { return keys.Contains(key) ? objects[key] : null; }
    }
}
