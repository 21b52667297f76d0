/*
 * Validates an Australian fax number and returns it in +61 form with whitespace removed, or
 * returns an Error for the first rule it breaks. It accepts short 13 numbers, 1300 and 1800
 * numbers, and otherwise an area code of one digit, or a zero and one digit, followed by eight
 * digits. Mobile prefixes are rejected.
 */
using System;
using System.Linq;
using Utilities;

namespace FaxApi
{
    public static class IsFaxNumber
    {
        /// <summary>
        /// Returns formatted fax number if phone number is valid, an error otherwise.
        /// </summary>
        public static Result<String> Is(string phoneNumber)
        {
            if (String.IsNullOrWhiteSpace(phoneNumber))
            {
                Console.WriteLine("Fax number cannot be empty.");
                return new Error("Fax number cannot be empty.");
            }

            // Only spaces and tabs are removed, so any other separator, such as '-', fails the
            // digit check below.
            string trimmed = phoneNumber.Replace(" ", "").Replace("\t", "");

            if (!trimmed.All(x => Char.IsDigit(x) || x == '+'))
            {
                return new Error("Fax number is not valid.");
            }


            // An input shorter than three characters keeps the whole string as the prefix and so
            // fails the +61 check.
            string countryCode = trimmed.Length >= 3 ? trimmed.Substring(0, 3) : trimmed;
            String nonCountryNumber = trimmed.Replace(countryCode, "");
            if (countryCode != "+61")
            {
                return new Error("Please include the country code including the '+' sign at the beginning.");
            }

            //If number starts with 13, the format is +6113 XXXX
            if (nonCountryNumber.Length == 6 && nonCountryNumber.Substring(0, 2) == "13")
            {
                return trimmed;
            }
            //If number starts with 1300 or 1800, the format is +611300 XXXXXX
            else if (nonCountryNumber.Length == 10 && (nonCountryNumber.Substring(0, 4) == "1300" || nonCountryNumber.Substring(0, 4) == "1800"))
            {
                return trimmed;
            }

            string lastEightDigits = "";
            if (nonCountryNumber.Length >= 8)
            {
                lastEightDigits = nonCountryNumber.Substring(nonCountryNumber.Length - 8, 8);
            }
            else
            {
                return new Error("Please enter a valid fax number.");
            }

            // For example, "+61 2 1234 5678" gives nonCountryNumber "212345678", last eight
            // "12345678" and areaCode "2", so the result is "+61212345678".
            string areaCode = nonCountryNumber.Replace(lastEightDigits, "");
            if (areaCode == "4" || areaCode == "04")
            {
                return new Error("Mobile numbers are not valid fax numbers.");
            }

            if (!(String.IsNullOrEmpty(areaCode)) && (areaCode.Length == 1 || (areaCode.Length == 2 && areaCode[0] == '0')))
            {
                string finalResult = countryCode + areaCode + lastEightDigits;

                // A one-digit area code gives 12 characters and a zero-prefixed one gives 13, for
                // example "+610212345678".
                if (finalResult.Length == 12 || finalResult.Length == 13)
                {
                    return finalResult;
                }
                else
                {
                    return new Error("Invalid number.");
                }

            }
            else
            {
                return new Error("Invalid area code.");
            }
        }
    }
}
