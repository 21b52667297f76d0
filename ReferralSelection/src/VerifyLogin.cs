using Newtonsoft.Json;
using Utilities;
using System;

namespace ReferralSelection
{
    public static class VerifyLogin
    {
        /// <summary>
        /// Asks the server whether the stored session is still signed in. An unreachable server
        /// throws HttpRequestException, which Program turns into UnableToReachServerForm.
        /// </summary>
        public static bool Verify(Guid sessionId)
        {
            var response = HttpClient.GetAsync($"api/referral/verify/{sessionId}").GetAwaiter().GetResult();
            var data = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            var result = JsonConvert.DeserializeObject<Result>(data);

            return result != null && result.IsSuccessful;
        }
    }
}
