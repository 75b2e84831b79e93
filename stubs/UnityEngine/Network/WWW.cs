// Stand-in for the engine's WWW: a real HTTP request (HttpClient, no proxy) to the address AddressMap gives for
// the one the game names; a GET, or a POST of the given bytes. A coroutine may wait on it.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>One HTTP request, running from its creation</summary>
    public class WWW : YieldInstruction, IDisposable
    {
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { UseProxy = false });
        private readonly CancellationTokenSource cancel = new CancellationTokenSource();
        private volatile bool done;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, byte[] postData)
        {
            string address = AddressMap.Url(url);
            Task.Run(() => Run(address, postData));
        }

        /// <summary>True once the answer (or the failure) came</summary>
        public bool isDone
        {
            get { return done; }
        }

        /// <summary>The answer's body</summary>
        public string text { get; private set; }

        /// <summary>Why the request failed; null when it did not</summary>
        public string error { get; private set; }

        internal override bool KeepWaiting
        {
            get { return !done; }
        }

        /// <summary>Stops the request</summary>
        public void Dispose()
        {
            cancel.Cancel();
        }

        private async Task Run(string address, byte[] postData)
        {
            try
            {
                HttpResponseMessage response = postData == null
                    ? await Client.GetAsync(address, cancel.Token)
                    : await Client.PostAsync(address, new ByteArrayContent(postData), cancel.Token);
                text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                text = string.Empty;
                error = e.Message;
            }

            done = true;
        }
    }
}
