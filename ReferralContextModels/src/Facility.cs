/*
 * Describes a facility with a required name, an optional tenant and a postal address. The
 * constructors build on one another: the address overload chains to the id-name-tenant overload,
 * so the null check on name still applies to it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ReferralContextModels
{
    public class Facility
    {
        [Key]
        public Guid Id { get; set; }

        [Required]
        public string Name { get; set; }

        public Guid? TenantId { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string Suburb { get; set; }

        public string Postcode { get; set; }

        public string State { get; set; }

        public Facility()
        {
        }

        public Facility(Guid id, string name)
        {
            Id = id;
            // Throws ArgumentNullException for a null name, in line with the [Required] attribute
            // on Name.
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        public Facility(Guid id, string name, Guid? tenantId)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            TenantId = tenantId;
        }

        /// <summary>
        /// tenantId is a non-nullable Guid here and converts implicitly to Guid? when it is passed
        /// to the three-argument constructor. The address fields are assigned without null checks.
        /// </summary>
        public Facility(Guid id, string name, Guid tenantId,
            string addressLine1, string addressLine2,
            string suburb, string postcode, string state) : this(id, name, tenantId)
        {
            AddressLine1 = addressLine1;
            AddressLine2 = addressLine2;
            Suburb = suburb;
            Postcode = postcode;
            State = state;
        }
    }
}
