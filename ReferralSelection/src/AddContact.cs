/*
 * Serializes a contact request to JSON, posts it to the referral contact endpoint, and turns the
 * JSON response body into a shared result object.
 */
using Newtonsoft.Json;
using Referral.Shared;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ReferralSelection
{
    internal static class AddContact
    {
        public static async Task<Utilities.Result> Add(ContactPostRequest contactPostRequest)
        {
            string stringContent = JsonConvert.SerializeObject(contactPostRequest);

            // ConfigureAwait(false) lets the continuation run on any thread rather than returning
            // to the caller's context.
            HttpResponseMessage response = await HttpClient.PostAsync("api/referral/contact", new StringContent(stringContent, Encoding.UTF8, "application/json")).ConfigureAwait(false);
            var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // Nothing checks the status code first, so the body's JSON alone decides what result
            // is returned.
            var result = JsonConvert.DeserializeObject<Utilities.Result>(data);

            return result;
        }
    }
}
