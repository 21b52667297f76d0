/*
 * Holds settings for one session, such as centre name, selected facility index, printer and email.
 * It also has reflection helpers that list the public properties and read one by name.
 */
using System;
using System.Reflection;

namespace ReferralContextModels
{
    public class Setting
    {
        public int Id { get; set; }

        public Guid SessionId { get; set; }

        public string MedicalCentreName { get; set; }

        public int SelectedFacilityIndex { get; set; }

        public string PreferredPrinterName { get; set; }

        public string Email { get; set; }

        public string PrinterPaperSource { get; set; }

        public string TempFileName { get; set; }

        public PropertyInfo[] GetAllProperties()
        {
            return GetType().GetProperties();
        }

        /// <summary>
        /// Looks up a public instance property by its exact name on the runtime type. For an
        /// unknown name GetProperty returns null, so the GetValue call throws
        /// NullReferenceException.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            return GetType().GetProperty(propertyName).GetValue(this);
        }
    }
}
