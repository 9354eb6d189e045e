/*
 * General helpers with no shared state: a warehouse-name lookup, calendar arithmetic, phone and
 * e-mail checks, string clean-up, a MIME lookup and enum lookups. A few methods build on one
 * another. GetMonthNamesYear calls GetMonthName, and GetTheLastDayOfMonth starts from
 * GetFirstDayOfMonth. FormatMobileNumber and IsMobileNumberValid run the same normalisation
 * through CleanNumber. CBusinessDay's CalculateBDay and DateDiff both depend on GetWeeks.
 * GetManuscript chains IsNumeric and the integer GetEnumValue overload to turn digits into enum
 * names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.Caching;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Text;

namespace EldaRia
{
    public static class General
    {

        /// <summary>
        /// Reads every warehouse short name through LINQ to SQL. ToList runs the query inside the
        /// using block, before the context is disposed.
        /// </summary>
        public static List<WarehouseList> GetWarehouseList()
        {
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {

                return (from T in dc.WareHouses
                        select new WarehouseList { WarehouseShortName = T.WarehouseShortName }).ToList();
            }
        }

        public class WarehouseList
        {
            public string WarehouseShortName { get; set; }
        }

        /// <summary>
        /// Month must be 1 to 12, or the DateTime constructor throws ArgumentOutOfRangeException.
        /// The year 1900 only fills the constructor, and the name comes from the current culture
        /// ("MMM" short, "MMMM" full).
        /// </summary>
        public static string GetMonthName(int month, bool abbrev)
        {
            DateTime dtmFormat = new DateTime(1900, month, 1);
            if (abbrev)
            {
                return dtmFormat.ToString("MMM");
            }
            else
            {
                return dtmFormat.ToString("MMMM");
            }
        }

        public static DateTime GetFirstDayOfMonth(DateTime givenDate)
        {
            // The time is set to 00:00:01 with Local kind, not midnight. GetTheLastDayOfMonth
            // inherits this, so its result is also at 00:00:01.
            return new DateTime(givenDate.Year, givenDate.Month, 1, 0, 0, 1, DateTimeKind.Local);
        }

        public static DateTime GetTheLastDayOfMonth(DateTime givenDate)
        {
            DateTime firstDayOfTheMonth = General.GetFirstDayOfMonth(givenDate);

            //Add one month to the first day so we are now on the FIRST day of the NEXT month. This takes into account leap years as well.
            firstDayOfTheMonth = firstDayOfTheMonth.AddMonths(1);

            //Remove one day so we are on the last day of the month we want.
            return firstDayOfTheMonth.Subtract(new TimeSpan(1, 0, 0, 0));
        }

        /// <summary>
        /// Get the last 12 months including the current month i.e January 2020 - December 2020
        /// </summary>
        /// <param name="FirstPeriod"></param>
        /// <returns></returns>
        public static string[] GetMonthNamesYear(DateTime FirstPeriod)
        {
            // Builds twelve short labels starting at FirstPeriod's month. When the month number
            // passes 12, 12 is subtracted to wrap. The two-digit year comes from FirstPeriod moved
            // forward intCount months. Example in an English culture: November 2020 gives "Nov
            // 20", "Dec 20", "Jan 21" and so on up to "Oct 21".
            int intCurrentPeriod = FirstPeriod.Month;
            string[] strPeriods = { "", "", "", "", "", "", "", "", "", "", "", "" };

            int intImcrement = intCurrentPeriod;
            DateTime currentmonth = FirstPeriod;

            for (int intCount = 0; intCount < 12; intCount++)
            {
                if ((intImcrement + intCount) > 12)
                {
                    // Substring(2, 2) assumes a four-digit year, keeping only its last two digits.
                    strPeriods[intCount] = GetMonthName(intImcrement + (intCount - 12), true) + " " + Convert.ToString(currentmonth.AddMonths(intCount).Year).Substring(2, 2);
                }
                else
                {
                    strPeriods[intCount] = GetMonthName(intImcrement + intCount, true) + " " + Convert.ToString(currentmonth.AddMonths(intCount).Year).Substring(2, 2);
                }
            }

            return strPeriods;
        }

        public static bool IsNumeric(string input)
        {
            // True only for one or more digit characters with no sign, point or spaces. An empty
            // string gives false, and a null input throws ArgumentNullException from Regex.
            return Regex.IsMatch(input, @"^\d+$");
        }

        public static string FormatMobileNumber(string mobileNumber)
        {
            // Normalises to a number starting with 27. All non-digits are removed and leading
            // zeros trimmed. If the result starts with "270", the zero after 27 is removed; if it
            // does not start with 27, 27 is prefixed. Examples: "082 123 4567" becomes
            // "27821234567", and "+27 082..." becomes "2782...".
            string cleanNumber = CleanNumber(mobileNumber);

            cleanNumber = cleanNumber.TrimStart('0');
            if (cleanNumber.StartsWith("270"))
                cleanNumber = cleanNumber.Remove(2, 1);
            if (!cleanNumber.StartsWith("27"))
                cleanNumber = "27" + cleanNumber;

            return cleanNumber;
        }

        public static bool IsMobileNumberValid(string mobileNumber)
        {
            // Applies exactly the same normalisation as FormatMobileNumber, so the two must be
            // changed together. The number counts as valid only if the result has 11 digits, e.g.
            // "0821234567" becomes "27821234567".
            string cleanNumber = CleanNumber(mobileNumber);

            cleanNumber = cleanNumber.TrimStart('0');
            if (cleanNumber.StartsWith("270"))
                cleanNumber = cleanNumber.Remove(2, 1);
            if (!cleanNumber.StartsWith("27"))
                cleanNumber = "27" + cleanNumber;

            int Length = cleanNumber.Length;

            if (Length != 11) return false;
            return true;
        }

        public static string CleanNumber(string strNumber)
        {
            // Starts as "0" so that any exception, such as a null input making Regex.Replace
            // throw, returns "0" instead of propagating. After trimming and prefixing in the
            // mobile helpers, that leaves only "27".
            string strValid = "0";
            try
            {
                // Matches every character that is not a digit, so the replace keeps only digits,
                // e.g. "(011) 555-12" becomes "01155512".
                Regex myRegularExpression = new Regex("[^\\d]");
                strValid = myRegularExpression.Replace(strNumber, "");
            }
            catch (Exception)
            {
            }

            return strValid;
        }

        public static string GetMimeType(string fileName)
        {
            //setting the default value of mime-type 
            string mimeType = "application/unknown";
            //getting the extension of requested file 
            string ext = Path.GetExtension(fileName).ToLower();
            //accessing the win registory to get the content type 
            RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(ext);
            //checking the existance 
            if (regKey != null && regKey.GetValue("Content Type") != null)
            {
                //if exist storing in the variale 
                mimeType = regKey.GetValue("Content Type").ToString();
            }
            if (regKey != null)
            {
                regKey.Close();
            }
            //returning the mime-type 
            return mimeType;
        }

        public static bool emailIsValid(string email)
        {
            string expression = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            if (Regex.IsMatch(email, expression))
            {
                if (Regex.Replace(email, expression, String.Empty).Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Advanced method to get a DateTime for an associated IDNumber
        /// </summary>
        /// <param name="IDNumber"></param>
        /// <param name="Error">If no error, the out param will contain the stat "valid"</param>
        /// <returns></returns>
        public static DateTime GetDateOfBirthFromIDNumber(string IDNumber, out string Error)
        {
            // Error keeps its initial value unless the input is not 13 characters after trimming
            // or an exception is caught; both return the current time with the error set.
            DateTime DOB = DateTime.Now;
            Error = "Vaild";
            try
            {
                if (IDNumber.Trim().Length == 13)
                {
                    // The first six characters are read as two-digit year, month and day. A year
                    // above 25 is put in the 1900s, otherwise the 2000s: "850101..." gives
                    // 1985-01-01, and "100203..." gives 2010-02-03.
                    var tempDOb = IDNumber.Substring(0, 6);
                    var year = tempDOb.Substring(0, 2);
                    var month = tempDOb.Substring(2, 2);
                    var day = tempDOb.Substring(4, 2);
                    var millenium = Convert.ToInt32(year) > 25 ? "19" : "20";

                    DOB = Convert.ToDateTime(millenium + year + "-" + month + "-" + day + " 00:00:00");
                }
                else
                {
                    Error = "Invalid ID Number";
                }
            }
            catch (Exception ex)
            {
                // Non-digit characters, an impossible date or a null input all end here; DOB is
                // then still the current time.
                Error = "Invalid ID Number";
            }
            return DOB;
        }

        public static void soundErrorBeep()
        {
            // Console.Beep takes a frequency in hertz and a duration in milliseconds; it blocks
            // until the tone ends.
            Console.Beep(1600, 850);
        }

        public static void soundItemNotFound()
        {
            // Two long tones in a row make the not-found signal distinct from the single error
            // beep.
            Console.Beep(1800, 1550);
            Console.Beep(1800, 1550);
        }

        public static void soundItemAcceptance()
        {
            // A short, lower tone marks acceptance.
            Console.Beep(900, 250);
        }

        public static int MonthDiff(DateTime d1, DateTime d2)
        {
            // Counts calendar months from d2 to d1, ignoring the day of the month. Both branches
            // equal (d1.Year - d2.Year) * 12 + d1.Month - d2.Month: March 2021 minus November 2020
            // gives (3 + 12 - 11) + 0 = 4. An earlier d1 gives a negative result.
            int retVal = 0;

            if (d1.Month < d2.Month)
            {
                retVal = (d1.Month + 12) - d2.Month;
                retVal += ((d1.Year - 1) - d2.Year) * 12;
            }
            else
            {
                retVal = d1.Month - d2.Month;
                retVal += (d1.Year - d2.Year) * 12;
            }

            return retVal;
        }

        /// <summary>
        /// An immutable breakdown of the gap between two dates into whole years, months and days,
        /// plus the remaining time of day. CompareDates is its only builder with real values.
        /// </summary>
        public struct DateTimeSpan
        {
            private readonly int years;
            private readonly int months;
            private readonly int days;
            private readonly int hours;
            private readonly int minutes;
            private readonly int seconds;
            private readonly int milliseconds;

            public DateTimeSpan(int years, int months, int days, int hours, int minutes, int seconds, int milliseconds)
            {
                this.years = years;
                this.months = months;
                this.days = days;
                this.hours = hours;
                this.minutes = minutes;
                this.seconds = seconds;
                this.milliseconds = milliseconds;
            }

            public int Years { get { return years; } }
            public int Months { get { return months; } }
            public int Days { get { return days; } }
            public int Hours { get { return hours; } }
            public int Minutes { get { return minutes; } }
            public int Seconds { get { return seconds; } }
            public int Milliseconds { get { return milliseconds; } }

            enum Phase { Years, Months, Days, Done }

            public static DateTimeSpan CompareDates(DateTime date1, DateTime date2)
            {
                // The dates are swapped if needed, so the result never depends on argument order
                // and all fields are zero or positive.
                if (date2 < date1)
                {
                    var sub = date1;
                    date1 = date2;
                    date2 = sub;
                }

                DateTime current = date1;
                int years = 0;
                int months = 0;
                int days = 0;

                Phase phase = Phase.Years;
                DateTimeSpan span = new DateTimeSpan();

                // Each pass either counts one more whole unit or moves current forward by the
                // units counted and goes to the next phase. Months are therefore counted from the
                // date after the years, and days from the date after the months.
                while (phase != Phase.Done)
                {
                    switch (phase)
                    {
                        case Phase.Years:
                            // AddYears and AddMonths clamp to the end of shorter months. From 31
                            // Jan 2020 to 1 Mar 2021: one year gives 31 Jan 2021; one month gives
                            // 28 Feb 2021; one day gives 1 Mar. The result is 1 year, 1 month, 1
                            // day.
                            if (current.AddYears(years + 1) > date2)
                            {
                                phase = Phase.Months;
                                current = current.AddYears(years);
                            }
                            else
                            {
                                years++;
                            }
                            break;
                        case Phase.Months:
                            if (current.AddMonths(months + 1) > date2)
                            {
                                phase = Phase.Days;
                                current = current.AddMonths(months);
                            }
                            else
                            {
                                months++;
                            }
                            break;
                        case Phase.Days:
                            if (current.AddDays(days + 1) > date2)
                            {
                                current = current.AddDays(days);
                                // Whatever remains after the whole days is under one day, so only
                                // its hours, minutes, seconds and milliseconds are kept.
                                var timespan = date2 - current;
                                span = new DateTimeSpan(years, months, days, timespan.Hours, timespan.Minutes, timespan.Seconds, timespan.Milliseconds);
                                phase = Phase.Done;
                            }
                            else
                            {
                                days++;
                            }
                            break;
                    }
                }

                return span;
            }
        }

        public static YearsMonths YearMonthDiff(DateTime startDate, DateTime endDate)
        {
            // Counts months inclusively, so a start and end in the same month give 1. From January
            // 2020 to March 2021: (2021 * 12 + 3) - (2020 * 12 + 1) + 1 = 15 months, so Years 1
            // and Months 3.
            var months = ((endDate.Year * 12) + endDate.Month) - ((startDate.Year * 12) + startDate.Month) + 1;

            // months / 12 is integer division, truncating toward zero, before the decimal cast.
            var Y = (int)Math.Floor((decimal)(months / 12));

            var M = months % 12;

            return new YearsMonths()
            {
                TotalMonths = months,
                Years = Y,
                Months = M
            };
        }

        public class YearsMonths
        {
            public int TotalMonths { get; set; }
            public int Years { get; set; }
            public int Months { get; set; }
        }

        public static string[] SplitMyString(string s)
        {
            // Splits text at every change between a run of digits and a run of other characters:
            // "ab12cd3" gives "ab", "12", "cd", "3". An empty string returns an empty array, and a
            // null input throws.
            if (s.Length == 0) return new string[] { };

            List<string> ls = new List<string>(1); ls.Add(""); // make one empty string

            // Seeding wasDigit from the first character makes that character join the initial
            // empty string instead of opening a new one. Otherwise "12ab" would start with an
            // empty entry.
            bool wasDigit = s[0] >= '0' && s[0] <= '9'; // avoid initial splitting on first

            foreach (char ch in s)
            {
                bool isDigit = false;
                // isDigit here means "start a new piece". It is true only when this character
                // differs in kind from the one before it.
                if (ch >= '0' && ch <= '9') { isDigit = !wasDigit; wasDigit = true; }
                else { isDigit = wasDigit; wasDigit = false; }
                if (isDigit) { ls.Add(ch.ToString()); }
                else { ls[ls.Count - 1] += ch; }
            }

            return ls.ToArray();
        }

        public static string SplitStringAtCaps(string text)
        {
            StringBuilder newText = new StringBuilder();
            foreach (Char c in text)
            {
                // Puts a space before every capital except a leading one. Consecutive capitals are
                // each separated: "OrderLine" gives "Order Line", and "GRVNumber" gives "G R V
                // Number".
                if (Char.IsUpper(c) && newText.Length > 0)
                    newText.Append(' ');
                newText.Append(c);
            }

            return newText.ToString();
        }

        public static string RemoveSpecialChars(this string str)
        {
            // Create  a string array and add the special characters you want to remove
            if (str != null)
            {
                // Each listed character is replaced by a space, not removed, so "a-b.c" becomes "a
                // b c" and runs of symbols leave runs of spaces. A null input is returned
                // unchanged.
                string[] chars = new string[]{"?",">", "<", ",",".", "/",
                                "!", "@", "#", "$", "%", "^", "&", "*", "'",
                                "\"", ";", "_", "-", "(", ")", ":", "|", "[", "]", "ë", "ê"};
                for (int i = 0; i < chars.Length; i++)
                {
                    if (str.Contains(chars[i]))
                    {
                        str = str.Replace(chars[i], " ");
                    }
                }
            }
            return str;
        }

        public static string RemoveAmpersand(string str)
        {
            // Create  a string array and add the special characters you want to remove
            string[] chars = new string[]{"&"};
            // Deletes every ampersand outright. A null input throws when Contains is called.
            for (int i = 0; i < chars.Length; i++)
            {
                if (str.Contains(chars[i]))
                {
                    str = str.Replace(chars[i], "");
                }
            }
            return str;
        }

        public static string RemoveQuestionMark(string str)
        {
            // Create  a string array and add the special characters you want to remove
            string[] chars = new string[]{"?"};
            // Deletes every question mark outright. A null input throws when Contains is called.
            for (int i = 0; i < chars.Length; i++)
            {
                if (str.Contains(chars[i]))
                {
                    str = str.Replace(chars[i], "");
                }
            }
            return str;
        }

        public static string RemoveWhitespace(this string input)
        {
            // Char.IsWhiteSpace also covers tabs, line breaks and other Unicode spaces, so all of
            // them are removed, not only ordinary spaces.
            return new string(input.ToCharArray()
                .Where(c => !Char.IsWhiteSpace(c))
                .ToArray());
        }

        public class CBusinessDay
        {
            /// <summary>
            /// Builds a day count from three parts. Whole weeks come from GetWeeks, minus one,
            /// times NoOfDayWeek. Days in the first partial week come from the start's DayOfWeek
            /// (Sunday 0 to Saturday 6), and days in the last partial week from the end's
            /// DayOfWeek. DayType 0 returns that count; any other value returns the calendar days
            /// between the dates minus it.
            /// </summary>
            public static double CalculateBDay(DateTime startDate, DateTime EndDate, int NoOfDayWeek, int DayType)
            {
                double res;
                double FirstWeek;
                double LastWeek;
                TimeSpan objWeeks = EndDate - startDate;
                res = objWeeks.Days;

                res = (GetWeeks(startDate, EndDate) - 1) * NoOfDayWeek; //'Gets Total Weeks

                // With a five-day week, the first-week day count is reduced by one unless the
                // start is a Saturday.
                if (NoOfDayWeek == 5)
                {
                    if (startDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        FirstWeek = 7 - (Int32)startDate.DayOfWeek;
                    }
                    else
                    {
                        FirstWeek = 7 - (Int32)startDate.DayOfWeek - 1;
                    }
                }
                else
                {
                    FirstWeek = 7 - (Int32)startDate.DayOfWeek; //FindFirstWeek in days
                }

                if (NoOfDayWeek == 5)
                {
                    // With a five-day week, a Saturday end subtracts two and any other end day
                    // subtracts one.
                    if (EndDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        LastWeek = (Int32)EndDate.DayOfWeek - 2;
                    }
                    else
                    {
                        LastWeek = (Int32)EndDate.DayOfWeek - 1;
                    }
                }
                else
                {
                    LastWeek = (Int32)EndDate.DayOfWeek - 1; //FindLastWeek in days
                }

                res = res + FirstWeek + LastWeek;

                if (DayType == 0)
                {
                    return res;
                }
                else
                {
                    return objWeeks.Days - res;
                }
            }

            public static string Age(DateTime DOB, DateTime OnDate)
            {
                // Returns "years/months/days" as a single string.
                int DOBMonth = DOB.Month;
                int OnDateMonth = OnDate.Month;
                int DOBYear = DOB.Year;
                int OnDateYear = OnDate.Year;

                double DiffMonth;
                double DiffYear;

                // The year gap drops by one when OnDate's month comes before the birth month; the
                // day of the month is not considered for this.
                if (OnDateMonth >= DOBMonth)
                {
                    DiffYear = OnDateYear - DOBYear;
                }
                else
                {
                    DiffYear = OnDateYear - DOBYear - 1;
                }

                if (OnDateMonth >= DOBMonth)
                {
                    DiffMonth = OnDateMonth - DOBMonth;
                    if (OnDateMonth > DOBMonth && OnDate.Day < DOB.Day)
                    {
                        DiffMonth = DiffMonth - 1;
                    }
                }
                else if (OnDate.Day > DOB.Day)
                {
                    DiffMonth = (12 - DOBMonth + OnDateMonth) - 1;
                }
                else
                {
                    DiffMonth = (12 - DOBMonth + OnDateMonth) - 2;
                }


                double Days = 0;
                // A day count is produced only when both the month and the day differ; otherwise
                // Days stays 0.
                if (OnDateMonth != DOBMonth && OnDate.Day != DOB.Day)
                {
                    if (OnDate.Day > DOB.Day)
                    {
                        // When OnDate's day is later, the count is OnDate's day minus the birth
                        // day. Otherwise it uses the previous month's length, plus OnDate's day.
                        Days = OnDate.Day - DOB.Day; //Month Days 
                    }
                    else
                    {
                        DateTime previousMonth = OnDate.AddMonths(-1);
                        Days = (DateTime.DaysInMonth(previousMonth.Year, previousMonth.Month) - DOB.Day) + OnDate.Day; // Month days
                    }
                }


                return DiffYear.ToString() + "/" + DiffMonth.ToString() + "/" + Days.ToString();
            }

            public static int GetWeeks(DateTime stdate, DateTime eddate)
            {
                TimeSpan objWeeks = eddate - stdate;
                // For gaps under seven days, the result is 1 only when the end's weekday number is
                // lower than the start's, meaning the range wraps past Saturday into a new week
                // (Friday to Tuesday gives 1); otherwise it is 0.
                if (objWeeks.Days < 7)
                {
                    if ((int)stdate.DayOfWeek > (int)eddate.DayOfWeek)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                // Adds the start's weekday number so counting runs from the week's Sunday.
                // Seven-day steps are then counted until they cover TotalDays, and one is taken
                // off unless the end is a Sunday. Monday 1 March 2021 to Friday 12 March 2021: 11
                // - 7 + 1 = 5, one step gives 2, and a Friday end gives 1.
                Int32 TotalDays = objWeeks.Days - 7 + (Int32)stdate.DayOfWeek;
                Int32 TotalDays2 = 0;
                Int32 Weeks = 0;

                Weeks = 1;

                while (TotalDays2 < TotalDays)
                {
                    TotalDays2 = TotalDays2 + 7;
                    Weeks = Weeks + 1;
                }
                if (Weeks > 1 && (Int32)eddate.DayOfWeek != 0)
                {
                    Weeks = Weeks - 1;
                }

                return Weeks;
            }

            public static double DateDiff(string datePart, DateTime startDate, DateTime endDate)
            {
                // All date parts come from one subtraction. MM and YY use only the calendar month
                // and year numbers, so 31 January to 1 February counts as one month.
                TimeSpan span = endDate - startDate;
                double Months = 0;
                double Years = 0;
                int SDMonth = startDate.Month;
                int EDMonth = endDate.Month;
                int SDYear = startDate.Year;
                int EDYear = endDate.Year;
                Months = EDMonth - SDMonth;
                Years = EDYear - SDYear;
                //GET THE TOTAL MONTHS
                Months = Months + (Years * 12);

                // Codes are case-insensitive, and a null datePart throws. WW and DW both defer to
                // GetWeeks, and any unknown code falls through to whole days.
                switch (datePart.ToUpper())
                {
                    case "WW":
                        return GetWeeks(startDate, endDate);
                    case "DW":
                        return GetWeeks(startDate, endDate);
                    case "MM":
                        return Months;
                    case "YY":
                        return Years;
                    case "YYYY":
                        return Years;
                    case "QQ":
                        // Quarters are treated as 90-day blocks rounded up: 100 days gives
                        // ceiling(1.11) = 2.
                        return Math.Ceiling((double)span.Days / 90);
                    case "QQQQ":
                        return Math.Ceiling((double)span.Days / 90);
                    case "MI":
                        return span.TotalMinutes;
                    case "N":
                        return span.TotalMinutes;
                    case "HH":
                        return span.TotalHours;
                    case "SS":
                        return span.TotalSeconds;
                    case "MS":
                        return span.TotalMilliseconds;
                    case "DD":
                        return span.Days;
                    default:
                        return span.Days;
                }
            }
        }

        public static bool IsValidEmail(this string email)
        {
            // Anchored and case-insensitive. The local part is either a quoted string or
            // characters without a leading, trailing or doubled dot. After the @ comes text that
            // starts and ends with a letter or digit, then a dot and an ending of at least two
            // letters. A null input throws.
            Regex regex = new Regex(@"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$", RegexOptions.IgnoreCase);
            return regex.IsMatch(email);
        }

        /// <summary>
        /// Gets the enum value by string. Ignored case sensitivity
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str">Enum name as string.</param>
        /// <returns>If match found then enum value other wise throws an exception</returns>
        public static T GetEnumValue<T>(string str) where T : struct, IConvertible
        {
            // The struct and IConvertible constraints still allow non-enum types such as int, so
            // this runtime check is what rejects them.
            if (!typeof(T).IsEnum)
            {
                throw new Exception("T must be an Enumeration type.");
            }
            // Enum.GetValues returns members sorted by value, so the fallback for an empty or
            // unmatched name is the lowest-valued member (T for MANUSCRIPT), not the first
            // declared.
            T val = ((T[])Enum.GetValues(typeof(T)))[0];
            if (!string.IsNullOrEmpty(str))
            {
                foreach (T enumValue in (T[])Enum.GetValues(typeof(T)))
                {
                    // Names are compared after ToUpper, so case is ignored. A numeric string such
                    // as "3" never matches, because only member names are compared.
                    if (enumValue.ToString().ToUpper().Equals(str.ToUpper()))
                    {
                        val = enumValue;
                        break;
                    }
                }
            }
            return val;
        }

        public enum MANUSCRIPT
        {
            /// <summary>
            /// Maps each digit 0 to 9 to a single-letter member name. GetManuscript relies on every
            /// digit having a member.
            /// </summary>
            M = 1, A = 2, N = 3, U = 4, S = 5, C = 6, R = 7, I = 8, P = 9, T = 0
        }

        public static string GetManuscript(string Input)
        {
            string manuscriptLetter = "";

            #region MANUSCRIPT
            // Each character is tested on its own; non-digits are skipped, and each digit becomes
            // the member with that value. For example, "3-1" gives "NM".
            foreach (string entry in Input.Select(c => c.ToString()).ToArray())
            {
                if (General.IsNumeric(entry.ToString()))
                {
                    MANUSCRIPT manuscript = General.GetEnumValue<MANUSCRIPT>(Convert.ToInt32(entry.ToString()));
                    manuscriptLetter += manuscript.ToString();
                }
            }
            return manuscriptLetter;
            #endregion
        }

        //We need to call this method using an INT value i.e (1)
        public static T GetEnumValue<T>(int intValue) where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new Exception("T must be an Enumeration type.");
            }
            // Matches by numeric value through Convert.ToInt32. A value with no member returns the
            // lowest-valued member instead of throwing, so an unmatched number is
            // indistinguishable from a real match on that member.
            T val = ((T[])Enum.GetValues(typeof(T)))[0];
            foreach (T enumValue in (T[])Enum.GetValues(typeof(T)))
            {
                if (Convert.ToInt32(enumValue).Equals(intValue))
                {
                    val = enumValue;
                    break;
                }
            }
            return val;
        }
    }
}
