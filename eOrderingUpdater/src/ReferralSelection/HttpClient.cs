using System;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace ReferralSelection
{
    /// <summary>
    /// Named like System.Net.Http.HttpClient, so inside this namespace the framework type must be
    /// written fully qualified.
    /// </summary>
    public static class HttpClient
    {
        /// <summary>
        /// A System.Net.Http.HttpClient singleton. It's preferable to have a single reusable instance of HttpClient for the lifetime of your application.
        /// See https://docs.microsoft.com/en-us/dotnet/api/system.net.http.httpclient.getstreamasync.
        /// </summary>
        private static System.Net.Http.HttpClient httpClient;

        /// <summary>
        /// Runs once, on first use. A missing hostUrl setting makes new Uri throw, leaving the
        /// class unusable for the rest of the process.
        /// </summary>
        static HttpClient()
        {
            var httpClientUrl = ConfigurationManager.AppSettings.Get("hostUrl");

            httpClient = new System.Net.Http.HttpClient
            {
                BaseAddress = new Uri(httpClientUrl)
            };
        }

        /// <summary>
        /// Returns a http client singleton.
        /// </summary>
        public static System.Net.Http.HttpClient GetHttpClient()
        {
            return httpClient;
        }

        /// <summary>
        /// Send a GET request to the specified URL.
        /// </summary>
        public static Task<HttpResponseMessage> GetAsync(string url)
        {
            return httpClient.GetAsync(url);
        }

        /// <summary>
        /// Send a GET request to the specified URL with a HTTP completion option.
        /// </summary>
        public static Task<HttpResponseMessage> GetAsync(string url, HttpCompletionOption responseHeadersRead)
        {
            return httpClient.GetAsync(url, responseHeadersRead);
        }

        /// <summary>
        /// Send a POST request to the specified URL with content inside the body.
        /// </summary>
        public static Task<HttpResponseMessage> PostAsync(string url, HttpContent httpContent)
        {
            return httpClient.PostAsync(url, httpContent);
        }

        /// <summary>
        /// Send a PUT request to the specified URL with content inside the body.
        /// </summary>
        public static Task<HttpResponseMessage> PutAsync(string url, HttpContent httpContent)
        {
            return httpClient.PutAsync(url, httpContent);
        }

        /// <summary>
        /// Send a GET request to the specified URL and return the content as a stream.
        /// </summary>
        public static Task<Stream> GetStreamAsync(string url)
        {
            // The caller owns and must dispose the returned stream.
            return httpClient.GetStreamAsync(url);
        }
    }
}
