/*
 * Checks whether values are numeric and puts cell numbers into international form. SMS.IsNumeric
 * accepts many value types. Tools.CellConvert instead relies on the stricter Tools.IsNumeric,
 * which allows digits only.
 */
using System;
using System.Text.RegularExpressions;

namespace EldaRia
{
    public class SMS
    {
        /// <summary>
        /// Null and DateTime give false, and the listed numeric types and Boolean give true without
        /// parsing. Anything else is true only if its text parses as a Double in the current
        /// culture.
        /// </summary>
        public static bool IsNumeric(object Expression)
        {

            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                return true;

            try
            {

                if (Expression is string)
                    Double.Parse(Expression as string);
                else
                    Double.Parse(Expression.ToString());
                return true;
            }
            catch { } // just dismiss errors but return false
            return false;
        }



        public static class Tools
        {
            public static string CellConvert(string cellNo)
            {
                try
                {
                    // Inside Tools this resolves to Tools.IsNumeric(string), so spaces or a plus
                    // sign make the method return an empty string, and null throws
                    // ArgumentNullException.
                    if (IsNumeric(cellNo) == true)
                    {
                        string ConvertedNo = string.Empty;
                        string country = "27";

                        if (cellNo.StartsWith("0"))
                        {
                            // All leading zeros are stripped before 27 is prefixed, so "0712"
                            // becomes "27712"; digit strings that do not start with 0 come back
                            // unchanged.
                            ConvertedNo = cellNo.TrimStart("0".ToCharArray());
                            return string.Format("{0}{1}", country, ConvertedNo);
                        }
                        else
                        {
                            return cellNo;
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                return string.Empty;
            }

            public static bool IsNumeric(string input)
            {
                return System.Text.RegularExpressions.Regex.IsMatch(input, "^\\d+$");

            }
        }
    }
}
