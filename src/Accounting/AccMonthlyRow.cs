/*
 * Holds an account's amounts for thirteen periods in one fixed array, read back as P01 to P13 and
 * summed into Total.
 */
using System.Linq;

namespace EldaRia.Accounting
{
    public sealed class AccMonthlyRow
    {
        public AccMonthlyRow()
        {
            // The setter is private and this is the only assignment, so the array always has 13
            // slots. Callers fill it by index 0 to 12, and unfilled periods stay 0.
            Periods = new decimal[13];
        }

        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string AccountType { get; set; }
        public string ReportCategory { get; set; }
        public decimal[] Periods { get; private set; }

        public decimal P01 => Periods[0];
        public decimal P02 => Periods[1];
        public decimal P03 => Periods[2];
        public decimal P04 => Periods[3];
        public decimal P05 => Periods[4];
        public decimal P06 => Periods[5];
        public decimal P07 => Periods[6];
        public decimal P08 => Periods[7];
        public decimal P09 => Periods[8];
        public decimal P10 => Periods[9];
        public decimal P11 => Periods[10];
        public decimal P12 => Periods[11];
        public decimal P13 => Periods[12];

        /// <summary>
        /// The sum includes the thirteenth slot.
        /// </summary>
        public decimal Total => Periods.Sum();
    }
}
