/*
 * Immutable request to send a fax. It holds a creation time, a Base64-encoded PostScript document,
 * a session id and the destination.
 */
using System;

namespace Referral.Shared
{
	public class FaxPostRequest
	{
		public DateTime DateCreated { get; }
        public string PostscriptBase64 { get; }
        public Guid SessionId { get; }
		public string To { get; }

		public FaxPostRequest(
							DateTime dateCreated,
							string postscriptBase64, 
							Guid sessionId, 
							string to)
		{
			DateCreated = dateCreated;
			// The document and the destination must be non-null; empty strings are accepted.
			PostscriptBase64 = postscriptBase64 ?? throw new ArgumentNullException(nameof(postscriptBase64));
			SessionId = sessionId;
			To = to ?? throw new ArgumentNullException(nameof(to));
		}
	}
}
