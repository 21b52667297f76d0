/*
 * Maps a stored contact onto a facility DTO whose referral type is fax, labelled with the
 * contact's fax number.
 */
using Referral.Shared;
using ReferralContextModels;

namespace ReferralSelection
{
    internal static class ConvertContactToFacilityDto
    {
        public static FacilityDto Convert(Contact x)
        {
            return new FacilityDto(x.Id, x.PracticeName, new ReferralType("Fax", "Fax: " + x.FaxNumber), x.FaxNumber, true, x.AddressLine1, x.AddressLine2, x.City, x.Postcode, x.State, x.Category);
        }
    }
}
