/*
 * Immutable request pairing a Base64 payload with the target facility and a string session id; the
 * constructor rejects any null argument.
 */
using System;

namespace Referral.Shared
{
    public class ReferralPostRequest
    {
        public string Base64 { get; }
        /// <summary>
        /// The facility is held by reference, so later changes to its settable properties show
        /// through.
        /// </summary>
        public FacilityDto FacilityDto { get;}
        public string SessionId { get; }

        public ReferralPostRequest (string base64, FacilityDto facilityDto, string sessionId)
        {
            Base64 = base64 ?? throw new ArgumentNullException(nameof(base64));
            FacilityDto = facilityDto ?? throw new ArgumentNullException(nameof(facilityDto));
            SessionId = sessionId ?? throw new ArgumentNullException(nameof(sessionId));
        }
    }
}
