/*
 * Reports whether any string in an array equals a pattern, comparing with ordinal, case-sensitive
 * ==, and stops at the first match.
 */
namespace EldaRia
{
    public static class StringExtension
    {
        public static bool Contains(this string[] stringarray, string pat)
        {
            var rv = false;

            foreach (var s in stringarray)
            {
                if (s == pat)
                {
                    rv = true;
                    break;
                }
            }

            return rv;
        }
    }
}
