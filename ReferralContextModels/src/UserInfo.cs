/*
 * Pairs a user id with a medical centre name under an integer Id, with no validation.
 */
namespace ReferralContextModels
{
    public class UserInfo
    {
        public int Id { get; set; }

        public string UserId { get; set; }

        public string MedicalCenterName { get; set; }

        public UserInfo()
        {
        }
    }
}
