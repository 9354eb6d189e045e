/*
 * Plain record for one standard-journal line: its journal type, description, target account and
 * two flags.
 */
namespace EldaRia.Accounting
{
    // One configured standard-journal line.

    public sealed class AccJournalTemplateRow
    {
        public int Id { get; set; }
        public string JournalType { get; set; }
        public string Description { get; set; }
        public string Account { get; set; }
        public bool IncludesVat { get; set; }
        public bool CanRemove { get; set; }
    }

}
