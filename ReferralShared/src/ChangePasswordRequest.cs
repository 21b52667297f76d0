/*
 * Immutable request pairing a current and a new password with a session id; the passwords can only
 * be set through the constructor.
 */
using System;

namespace Referral.Shared
{
	public class ChangePasswordRequest
	{
		public string CurrentPassword { get; }
		public string NewPassword { get; }
		public Guid SessionId { get; } 

		public ChangePasswordRequest(
			string currentPassword,
            string newPassword,
            Guid sessionId
            )
		{
            // A null password throws ArgumentNullException, but empty strings are accepted.
            CurrentPassword = currentPassword ?? throw new ArgumentNullException(nameof(currentPassword));
			NewPassword = newPassword ?? throw new ArgumentNullException(nameof(newPassword));
            SessionId = sessionId;
		}
	}
}
