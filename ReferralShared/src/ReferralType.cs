/*
 * Value and display-name pair whose ToString returns DisplayName, so it shows its display text
 * wherever ToString is used.
 */
using System;

namespace Referral.Shared
{
	public class ReferralType
	{
		public string Value { get; set; }
		public string DisplayName { get; set; }

		public override string ToString()
		{
			return DisplayName;
		}

		public ReferralType(string value) : this(value, value) // Call the two-parameter constructor and pass the same value for displayName.
		{
		}

		public ReferralType(string value, string displayName)
		{
			Value = value ?? throw new ArgumentNullException(nameof(value));
			DisplayName = displayName ?? throw new ArgumentNullException(nameof(displayName));
		}
		/// <summary>
		/// Leaves both strings null, so ToString then returns null.
		/// </summary>
		public ReferralType()
		{
		}
	}
}
