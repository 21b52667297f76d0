/*
 * Mutable request for creating a contact. Every property is settable, so a serializer can fill it
 * through the parameterless constructor. The full constructor requires every string it takes. It
 * never sets AssignTo or AdditionalInformation, which must be assigned separately.
 */
using System;

namespace Referral.Shared
{
	public class ContactPostRequest
	{
        public Guid Id { get; set; }
		public DateTime DateCreated { get; set; }
        public string Name { get; set; }
        public string Email {get;set;}
        public string PhoneNumber { get; set; }
        public string FaxNumber { get; set; }
		public string PracticeName { get; set; }
		public string Category { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }
        /// <summary>
        /// SessionId is a string here, whereas ChangePasswordRequest and FaxPostRequest carry it as
        /// a Guid.
        /// </summary>
        public string SessionId { get; set; }
		public string AssignTo { get; set; }
		public string AdditionalInformation { get; set; }

		/// <summary>
		/// The parameterless constructor leaves strings null, Id as Guid.Empty and DateCreated as
		/// DateTime.MinValue, with no validation.
		/// </summary>
		public ContactPostRequest() { }

		public ContactPostRequest(
                                Guid id,
                                DateTime dateCreated,
                                string name,
                                string email,
                                string phoneNumber,
                                string faxNumber,
                                string practiceName, 
                                string category,
                                string adressLine1,
                                string adressLine2,
                                string city,
                                string postcode,
                                string state,
                                string sessionId
                                )
		{
            // Id and DateCreated are value types and are stored unchecked, so a default Guid or
            // date passes through.
            Id = id;
            DateCreated = dateCreated;
            // Checks run in assignment order: if both name and email are null, only name is
            // reported. Empty strings pass.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Email = email ?? throw new ArgumentNullException(nameof(email));
            PhoneNumber = phoneNumber ?? throw new ArgumentNullException(nameof(phoneNumber));
            FaxNumber = faxNumber ?? throw new ArgumentNullException(nameof(faxNumber));
            PracticeName = practiceName ?? throw new ArgumentNullException(nameof(practiceName));
			Category = category ?? throw new ArgumentNullException(nameof(category));
            AddressLine1 = adressLine1 ?? throw new ArgumentNullException(nameof(adressLine1));
            AddressLine2 = adressLine2 ?? throw new ArgumentNullException(nameof(adressLine2));
            City = city ?? throw new ArgumentNullException(nameof(city));
            Postcode = postcode ?? throw new ArgumentNullException(nameof(postcode));
            State = state ?? throw new ArgumentNullException(nameof(state));
            SessionId = sessionId ?? throw new ArgumentNullException(nameof(sessionId));
		}
	}
}
