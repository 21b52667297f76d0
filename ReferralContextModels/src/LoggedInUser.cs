/*
 * Records a login: the user id, a session Guid and when the login happened, keyed by an integer
 * Id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ReferralContextModels
{
    public class LoggedInUser
    {
        [Key]
        public int Id { get; set; }

        public string UserId { get; set; }

        public Guid UserSessionId { get; set; }

        public DateTime LoggedInDate { get; set; }

        public LoggedInUser()
        {
        }

        /// <summary>
        /// Only userId is checked for null; the session Guid and the date are value types and
        /// cannot be null.
        /// </summary>
        public LoggedInUser(string userId, Guid userSessionId, DateTime loggedInDate)
        {
            UserId = userId ?? throw new ArgumentNullException(nameof(userId));
            UserSessionId = userSessionId;
            LoggedInDate = loggedInDate;
        }
    }
}
