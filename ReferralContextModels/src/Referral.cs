/*
 * Holds a referral: who sent it and when, personal and address details, phone numbers, the
 * ordering provider, requested imaging types and delivery preferences, Creatinine and EGFR values,
 * and an optional facility link. Four constructors fill different subsets of these fields, and
 * only the two shortest reject a null centre name or user id. Two read-only string properties
 * format dates as dd/MM/yyyy for display and are marked NotMapped, so they are not stored.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReferralContextModels
{
    public class Referral
    {
        #region Properties
        /// <summary>
        /// Guid is the primary key. The empty constructor leaves it at Guid.Empty, so callers must
        /// supply a unique value.
        /// </summary>
        [Key]
        public Guid Guid { get; set; }

        public DateTime DateSent { get; set; }

        public string MedicalCentreName { get; set; }

        public bool IsCompleted { get; set; }

        public string UserId { get; set; }

        public string Name { get; set; }

        public string RequestedTests { get; set; }

        public string ClinicalDetails { get; set; }

        public string Base64Text { get; set; }

        /// <summary>
        /// No constructor sets Base64; of the two, only Base64Text is filled, and only by the
        /// ten-parameter overload.
        /// </summary>
        public string Base64 { get; set; }

        public string Hl7Message { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Sex { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        /// <summary>
        /// Nullable so a referral can exist without a date of birth; DateOfBirth then yields an
        /// empty string.
        /// </summary>
        public DateTime? DOB { get; set; }

        [NotMapped]
        public string DateOfBirth => DOB.HasValue ? DOB.Value.ToString("dd/MM/yyyy") : "";

        public string PrimaryResidenceNumber { get; set; }

        public string WorkNumber { get; set; }

        public string OtherResidenceNumber { get; set; }

        public string MedicareNumber { get; set; }

        
        public string OrderingProviderName { get; set; }

        public string OrderingProviderPhone { get; set; }

        public string OrderingProviderFax { get; set; }

        public string OrderingProviderEmail { get; set; }

        public string OrderingProviderNumber { get; set; }

        /// <summary>
        /// Every flag from here on is nullable, so null (unanswered) is distinct from an explicit
        /// false. No constructor sets any of these flags.
        /// </summary>
        public bool? IsOnlineReferral { get; set; }

        public string Mobile { get; set; }

        public bool? IsWorkersCompensation { get; set; }
        
        public bool? IsPensioner { get; set; }

        public bool? IsXray { get; set; }

        public bool? IsUltrasound { get; set; }

        public bool? IsComputedTomography { get; set; }

        public bool? IsInterventional { get; set; }

        public bool? IsMammography { get; set; }

        public bool? IsOrthopantomogram { get; set; }

        public bool? IsUrgent { get; set; }

        public bool? IsFaxRequested { get; set; }

        public bool? IsEmailRequested { get; set; }

        public bool? IsUsbRequested { get; set; }

        public bool? IsOnlineRequested { get; set; }

        /// <summary>
        /// Creatinine and EGFR are nullable whole numbers; null means no value was recorded.
        /// </summary>
        public int? Creatinine { get; set; }

        public int? EGFR { get; set; }

        public DateTime? BloodTestDate { get; set; }

        public DateTime? PreferredAppointmentDate { get; set; }

        [NotMapped]
        public string DateSigned
        {
            get
            {
                // DateSent is non-nullable, so unlike DateOfBirth this never returns an empty
                // string; a default-constructed referral shows 01/01/0001.
                return DateSent.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Nullable, yet the three shorter constructors take a non-nullable facilityId and always
        /// set a value; only the longest constructor can store null.
        /// </summary>
        public Guid? FacilityId { get; set; }

        public Facility Facility { get; set; }
        #endregion

        #region Constructors
        public Referral()
        {
        }

        /// <summary>
        /// Throws ArgumentNullException for a null medicalCentreName or userId; all other text
        /// fields stay null.
        /// </summary>
        public Referral(Guid guid, DateTime dateSent, string medicalCentreName, bool isCompleted, string userId, Guid facilityId)
        {
            Guid = guid;
            DateSent = dateSent;
            MedicalCentreName = medicalCentreName ?? throw new ArgumentNullException(nameof(medicalCentreName));
            IsCompleted = isCompleted;
            UserId = userId ?? throw new ArgumentNullException(nameof(userId));
            FacilityId = facilityId;
        }

        /// <summary>
        /// Same as the previous overload plus the HL7 message, which is stored without a null
        /// check.
        /// </summary>
        public Referral(Guid guid, DateTime dateSent, string medicalCentreName, string hl7Message, bool isCompleted, string userId, Guid facilityId)
        {
            Guid = guid;
            DateSent = dateSent;
            MedicalCentreName = medicalCentreName ?? throw new ArgumentNullException(nameof(medicalCentreName));
            Hl7Message = hl7Message;
            IsCompleted = isCompleted;
            UserId = userId ?? throw new ArgumentNullException(nameof(userId));
            FacilityId = facilityId;
        }

        /// <summary>
        /// Assigns every argument without checks, so unlike the two shorter overloads it accepts a
        /// null centre name or user id.
        /// </summary>
        public Referral(Guid guid, DateTime dateSent, string medicalCentreName, bool isCompleted, 
            string userId, string name, string requestedTests, string clinicalDetails, string base64Text, Guid facilityId)
        {
            Guid = guid;
            DateSent = dateSent;
            MedicalCentreName = medicalCentreName;
            IsCompleted = isCompleted;
            UserId = userId;
            Name = name;
            RequestedTests = requestedTests;
            ClinicalDetails = clinicalDetails;
            Base64Text = base64Text;
            FacilityId = facilityId;
        }

        /// <summary>
        /// Nothing is checked for null here. IsCompleted stays false and UserId stays null, since
        /// neither is a parameter.
        /// </summary>
        public Referral(Guid guid, DateTime dateSent, string medicalCentreName, 
            string requestedTests, string clinicalDetails, string hl7Messagae, string firstName, string lastName,
            string sex, string street, string city, string state, String zip, DateTime? dOB, string primaryResidenceNumber,
            string workNumber, string otherResidenceNumber, string medicareNumber, string orderingProviderName, 
            string orderingProviderPhone, string orderingProviderFax, string orderingProviderEmail, string orderingProviderNumber, 
            Guid? facilityId)
        {
            Guid = guid;
            DateSent = dateSent;
            MedicalCentreName = medicalCentreName;
            RequestedTests = requestedTests;
            ClinicalDetails = clinicalDetails;
            Hl7Message = hl7Messagae;
            FirstName = firstName;
            LastName = lastName;
            Sex = sex;
            Street = street;
            City = city;
            State = state;
            Zip = zip;
            DOB = dOB;
            PrimaryResidenceNumber = primaryResidenceNumber;
            WorkNumber = workNumber;
            OtherResidenceNumber = otherResidenceNumber;
            MedicareNumber = medicareNumber;
            OrderingProviderName = orderingProviderName;
            OrderingProviderPhone = orderingProviderPhone;
            OrderingProviderFax = orderingProviderFax;
            OrderingProviderEmail = orderingProviderEmail;
            OrderingProviderNumber = orderingProviderNumber;
            FacilityId = facilityId;
        }
        #endregion
    }
}
