/*
 * Checks the core helpers that need no database: date arithmetic, phone, e-mail and ID-number
 * parsing, enum and string helpers, the loyalty redemption item codes, and the LINQ to SQL
 * mappings of both data contexts. Each test feeds in fixed inputs and compares exact outputs, so
 * the expected values record each helper's edge behaviour.
 */
using System;
using System.Linq;
using EldaRia;
using EldaRia.HistoryModel;
using Xunit;

namespace EldaRia.Tests
{
    // The core's jobs that need no database: General's helpers, LoyaltyRedemption, the mappings.
    public class CoreTests
    {
        [Fact]
        public void CalendarHelpers()
        {
            // 2020 is a leap year, so the last day of February is the 29th. The result carries a
            // time of 00:00:01, not midnight.
            Assert.Equal(new DateTime(2020, 2, 29, 0, 0, 1), General.GetTheLastDayOfMonth(new DateTime(2020, 2, 10)));
            // The later date comes first: (2021 − 2020) × 12 + (3 − 11) = 4, with the days of the
            // month left out.
            Assert.Equal(4, General.MonthDiff(new DateTime(2021, 3, 5), new DateTime(2020, 11, 20)));

            var span = General.DateTimeSpan.CompareDates(new DateTime(2021, 3, 1), new DateTime(2020, 1, 31));
            Assert.Equal(new[] { 1, 1, 1 }, new[] { span.Years, span.Months, span.Days });

            // The expected values keep TotalMonths = Years × 12 + Months, here 15 = 1 × 12 + 3.
            var ym = General.YearMonthDiff(new DateTime(2020, 1, 15), new DateTime(2021, 3, 2));
            Assert.Equal(new[] { 15, 1, 3 }, new[] { ym.TotalMonths, ym.Years, ym.Months });

            // Twelve names starting at the given month, each with a two-digit year: index 1 is
            // December 2020 and index 2 is January 2021.
            var months = General.GetMonthNamesYear(new DateTime(2020, 11, 1));
            Assert.Equal(12, months.Length);
            Assert.EndsWith(" 20", months[1]);
            Assert.EndsWith(" 21", months[2]);

            Assert.Equal(2, General.CBusinessDay.DateDiff("qq", new DateTime(2021, 1, 1), new DateTime(2021, 4, 11)));
            Assert.Equal(1, General.CBusinessDay.GetWeeks(new DateTime(2021, 3, 1), new DateTime(2021, 3, 12)));
        }

        [Fact]
        public void PhoneNumbersAreNormalisedToTheCountryCode()
        {
            // A leading 0 becomes the country code 27. When +27 is already there, the 0 after it
            // is dropped as well, giving the same 11 digits.
            Assert.Equal("27821234567", General.FormatMobileNumber("082 123 4567"));
            Assert.Equal("27821234567", General.FormatMobileNumber("+27 082 123 4567"));
            // Punctuation is ignored, so ten digits pass and nine fail.
            Assert.True(General.IsMobileNumberValid("(082) 123-4567"));
            Assert.False(General.IsMobileNumberValid("082 123 456"));
            Assert.Equal("0", General.CleanNumber(null));
        }

        [Fact]
        public void EmailAddressesAreChecked()
        {
            Assert.True(General.emailIsValid("jan.smit@shop.co.za"));
            Assert.False(General.emailIsValid("jan smit@shop"));
            Assert.True("jan.smit@shop.co.za".IsValidEmail());
            Assert.False("jan..smit@shop.co.za".IsValidEmail());
        }

        [Fact]
        public void IdNumberGivesDateOfBirth()
        {
            // The first six digits are YYMMDD: 85 gives 1985 and 10 gives 2010. Letters in the
            // date part, or a 12-digit number, put the "Invalid ID Number" text in the out
            // parameter.
            Assert.Equal(new DateTime(1985, 1, 1), General.GetDateOfBirthFromIDNumber("8501015009087", out var ok));
            Assert.Equal("Vaild", ok);
            Assert.Equal(new DateTime(2010, 2, 3), General.GetDateOfBirthFromIDNumber("1002035009087", out _));
            General.GetDateOfBirthFromIDNumber("85AB015009087", out var err);
            Assert.Equal("Invalid ID Number", err);
            General.GetDateOfBirthFromIDNumber("850101500908", out var shortErr);
            Assert.Equal("Invalid ID Number", shortErr);
        }

        [Fact]
        public void EnumAndStringHelpers()
        {
            // Names match without regard to case, and an unknown name falls back to T. An int maps
            // by value. A type that is not an enum throws a plain Exception, which Assert.Throws
            // requires exactly.
            Assert.Equal(General.MANUSCRIPT.N, General.GetEnumValue<General.MANUSCRIPT>("n"));
            Assert.Equal(General.MANUSCRIPT.T, General.GetEnumValue<General.MANUSCRIPT>("nothing"));
            Assert.Equal(General.MANUSCRIPT.P, General.GetEnumValue<General.MANUSCRIPT>(9));
            Assert.Equal("NMT", General.GetManuscript("3-10"));
            Assert.Throws<Exception>(() => General.GetEnumValue<int>("1"));
            // Splits at each change between letters and digits. SplitStringAtCaps puts a space
            // before each inner capital.
            Assert.Equal(new[] { "ab", "12", "cd", "3" }, General.SplitMyString("ab12cd3"));
            Assert.Equal("Order Line", General.SplitStringAtCaps("OrderLine"));
        }

        [Fact]
        public void LoyaltyRedemptionLines()
        {
            // The input is trimmed and its case ignored before the lookup; null gives an empty
            // string.
            Assert.Equal("MBRED", LoyaltyRedemption.ItemFor(" mybo"));
            Assert.Equal("ABRED", LoyaltyRedemption.ItemFor("AGRI"));
            Assert.Equal("", LoyaltyRedemption.ItemFor(null));
            Assert.True(LoyaltyRedemption.IsItem(" mbred "));
            Assert.False(LoyaltyRedemption.IsItem(""));
            // NotItemSql wraps the given column in the same trim, upper-case and null handling,
            // inside a SQL NOT IN list of both item codes.
            Assert.Equal("UPPER(LTRIM(RTRIM(ISNULL(l.PartNumber, '')))) NOT IN ('MBRED', 'ABRED')", LoyaltyRedemption.NotItemSql("l.PartNumber"));
        }

        // Every Table<> of both contexts must map: keys, associations and column names.
        [Fact]
        public void EntityMappingsAreValid()
        {
            // These connection strings are never opened. Only mapping metadata is read, and the
            // contexts build that from their attributes.
            using (var db = new MelvinixDataContext("Data Source=127.0.0.1,1;Initial Catalog=NewDataSQL"))
            using (var hist = new HistoryDCDataContext("Data Source=127.0.0.1,1;Initial Catalog=NewDataSQL"))
            {
                var tables = db.Mapping.GetTables().Concat(hist.Mapping.GetTables()).ToList();
                Assert.True(tables.Count > 260);
                // Building each association checks its keys on both sides.
                Assert.All(tables, t => Assert.All(t.RowType.Associations, a => Assert.NotEmpty(a.OtherKey)));
                Assert.Equal(typeof(EldaRia.Module), ((IQueryable)db.Modules).ElementType);
                var payment = db.Mapping.GetTable(typeof(Payment)).RowType;
                // A column whose name contains a space maps to a property with an underscore, and
                // its MappedName keeps the brackets.
                Assert.Equal("[Payment Type]", payment.GetDataMember(typeof(Payment).GetProperty("Payment_Type")).MappedName);
                // ColumnNames<T> lists the mapped data members, so a real column is present and no
                // association member is.
                Assert.Contains(db.ColumnNames<OrderHeader>(), m => m.Name == "OrderNumber");
                Assert.DoesNotContain(db.ColumnNames<OrderHeader>(), m => m.IsAssociation);
            }
        }
    }
}
