/*
 * Describes a column by id, display name and width; only Id stays settable after construction.
 */
using System;

namespace ReferralSelection
{
    public class ColumnProperties
    {
        public string Id { get; set; }
        public string Name { get; }
        public int Width { get; }

        /// <summary>
        /// Leaves Name null and Width zero, and neither can be set later.
        /// </summary>
        public ColumnProperties() { }

        public ColumnProperties(
            string id
            , string name
            , int width)
        {
            Id = id ?? throw new ArgumentNullException(nameof(id));
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Width = width;
        }

        public ColumnProperties(
            string id
            , int width)
        {
            Id = id ?? throw new ArgumentNullException(nameof(id));
            // Name falls back to the id, so new ColumnProperties("Fax", 80) gets the name "Fax".
            Name = id ?? throw new ArgumentNullException(nameof(id));
            Width = width;
        }
    }
}
