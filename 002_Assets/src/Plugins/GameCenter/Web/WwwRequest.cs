// SKELETON: declared from its callers, to be written for real.
namespace Plugins.GameCenter.Web
{
    /// <summary>One queued web request (sender object passed to completion callbacks).</summary>
    public class WwwRequest
    {
    }
}
