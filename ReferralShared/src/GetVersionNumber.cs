/*
 * Returns the containing assembly's version as a four-part string.
 */
using System.Reflection;

namespace Referral.Shared
{
    public static class GetVersionNumber
    {
        public static string Get()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
