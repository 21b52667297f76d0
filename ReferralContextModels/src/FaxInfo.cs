/*
 * Records an entry with only its creation time and the user it belongs to.
 */
using System;

namespace ReferralContextModels
{
    public class FaxInfo
    {
        public int Id { get; set; }

        public DateTime DateCreated { get; set; }

        public string UserId { get; set; }

        public FaxInfo()
        {
        }
    }
}
