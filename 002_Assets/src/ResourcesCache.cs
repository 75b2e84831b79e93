// SKELETON: declared from its callers, to be written for real.
/// <summary>Resources loaded by path on first use and kept until cleared.</summary>
public class ResourcesCache<T> where T : UnityEngine.Object
{
    public T this[string path]
    {
        get { throw new System.NotImplementedException(); }
    }

    public void Clear(bool p0)
    {
        throw new System.NotImplementedException();
    }
}
