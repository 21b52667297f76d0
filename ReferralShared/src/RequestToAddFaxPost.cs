/*
 * Request carrying a new fax contact's details with the requesting session id and a creation time.
 * Unlike ContactPostRequest, it has no Id. Its constructor takes the session id second and the
 * practice name before the fax number, so positional calls must follow this order.
 */
using System;

namespace Referral.Shared
{
	public class RequestToAddFaxPost
	{
        public DateTime DateCreated { get; set; }
        public string UserSessionId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string PracticeName { get; set; }
		public string FaxNumber { get; set; }
		public string Category { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }


		/// <summary>
		/// With no parameterless constructor, every instance passes these checks, though the
		/// setters still allow nulls afterwards.
		/// </summary>
		public RequestToAddFaxPost(
            DateTime dateCreated,
            string userSessionId,
            string name,
			string email,
            string phoneNumber,
            string practiceName, 
            string faxNumber, 
            string category,
            string addressLine1,
            string addressLine2,
            string city,
            string postcode,
            string state
            )
		{
            // DateCreated is a value type and is stored as given, with no range check.
            DateCreated = dateCreated;
            UserSessionId = userSessionId ?? throw new ArgumentNullException(nameof(userSessionId));
            Name = name ?? throw new ArgumentNullException(nameof(name));
			Email = email ?? throw new ArgumentNullException(nameof(email));
            PhoneNumber = phoneNumber ?? throw new ArgumentNullException(nameof(phoneNumber));
            PracticeName = practiceName ?? throw new ArgumentNullException(nameof(practiceName));
			FaxNumber = faxNumber ?? throw new ArgumentNullException(nameof(faxNumber));
			Category = category ?? throw new ArgumentNullException(nameof(category));
            AddressLine1 = addressLine1 ?? throw new ArgumentNullException(nameof(addressLine1));
            // AddressLine2 is the only string accepted as null; every other string argument throws
            // ArgumentNullException, checked in parameter order.
            AddressLine2 = addressLine2;
            City = city ?? throw new ArgumentNullException(nameof(city));
            Postcode = postcode ?? throw new ArgumentNullException(nameof(postcode));
            State = state ?? throw new ArgumentNullException(nameof(state));
            

        }
	}
}
