/*
 * Posts the login request as UTF-8 JSON to the login route through the HttpClient helper and
 * deserializes the reply body into a Result carrying the session Guid, without checking the HTTP
 * status; ConfigureAwait(false) lets continuations run off the caller's context.
 */
using Newtonsoft.Json;
using Referral.Shared;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Utilities;

namespace ReferralSelection
{
    internal static class LogIn
    {
        /// <summary>
        /// Signs in; a successful result holds the new session id.
        /// </summary>
        public static async Task<Result<Guid>> Post(LoginRequest loginRequest)
        {
            var stringContent = JsonConvert.SerializeObject(loginRequest);
            var response = await HttpClient.PostAsync("api/referral/login", new StringContent(stringContent, Encoding.UTF8, "application/json")).ConfigureAwait(false);
            var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            return JsonConvert.DeserializeObject<Result<Guid>>(data);
        }
    }
}
