/*
 * Asks the server whether the given version should update, using a path relative to the caller's
 * HttpClient base address, and deserializes the JSON reply into a ShouldUpdateResponse.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ReferralPdf.Shared;

namespace Referral.Shared
{
    public static class CheckUpdate
    {
        public static async Task<ShouldUpdateResponse> Check(HttpClient httpClient, string versionNumber)
        {
            HttpResponseMessage response = await httpClient.GetAsync($"api/update/should-update/{versionNumber}");
            string data = await response.Content.ReadAsStringAsync();

            // Any body containing "Not Found" counts as the server being down; the HTTP status
            // code is never checked.
            if (data.Contains("Not Found"))
            {
                throw new ServerIsDownException();
            }

            ShouldUpdateResponse shouldUpdate = JsonConvert.DeserializeObject<ShouldUpdateResponse>(data);
            return shouldUpdate;
        }
    }
}
