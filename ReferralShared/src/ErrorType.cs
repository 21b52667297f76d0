/*
 * Shared error message strings exposed as static read-only properties.
 */
namespace Referral.Shared
{
    public class ErrorType
    {
        public static string NotAuthorized => "Not Authorized";
        public static string MissingUpdateFile => "File does not exist";
    }
}
