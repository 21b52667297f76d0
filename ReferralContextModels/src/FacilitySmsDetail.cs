/*
 * Stores an on/off SMS switch for a facility, linked by both FacilityId and a Facility navigation
 * property.
 */
using System;

namespace ReferralContextModels
{
    public class FacilitySmsDetail
    {
        public Guid Id { get; set; }

        public bool EnableSms { get; set; }

        public Guid FacilityId { get; set; }

        public Facility Facility { get; set; }

        public FacilitySmsDetail()
        {
        }
    }
}
