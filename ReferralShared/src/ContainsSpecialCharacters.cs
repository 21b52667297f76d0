/*
 * Reports whether a string contains any of < > ( ) : " / \ | ? * # and returns each distinct
 * offending character, in order of first appearance.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Referral.Shared
{
	public static class ContainsSpecialCharacters
	{
		public static bool Contains(string input, out List<char> invalidCharacters)
		{
			var pattern = @"[<>():""/\\|?*#]";
			// A null input makes Regex.Matches throw ArgumentNullException.
			var matches = Regex.Matches(input, pattern);

			// Collect all unique invalid characters
			invalidCharacters = new List<char>();
			foreach (Match match in matches)
			{
				var errors = match.Value;
				for (int i = 0; i < errors.Length; i++)
				{
					var invalidCharacter = errors[i];
					if (!invalidCharacters.Contains(invalidCharacter))
					{
						invalidCharacters.Add(invalidCharacter);
					}
				}
			}
			return invalidCharacters.Count > 0;
		}
	}
}
