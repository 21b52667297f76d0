/*
 * Thrown by CheckUpdate.Check when the reply contains "Not Found"; its message is fixed.
 */
using System;

namespace Referral.Shared
{
	public class ServerIsDownException : Exception
    {
		public ServerIsDownException() : base("Server is down.") { }
    }
}
