using System;
using System.Text;
using UnityEngine;

namespace Plugins.GameCenter.Web
{
    /// <summary>
    /// One queued web request (sender object passed to completion callbacks). Its WWW is made on
    /// the main thread by the first Poll, since the request may be queued from another thread.
    /// </summary>
    public class WwwRequest
    {
        private readonly string postData;
        private readonly int timeoutSeconds;
        private readonly string url;
        private DateTime deadline;
        private WWW www;

        internal WwwRequest(string url, string postData, int timeoutSeconds, Action<WwwRequest, string> onLoaded)
        {
            this.url = url;
            this.postData = postData;
            this.timeoutSeconds = timeoutSeconds;
            OnLoaded = onLoaded;
        }

        internal Action<WwwRequest, string> OnLoaded { get; private set; }

        /// <summary>
        /// Starts the request on the first call; then gives null while it runs, else the answer, or
        /// the error text of a failed request or of one past its timeout.
        /// </summary>
        internal string Poll()
        {
            if (www == null)
            {
                www = postData == null ? new WWW(url) : new WWW(url, Encoding.UTF8.GetBytes(postData));
                deadline = DateTime.Now.AddSeconds(timeoutSeconds);
            }

            if (www.isDone)
            {
                return string.IsNullOrEmpty(www.error) ? www.text : www.error;
            }

            if (DateTime.Now > deadline)
            {
                www.Dispose();
                return "Timeout";
            }

            return null;
        }
    }
}
