// Stand-in for the Unity engine's WWW (UnityEngine): only the members the game calls.
// The request is handed on to System.Net.Http and runs in the background from the constructor on: a GET, or a POST
// when there is data to send. isDone turns true when it ends; a failed request (bad address, no answer, an HTTP error
// status) sets error. Yielded from a coroutine, it keeps the coroutine waiting until done.
using System;
using System.Collections;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW : IYieldWait
    {
        private static readonly HttpClient s_client = new HttpClient();

        private volatile bool m_done;
        private byte[] m_bytes = new byte[0];
        private string m_error;

        public WWW(string url)
            : this(url, null, null)
        {
        }

        public WWW(string url, WWWForm form)
            : this(url, form.data, form.headers)
        {
        }

        public WWW(string url, byte[] postData, Hashtable headers)
        {
            this.url = url;
            Task.Run(() => Send(url, postData, headers));
        }

        public string url { get; private set; }

        public bool isDone
        {
            get { return m_done; }
        }

        bool IYieldWait.KeepWaiting
        {
            get { return !m_done; }
        }

        public string text
        {
            get { return m_done ? Encoding.UTF8.GetString(m_bytes) : ""; }
        }

        public string error
        {
            get { return m_done ? m_error : null; }
        }

        private async Task Send(string url, byte[] postData, Hashtable headers)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, new Uri(url));
                if (postData != null) request.Content = new ByteArrayContent(postData);
                if (headers != null)
                {
                    foreach (DictionaryEntry h in headers)
                    {
                        string name = h.Key.ToString();
                        string value = h.Value != null ? h.Value.ToString() : "";
                        if (!request.Headers.TryAddWithoutValidation(name, value) && request.Content != null)
                        {
                            request.Content.Headers.Remove(name);
                            request.Content.Headers.TryAddWithoutValidation(name, value);
                        }
                    }
                }
                using (HttpResponseMessage response = await s_client.SendAsync(request).ConfigureAwait(false))
                {
                    m_bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                m_error = e.Message;
            }
            finally
            {
                m_done = true;
            }
        }
    }
}
