/*
 * Records which version number a user ran and when, keyed by an integer Id.
 */
using System;

namespace ReferralContextModels
{
    public class Telemetry
    {
        public int Id { get; set; }

        public string UserId { get; set; }

        public DateTime DateCreated { get; set; }

        public string VersionNumber { get; set; }

        public Telemetry()
        {
        }

        /// <summary>
        /// Takes the Id from the caller as well. A null userId or versionNumber throws
        /// ArgumentNullException.
        /// </summary>
        public Telemetry(int id, string userId, DateTime dateCreated, string versionNumber)
        {
            Id = id;
            UserId = userId ?? throw new ArgumentNullException(nameof(userId));
            DateCreated = dateCreated;
            VersionNumber = versionNumber ?? throw new ArgumentNullException(nameof(versionNumber));
        }
    }
}
