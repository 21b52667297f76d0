/*
 * Records one SMS tied to a referral: direction, numbers, body, ProviderSid, status and sender.
 * Direction is compared against the two constants below, and IsInbound tests it
 * case-insensitively.
 */
using System;

namespace ReferralContextModels
{
    public class SmsMessage
    {
        /// <summary>
        /// Because IsInbound uses OrdinalIgnoreCase, a stored "Inbound" or "INBOUND" also counts as
        /// inbound.
        /// </summary>
        public const string Outbound = "outbound";

        public const string Inbound = "inbound";

        public int Id { get; set; }

        public Guid ReferralGuid { get; set; }

        public Guid? TenantId { get; set; }

        public string Direction { get; set; }

        public string ToNumber { get; set; }

        public string FromNumber { get; set; }

        public string Body { get; set; }

        public string ProviderSid { get; set; }

        public string Status { get; set; }

        public string SentByUserId { get; set; }

        public DateTime DateCreated { get; set; }

        public SmsMessage()
        {
        }

        /// <summary>
        /// Only direction and body are checked for null. ProviderSid is not a parameter and stays
        /// null until it is set.
        /// </summary>
        public SmsMessage(Guid referralGuid, Guid? tenantId, string direction, string toNumber, string fromNumber, string body, string status, string sentByUserId, DateTime dateCreated)
        {
            ReferralGuid = referralGuid;
            TenantId = tenantId;
            Direction = direction ?? throw new ArgumentNullException(nameof(direction));
            ToNumber = toNumber;
            FromNumber = fromNumber;
            Body = body ?? throw new ArgumentNullException(nameof(body));
            Status = status;
            SentByUserId = sentByUserId;
            DateCreated = dateCreated;
        }

        /// <summary>
        /// String.Equals returns false when Direction is null, so a message with no direction
        /// counts as not inbound.
        /// </summary>
        public bool IsInbound => String.Equals(Direction, Inbound, StringComparison.OrdinalIgnoreCase);
    }
}
