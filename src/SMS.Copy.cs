/*
 * Turns an all-digit cell number into international form by swapping leading zeros for the country
 * code 27, and gives a separate numeric test for arbitrary objects.
 */
using System;
using System.Text.RegularExpressions;

namespace EldaRia
{
    public class SMS
    {
        public static class Tools
        {
            public static string CellConvert(string cellNo)
            {
                try
                {
                    // Input with spaces, a plus sign or dashes fails the digits-only test and
                    // yields string.Empty, as does an empty string.
                    if (IsNumeric(cellNo))
                    {
                        string result = string.Empty;
                        string cell = string.Empty;
                        string countryCode = "27";
                        if (cellNo.StartsWith("0"))
                        {
                            // TrimStart strips every leading zero, not just one. For example,
                            // "0821234567" becomes "821234567" and then "27821234567".
                            cell = cellNo.TrimStart("0".ToCharArray());
                            result = string.Format("{0}{1}", countryCode, cell);
                            return result;
                        }
                        // Digit strings without a leading zero come back unchanged.
                        result = cellNo;
                        return result;
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return string.Empty;
            }

            public static Boolean IsNumeric(string input)
            {
                return Regex.IsMatch(input, @"^\d+$");
            }

        }

        /// <summary>
        /// Numeric primitives and Boolean count as numeric without parsing; anything else must pass
        /// Double.Parse under the current culture, which accepts forms such as "-1.5e3".
        /// </summary>
        public static Boolean IsNumeric(Object Expression)
        {
            if (Expression is DateTime || Expression == null)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                return true;

            try
            {
                if (Expression is string)
                    Double.Parse(Expression as string);
                else
                    double.Parse(Expression.ToString()); // This will throw exception if invalid

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
