/*
 * Marks whether a user id has admin rights. IsAdmin defaults to false, so an instance from the
 * empty constructor grants no admin access.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ReferralContextModels
{
    public class Permission
    {
        public int Id { get; set; }

        [Required]
        public string UserId { get; set; }

        public bool IsAdmin { get; set; } = false;

        public Permission() { }

        public Permission(string userId, bool isAdmin)
        {
            UserId = userId ?? throw new ArgumentNullException(nameof(userId));
            IsAdmin = isAdmin;
        }

        /// <summary>
        /// Returns only UserId, which stays null on an instance from the empty constructor until it
        /// is set.
        /// </summary>
        public override string ToString()
        {
            return UserId;
        }
    }
}
