/*
 * False for null, empty or whitespace-only strings, true otherwise.
 */
namespace ReferralSelection
{
    public static class StringHasText
    {
        public static bool HasText(string value) => !string.IsNullOrWhiteSpace(value);
    }
}
