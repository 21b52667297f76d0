namespace Referral.Shared
{
    public static class Extensions
    {
        /// <summary>
        /// Trims every public string property in place through reflection; a null obj throws, and a
        /// string property with no setter makes SetValue throw.
        /// </summary>
        public static void TrimStringProperties(this object obj)
        {
            // Get all properties of the object
            var properties = obj.GetType().GetProperties();

            foreach (var property in properties)
            {
                // Get the value of the property
                var value = property.GetValue(obj);

                // Check if the value is a string
                if (value is string strValue)
                {
                    // Set the trimmed value
                    property.SetValue(obj, strValue.Trim());
                }
            }
        }
    }
}
