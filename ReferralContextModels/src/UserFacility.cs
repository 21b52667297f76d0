/*
 * Links a user id to a facility, either by FacilityId or by a Facility object. There is no
 * parameterless constructor, so every instance starts with a non-null user id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ReferralContextModels
{
    public class UserFacility
    {
        public int Id { get; set; }

        [Required]
        public string UserId { get; set; }

        public Guid FacilityId { get; set; }

        public Facility Facility { get; set; }

        public UserFacility(string userId, Guid facilityId)
        {
            UserId = userId ?? throw new ArgumentNullException(nameof(userId));
            FacilityId = facilityId;
        }

        /// <summary>
        /// Sets only the navigation property; FacilityId is left at Guid.Empty here.
        /// </summary>
        public UserFacility(string userId, Facility facility)
        {
            UserId = userId ?? throw new ArgumentNullException(nameof(userId));
            Facility = facility ?? throw new ArgumentNullException(nameof(facility));
        }
    }
}
