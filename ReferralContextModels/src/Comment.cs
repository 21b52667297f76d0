/*
 * Holds one comment attached to a referral through ReferralGuid, with its author, creation time
 * and optional tenant. The empty constructor leaves every field unset. The full constructor
 * requires a non-null author and non-null text.
 */
using System;

namespace ReferralContextModels
{
    public class Comment
    {
        public int Id { get; set; }
        
        public Guid? TenantId { get; set; }

        public string UserId { get; set; }

        public DateTime DateCreated { get; set; }

        public string Content { get; set; }

        public Guid ReferralGuid { get; set; }

        public Comment()
        {
        }

        /// <summary>
        /// The tenant arrives as a non-nullable Guid, so a comment built here always has a TenantId
        /// value.
        /// </summary>
        public Comment(Guid tenantId, string userId, DateTime dateCreated, string content, Guid referralGuid)
        {
            TenantId = tenantId;
            UserId = userId ?? throw new ArgumentNullException(nameof(userId));
            DateCreated = dateCreated;
            Content = content ?? throw new ArgumentNullException(nameof(content));
            ReferralGuid = referralGuid;
        }
    }
}
