// SKELETON: declared from its callers, to be written for real.
/// <summary>EventArgs for helicopter hit events.</summary>
public class HitEventArgs : global::System.EventArgs
{
    public HitEventArgs(object p0)
    {
        throw new System.NotImplementedException();
    }
}
