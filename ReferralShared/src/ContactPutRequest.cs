/*
 * Immutable request for updating a contact, keyed by a Guid and stamped with a modification date.
 * It carries only name, fax number, practice name and category, with no email, phone or address.
 */
using System;

namespace Referral.Shared
{
	public class ContactPutRequest
	{
        public Guid Guid { get; }
        public DateTime DateModified { get; }
		public string Name { get; }
        public string FaxNumber { get; }
		public string PracticeName { get; }
        public string Category { get; }
        public string SessionId { get; }

		public ContactPutRequest(
							Guid guid,
							DateTime dateModified,
							string name,
							string faxNumber,
							string practiceName, 
							string category, 
							string sessionId)
		{
            Guid = guid;
            DateModified = dateModified;
            // Every string argument, sessionId included, is required; the first null in parameter
            // order throws.
            Name = name ?? throw new ArgumentNullException(nameof(name));
			FaxNumber = faxNumber ?? throw new ArgumentNullException(nameof(faxNumber));
			PracticeName = practiceName ?? throw new ArgumentNullException(nameof(practiceName));
			Category = category ?? throw new ArgumentNullException(nameof(category));
			SessionId = sessionId ?? throw new ArgumentNullException(nameof(sessionId));
		}
	}
}
