// SKELETON: declared from its callers, to be written for real.
namespace Plugins.GameCenter.Web
{
    /// <summary>Queue of asynchronous HTTP requests (WWW) with timeout and completion callback; pumped by Update().</summary>
    public static class WebRequestManager
    {
        public static void AddWebRequest(string url, int timeoutSeconds, global::System.Action<global::Plugins.GameCenter.Web.WwwRequest, string> onLoaded)
        {
            throw new System.NotImplementedException();
        }

        public static void AddWebRequest(string url, string postData, int timeoutSeconds, global::System.Action<global::Plugins.GameCenter.Web.WwwRequest, string> onLoaded)
        {
            throw new System.NotImplementedException();
        }

        public static void Update()
        {
            throw new System.NotImplementedException();
        }
    }
}
