/*
 * Returns one fixed target string; every call gives the same value.
 */
namespace Referral.Shared
{
	public static class GetWindowsCredentialsTarget
	{
		public static string Get() => "e-Ordering:03bcee6c-3e83-4aa7-b476-9a91cf77b498";
	}
}
