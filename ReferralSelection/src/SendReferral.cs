/*
 * Posts the referral request, which carries the base64 document, the destination and the session
 * id, as UTF-8 JSON to the referral route through the HttpClient helper, and deserializes the
 * reply body into a Result without checking the HTTP status.
 */
using Newtonsoft.Json;
using Referral.Shared;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Utilities;

namespace ReferralSelection
{
    internal static class SendReferral
    {
        /// <summary>
        /// Sends the referral document to the destination it names; the server faxes it.
        /// </summary>
        public static async Task<Result> Send(ReferralPostRequest referralPostRequest)
        {
            var stringContent = JsonConvert.SerializeObject(referralPostRequest);
            var response = await HttpClient.PostAsync("api/referral/referral", new StringContent(stringContent, Encoding.UTF8, "application/json")).ConfigureAwait(false);
            var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            return JsonConvert.DeserializeObject<Result>(data);
        }
    }
}
