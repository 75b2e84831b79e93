// SKELETON: declared from its callers, to be written for real.
/// <summary>Static delayed-call scheduler: Add(delay, callback, parameters).</summary>
public static class DelayHelper
{
    public static void Add(float delay, global::Delegates.DelegateWithManyParameters action, object[] parameters)
    {
        throw new System.NotImplementedException();
    }
}
