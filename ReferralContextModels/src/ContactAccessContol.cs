/*
 * Records an access entry for a contact, linked either by ContactId or by a Contact object. The
 * Contact overload leaves ContactId at Guid.Empty.
 */
using System;

namespace ReferralContextModels
{
    public class ContactAccessContol
    {
        public Guid Id { get; set; }

        public DateTime DateCreated { get; set; }

        public Guid ContactId { get; set; }

        public Contact Contact { get; set; }
    
        public string AdditionalInformation { get; set; }

        public ContactAccessContol()
        {
            // Both other constructors chain here through this(), so every instance gets
            // DateCreated from the local clock when it is built.
            DateCreated = DateTime.Now;
        }

        public ContactAccessContol(Guid contactId) : this()
        {
            ContactId = contactId;
        }

        public ContactAccessContol(Contact contact) : this()
        {
            Contact = contact;
        }
    }
}
