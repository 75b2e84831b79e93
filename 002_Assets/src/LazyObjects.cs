using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Resources listed by path and loaded on first use.
/// </summary>
public class LazyObjects<T> where T : Object
{
    private readonly Dictionary<string, T> objects = new Dictionary<string, T>();

    public LazyObjects(string[] keys)
    {
        foreach (string key in keys)
        {
            objects[key] = null;
        }
    }

    /// <summary>
    /// The resource under the path, loaded the first time; null for a path not in the list.
    /// </summary>
    public T this[string key]
    {
        get
        {
            T value;
            if (!objects.TryGetValue(key, out value))
            {
                return null;
            }

            if (value == null)
            {
                value = (T)Resources.Load(key, typeof(T));
                objects[key] = value;
            }

            return value;
        }
    }
}
