// Stand-in for the small HTTP client HttpLibrary (HttpMessage, HttpConnection, HttpSocketConnection2): only the members
// the game calls. It hands the request on to System.Net.Http; the response body is read whole, so ContentLength is its
// length and reading Stream never waits (its ReadTimeout is kept but not needed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace HttpLibrary
{
    public abstract class HttpMessage
    {
        public class Request : HttpMessage
        {
            private readonly Dictionary<string, string> m_headers = new Dictionary<string, string>();

            /// <param name="body">sent as the request body when not null</param>
            /// <param name="method">"GET", "POST"...</param>
            public Request(Stream body, string method)
            {
                Body = body;
                Method = method;
            }

            public Dictionary<string, string> Headers
            {
                get { return m_headers; }
            }

            internal Stream Body { get; private set; }

            internal string Method { get; private set; }
        }

        public class Response : HttpMessage
        {
            internal Response(byte[] body)
            {
                ContentLength = body.Length;
                Stream = new BodyStream(body);
            }

            public long ContentLength { get; private set; }

            public Stream Stream { get; private set; }
        }

        private sealed class BodyStream : MemoryStream
        {
            private int m_readTimeout = -1;

            public BodyStream(byte[] body) : base(body, false)
            {
            }

            public override bool CanTimeout
            {
                get { return true; }
            }

            public override int ReadTimeout
            {
                get { return m_readTimeout; }
                set { m_readTimeout = value; }
            }
        }
    }

    public abstract class HttpConnection
    {
        public abstract HttpMessage Send(string uri, HttpMessage.Request request);
    }

    public class HttpSocketConnection2 : HttpConnection
    {
        private static readonly HttpClient s_client = new HttpClient();

        /// <summary>Sends the request and answers the response (also for an error status); a failed connection throws.</summary>
        public override HttpMessage Send(string uri, HttpMessage.Request request)
        {
            using (HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(request.Method), uri))
            {
                foreach (KeyValuePair<string, string> header in request.Headers)
                {
                    message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                if (request.Body != null)
                {
                    message.Content = new StreamContent(request.Body);
                }
                using (HttpResponseMessage response = s_client.Send(message))
                {
                    MemoryStream body = new MemoryStream();
                    response.Content.ReadAsStream().CopyTo(body);
                    return new HttpMessage.Response(body.ToArray());
                }
            }
        }
    }
}
