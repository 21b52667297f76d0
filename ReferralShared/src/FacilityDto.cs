/*
 * Mutable description of a facility: referral type, optional fax number, contact flag, address and
 * category. Four constructors fill overlapping subsets of these properties and leave the rest
 * null. ToString returns Name, so anything that displays the object through ToString shows the
 * facility name.
 */
using System;

namespace Referral.Shared
{
    public class FacilityDto
    {
		public Guid Id { get; set; }
        public string Name { get; set; }
        public ReferralType ReferralType { get; set; }
        public string FaxNumber { get; set; }
        public bool IsContact { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string Suburb { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }
        public string Category { get; set; }

		/// <summary>
		/// Leaves every property at its default so that serializers or object initializers can fill
		/// them.
		/// </summary>
		public FacilityDto()
		{

		}

		/// <summary>
		/// Sets only the id, name, type and contact flag; fax, address and category stay null.
		/// </summary>
		public FacilityDto(Guid id, string name, ReferralType referralType, bool isContact)
		{
			Id = id;
            Name = name;
            ReferralType = referralType;
			IsContact = isContact;
		}

		public FacilityDto(Guid id, string name, ReferralType referralType, string faxNumber, bool isContact)
		{
			Id = id;
            Name = name;
            ReferralType = referralType;
			FaxNumber = faxNumber;
			IsContact = isContact;
		}

		/// <summary>
		/// The only constructor that sets Category along with fax and address.
		/// </summary>
		public FacilityDto(Guid id, string name, ReferralType referralType, string faxNumber, bool isContact, string addressLine1, string addressLine2, string suburb, string postcode, string state, string category)
		{
			Id = id;
			Name = name;
			ReferralType = referralType;
			FaxNumber = faxNumber;
			IsContact = isContact;
			AddressLine1 = addressLine1;
			AddressLine2 = addressLine2;
			Suburb = suburb;
			Postcode = postcode;
			State = state;
			Category = category;
		}

        /// <summary>
        /// Sets the address but neither fax nor category, so FaxNumber and Category stay null.
        /// </summary>
        public FacilityDto(Guid id, string name, ReferralType referralType, bool isContact, string addressLine1, string addressLine2, string suburb, string postcode, string state)
        {
            Id = id;
            Name = name;
            ReferralType = referralType;
            IsContact = isContact;
            AddressLine1 = addressLine1;
            AddressLine2 = addressLine2;
            Suburb = suburb;
            Postcode = postcode;
            State = state;
        }

        public override string ToString() => Name;
    }    
}
