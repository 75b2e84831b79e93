using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Resources loaded by path on first use and kept until cleared.
/// </summary>
public class ResourcesCache<T> where T : Object
{
    private readonly Dictionary<string, T> resources = new Dictionary<string, T>();

    public T this[string path]
    {
        get
        {
            T resource;
            if (!resources.TryGetValue(path, out resource))
            {
                resource = (T)Resources.Load(path, typeof(T));
                resources[path] = resource;
            }

            return resource;
        }
    }

    /// <summary>
    /// Forgets every resource; with collectGarbage the memory they held is reclaimed at once.
    /// </summary>
    public void Clear(bool collectGarbage)
    {
        resources.Clear();
        if (collectGarbage)
        {
            System.GC.Collect();
        }
    }
}
