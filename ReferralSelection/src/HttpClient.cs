/*
 * Wraps one shared HttpClient whose base address comes from the hostUrl app setting, so the
 * relative URLs that callers pass resolve against that host. The GET, POST and PUT helpers each
 * build a request message and hand it to SendAsync. SendAsync tries the send up to three times,
 * waits one second after each failure it will retry, and rethrows the third failure. Only
 * exceptions thrown while sending cause a retry; a response with an error status code is returned
 * as it is.
 */
using System;
using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;

namespace ReferralSelection
{
    public static class HttpClient
    {
        /// <summary>
        /// This instance is created once in the static constructor and used by every call, so all
        /// requests share the same base address.
        /// </summary>
        static System.Net.Http.HttpClient httpClient;

        static HttpClient()
        {
            // A missing or malformed hostUrl makes new Uri throw here. Because this runs as a type
            // initializer, every later use of the class then fails with a
            // TypeInitializationException.
            var hostUrl = ConfigurationManager.AppSettings.Get("hostUrl");

            httpClient = new System.Net.Http.HttpClient()
            {
                BaseAddress = new Uri(hostUrl)
            };
        }

        /// <summary>
        /// Settings changed on the returned instance affect every request the helpers send.
        /// </summary>
        public static System.Net.Http.HttpClient GetHttpClient() => httpClient;

        public static Task<HttpResponseMessage> GetAsync(string url)
        {
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            return SendAsync(httpRequestMessage, HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// Works like the one-argument GET, but the caller picks the completion option; for
        /// example, ResponseHeadersRead returns once the headers arrive.
        /// </summary>
        public static Task<HttpResponseMessage> GetAsync(string url, HttpCompletionOption responseHeadersRead)
        {
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            return SendAsync(httpRequestMessage, responseHeadersRead);
        }

        public static Task<HttpResponseMessage> PostAsync(string url, HttpContent httpContent)
        {
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = httpContent                
            };

            return SendAsync(httpRequestMessage, HttpCompletionOption.ResponseContentRead);
        }

        public static Task<HttpResponseMessage> PutAsync(string url, HttpContent httpContent)
        {
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Put, url)
            {
                Content = httpContent
            };

            return SendAsync(httpRequestMessage, HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// The message passed in is used only for the first attempt; each retry sends a rebuilt
        /// copy.
        /// </summary>
        public static async Task<HttpResponseMessage> SendAsync(HttpRequestMessage httpRequestMessage, HttpCompletionOption httpCompletionOption = HttpCompletionOption.ResponseContentRead)
        {
            // The count is checked after each failure: failures 1 and 2 lead to a retry and
            // failure 3 is thrown, so there are at most three sends and two one-second pauses.
            var count = 1;
            // The body is read before the first try, because a sent request's content can't be
            // sent again.
            var content = httpRequestMessage.Content == null ? null : await httpRequestMessage.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            // These headers are kept so that each rebuilt copy carries the original Content-Type
            // and the other content headers.
            var contentHeaders = httpRequestMessage.Content?.Headers;

            while (true)
            {
                try
                {
                    var httpResponseMessage = await httpClient.SendAsync(httpRequestMessage, httpCompletionOption).ConfigureAwait(false);

                    return httpResponseMessage;
                }
                catch (Exception e)
                {
                    if (count >= 3)
                    {
                        throw e;
                    }

                    // The pause happens only before a retry, so the final failure is thrown
                    // without waiting.
                    System.Threading.Thread.Sleep(1000);

                    count++;

                    // A request message cannot be sent twice, so each retry builds a new one with
                    // the same method, URI, body and content headers; headers set on the original
                    // request are not carried over.
                    var newHttpRequestMessage = new HttpRequestMessage(httpRequestMessage.Method, httpRequestMessage.RequestUri);
                    // A request without a body, such as a GET, is rebuilt with no content.
                    if (content != null)
                    {
                        newHttpRequestMessage.Content = new ByteArrayContent(content);
                        foreach (var header in contentHeaders)
                        {
                            newHttpRequestMessage.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                        }
                    }
                    httpRequestMessage = newHttpRequestMessage;
                }
            }
        }
    }
}
