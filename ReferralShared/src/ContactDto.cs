/*
 * Read-only snapshot of a contact. Its identity, timestamps, practice, name, contact numbers and
 * category are fixed at construction, while the five address fields stay settable afterwards. The
 * constructor copies each argument with no null checks, so any field may be null.
 */
using System;
using System.ComponentModel;

namespace Referral.Shared
{
	public class ContactDto
	{
        public Guid Id { get; }

        public DateTime DateCreated { get; }

        public DateTime DateModified { get; }
        /// <summary>
        /// DisplayName gives component-model consumers a readable caption instead of the raw
        /// property name.
        /// </summary>
        [DisplayName("Practice Name")]
		public string PracticeName { get; } 
		public string Name { get; }
        public string Email { get; }

        public string PhoneNumber { get; } 
        [DisplayName("Fax Number")]
        public string FaxNumber { get; }
        public string Category { get; }
        /// <summary>
        /// Unlike the other properties, the address fields have setters, so they can be filled or
        /// changed after construction.
        /// </summary>
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }

        public ContactDto(
            Guid id, 
            DateTime dateCreated,
            DateTime dateModified,
            string practiceName, 
            string name, 
            string email,
            string phoneNumber,
            string faxNumber, 
            string category,
            string adressLine1,
            string adressLine2,
            string city,
            string postcode,
            string state)
        {
            Id = id;
            DateCreated = dateCreated;
            DateModified = dateModified;
            PracticeName = practiceName;
            Name = name;
            Email = email;
            PhoneNumber = phoneNumber;
            FaxNumber = faxNumber;
            Category = category;
            AddressLine1 = adressLine1;
            AddressLine2 = adressLine2;
            City = city;
            Postcode = postcode;
            State = state;
        }
    }
}
