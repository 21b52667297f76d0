/*
 * Holds one saved contact as plain settable properties, with Id marked as the key through data
 * annotations. The constructor copies each argument into its property without any checks, so null
 * or blank values are stored exactly as given.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ReferralContextModels
{
    /// <summary>
    /// A fax destination kept for a user: the practice, its fax number and address.
    /// </summary>
    public class Contact
    {
        /// <summary>
        /// Key marks Id as the identity for tools that read data annotations; ContactForm keeps an
        /// existing Id when editing and makes a new Guid when adding.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        public DateTime DateCreated { get; set; }

        public DateTime DateModified { get; set; }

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
        /// The eleven string parameters are passed by position in a fixed order, so swapping two of
        /// them, such as name and practiceName, still compiles and stores each value in the other's
        /// property.
        /// </summary>
        public Contact(Guid id, DateTime dateCreated, DateTime dateModified, string name, string email,
            string phoneNumber, string practiceName, string faxNumber, string category, string addressLine1,
            string addressLine2, string city, string postcode, string state)
        {
            Id = id;
            DateCreated = dateCreated;
            DateModified = dateModified;
            Name = name;
            Email = email;
            PhoneNumber = phoneNumber;
            PracticeName = practiceName;
            FaxNumber = faxNumber;
            Category = category;
            AddressLine1 = addressLine1;
            AddressLine2 = addressLine2;
            City = city;
            Postcode = postcode;
            State = state;
        }
    }
}
