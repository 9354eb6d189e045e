/*
 * Records one check result with its level, message, count and an Amount that may be null.
 */
namespace EldaRia.Accounting
{
    public sealed class AccIntegrityFinding
    {
        public string Check { get; set; }
        public string Level { get; set; }
        public string Message { get; set; }
        public int Count { get; set; }
        public decimal? Amount { get; set; }
    }
}
