/*
 * Supplies one fixed name that is shared by the single-instance mutex and the named pipe.
 */
namespace ReferralSelection
{
    static class GetUniqueGuid
    {
        public static string Get
        {
            get
            {
                return "92f3880e-06a7-4cc4-af58-bbf93a2f6a94";
            }
        }
    }
}
