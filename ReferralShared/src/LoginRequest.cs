/*
 * Mutable email and password pair, with no constructor or validation.
 */
namespace Referral.Shared
{
    public class LoginRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
