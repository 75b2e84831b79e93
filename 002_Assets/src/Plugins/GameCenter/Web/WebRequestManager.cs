using System;
using System.Collections.Generic;

namespace Plugins.GameCenter.Web
{
    /// <summary>
    /// Queue of asynchronous HTTP requests (WWW) with timeout and completion callback; pumped by
    /// Update() on the main thread, which also starts them, so they may be queued from any thread.
    /// </summary>
    public static class WebRequestManager
    {
        private static readonly List<WwwRequest> Requests = new List<WwwRequest>();

        public static void AddWebRequest(string url, int timeoutSeconds, Action<WwwRequest, string> onLoaded)
        {
            AddWebRequest(url, null, timeoutSeconds, onLoaded);
        }

        /// <summary>
        /// A request with post data is a POST of its UTF-8 bytes, else a GET.
        /// </summary>
        public static void AddWebRequest(string url, string postData, int timeoutSeconds, Action<WwwRequest, string> onLoaded)
        {
            lock (Requests)
            {
                Requests.Add(new WwwRequest(url, postData, timeoutSeconds, onLoaded));
            }
        }

        /// <summary>
        /// Each ended request leaves the queue before its callback runs, so a callback may queue
        /// the next one.
        /// </summary>
        public static void Update()
        {
            WwwRequest[] requests;
            lock (Requests)
            {
                requests = Requests.ToArray();
            }

            foreach (WwwRequest request in requests)
            {
                string result = request.Poll();
                if (result != null)
                {
                    lock (Requests)
                    {
                        Requests.Remove(request);
                    }

                    request.OnLoaded(request, result);
                }
            }
        }
    }
}
