/*
 * Links a user id to a contact by ContactId, with an optional Contact navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ReferralContextModels
{
    public class UsersInContact
    {
        public int Id { get; set; }

        [Required]
        public string UserId { get; set; }

        [Required]
        public Guid ContactId { get; set; }

        public Contact Contact { get; set; }

        public UsersInContact()
        {
        }

        /// <summary>
        /// Neither argument is checked, so a null userId gets past this constructor despite the
        /// [Required] attribute on UserId.
        /// </summary>
        public UsersInContact(string userId, Guid contactId)
        {
            UserId = userId;
            ContactId = contactId;
        }
    }
}
