/*
 * Immutable record of a creation time and a software version string; the version must be non-null,
 * but any string, even an empty one, is accepted.
 */
using System;

namespace Referral.Shared
{
    public class TelemetryRequest
    {
        public DateTime DateCreated { get; }
        public string SoftwareVersion { get; }

        public TelemetryRequest(
               DateTime dateCreated,
               string softwareVersion)
        {
            DateCreated = dateCreated;
            SoftwareVersion = softwareVersion ?? throw new ArgumentNullException(nameof(softwareVersion));
        }
    }
}
