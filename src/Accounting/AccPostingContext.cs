/*
 * Loads posting reference data from the database in one pass into in-memory lists and
 * case-insensitive lookups, then answers which ledger account, tax type, unit cost or customer
 * applies to a document line without querying again. Load is the way to get a usable instance,
 * because it fills every collection the lookups read. Members that return an account check the
 * configured number through Account and throw AccPostingException naming the missing setting. A
 * gap in setup therefore surfaces only when a posting actually needs that account. Item-based
 * lookups fall back from a warehouse-specific group row to a blank-warehouse row, and then to the
 * control or default account in the configuration.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>Reference data for posting document journals.</summary>
    internal sealed class AccPostingContext
    {
        /// <summary>
        /// One row of dbo.AccTaxTypes; a null Effective_From or Effective_To leaves that side of
        /// the validity range open.
        /// </summary>
        private sealed class TaxType
        {
            public int Id { get; set; }
            public decimal Amount { get; set; }
            public DateTime? Effective_From { get; set; }
            public DateTime? Effective_To { get; set; }
            public string Vat_Report_Class { get; set; }
        }

        /// <summary>
        /// Per-group account overrides; a row with a blank Warehouse serves as the fallback for
        /// every warehouse of that group.
        /// </summary>
        private sealed class GroupAccount
        {
            public string InventoryGroup { get; set; }
            public string Warehouse { get; set; }
            public string SalesAccount { get; set; }
            public string CostOfSalesAccount { get; set; }
            public string InventoryAccount { get; set; }
        }

        /// <summary>
        /// Stock card fields, with nulls in the flags and costs turned into false and 0 by the
        /// query in Load.
        /// </summary>
        internal sealed class Item
        {
            public string PartNumber { get; set; }
            public string InventoryGroup { get; set; }
            public bool NonStockItem { get; set; }
            public bool LabourItem { get; set; }
            public double LastReceivedCost { get; set; }
            public double StandardCost { get; set; }
        }

        private sealed class TemplateLine
        {
            public string JournalType { get; set; }
            public string JournalDescription { get; set; }
            public string GLAccountNo { get; set; }
        }

        /// <summary>
        /// Shared by the AccAccount and AccBankAccounts queries to map an account name to its
        /// number.
        /// </summary>
        private sealed class NameNumber
        {
            public string Name { get; set; }
            public string Number { get; set; }
        }

        private List<TaxType> taxTypes;
        private List<AccTenderAccountRow> tenders;
        private List<GroupAccount> groupAccounts;
        /// <summary>
        /// Keyed by trimmed part number, compared without regard to case.
        /// </summary>
        private Dictionary<string, Item> inventory;
        private Dictionary<string, string> bankAccounts;
        /// <summary>
        /// Keyed by TemplateKey of type and description; each list keeps the template's lines in
        /// account-row order.
        /// </summary>
        private Dictionary<string, List<TemplateLine>> templates;
        private HashSet<string> customers;

        public AccConfigInfo Config { get; private set; }
        public string SuspenseAccount { get; private set; }

        public static AccPostingContext Load(SqlConnection conn)
        {
            AccPostingContext c = new AccPostingContext();
            // When the table has no row, an empty configuration is used, so each account property
            // throws its own setup message instead of failing here.
            c.Config = AccSql.Query<AccConfigInfo>(conn, "SELECT TOP 1 DebtorsControl, CreditorsControl, VatControl, InventoryControl, DefaultSales, DefaultCOS,\r\n                ServicesRendered, ServiceCostAccount, Rounding, StockAdjustment, StockVariance, TransportIn, GrvDiscount, CashOverShort, GiftCardLiability,\r\n                LoyaltyAccount, LayByDeposits, InterBranchSales, InterBranchCost, RetainedEarnings, OpeningBalanceSuspense, CutoverDate, VatPeriodMonths\r\n                FROM dbo.AccConfig ORDER BY ID;").FirstOrDefault() ?? new AccConfigInfo();
            string suspense = Convert.ToString(AccSql.Scalar(conn, "SELECT TOP 1 SuspenseAccount FROM dbo.AccConfig ORDER BY ID;"));
            // A blank or invalid suspense setting falls back to the fixed number, and a valid one
            // is stored trimmed.
            c.SuspenseAccount = AccSetupDL.IsValidAccountNumber((suspense ?? "").Trim()) ? suspense.Trim() : "9997/000";
            c.taxTypes = AccSql.Query<TaxType>(conn, "SELECT id, amount, effective_from, effective_to, vat_report_class FROM dbo.AccTaxTypes;");
            c.tenders = AccSql.Query<AccTenderAccountRow>(conn, "SELECT Tender, ISNULL(BranchCode, '') AS BranchCode, AccountNumber FROM dbo.AccTenderAccount;");
            c.groupAccounts = AccSql.Query<GroupAccount>(conn, "SELECT InventoryGroup, Warehouse, SalesAccount, CostOfSalesAccount, InventoryAccount FROM dbo.AccInventoryGroupAccount;");
            c.inventory = new Dictionary<string, Item>(StringComparer.OrdinalIgnoreCase);
            // If two part numbers trim to the same key regardless of case, the later row
            // overwrites the earlier one.
            foreach (Item it in AccSql.Query<Item>(conn, "SELECT PartNumber, InventoryGroup, ISNULL(NonStockItem, 0) AS NonStockItem, ISNULL(LabourItem, 0) AS LabourItem,\r\n                    ISNULL(LastReceivedCost, 0) AS LastReceivedCost, ISNULL(StandardCost, 0) AS StandardCost FROM dbo.Inventory WHERE PartNumber IS NOT NULL;"))
                c.inventory[it.PartNumber.Trim()] = it;
            c.bankAccounts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Names shared by two or more ledger rows are dropped entirely. For example, two
            // accounts both named "Petty" leave "Petty" unmapped unless a bank-account row
            // supplies it.
            foreach (NameNumber nn in AccSql.Query<NameNumber>(conn, "SELECT name AS Name, account_number AS Number FROM dbo.AccAccount WHERE name IS NOT NULL;").GroupBy((NameNumber n) => n.Name.Trim(), StringComparer.OrdinalIgnoreCase).Where((g) => g.Count() == 1).Select((g) => g.First()).Where((n) => !string.IsNullOrWhiteSpace(n.Number)))
                c.bankAccounts[nn.Name.Trim()] = nn.Number.Trim();
            // Bank-account rows run second, so they overwrite any same-named ledger entry.
            foreach (NameNumber nn in AccSql.Query<NameNumber>(conn, "SELECT name AS Name, account_number AS Number FROM dbo.AccBankAccounts WHERE name IS NOT NULL AND account_number IS NOT NULL;"))
                c.bankAccounts[nn.Name.Trim()] = nn.Number.Trim();
            c.templates = new Dictionary<string, List<TemplateLine>>(StringComparer.OrdinalIgnoreCase);
            // Ordering by journal ID and then account ID makes "first line" in TryTemplate
            // deterministic.
            foreach (TemplateLine tl in AccSql.Query<TemplateLine>(conn, "SELECT j.JournalType, j.JournalDescription, a.GLAccountNo FROM dbo.ACCJournals j\r\n                    JOIN dbo.AccJournalAccounts a ON a.JournalID = j.ID WHERE ISNULL(a.GLAccountNo, '') <> '' ORDER BY j.ID, a.ID;"))
            {
                string key = TemplateKey(tl.JournalType, tl.JournalDescription);
                List<TemplateLine> lines;
                if (!c.templates.TryGetValue(key, out lines))
                    c.templates[key] = lines = new List<TemplateLine>();
                lines.Add(tl);
            }
            c.customers = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (SqlCommand cmd = new SqlCommand("SELECT CustomerNumber FROM dbo.Customer WHERE CustomerNumber IS NOT NULL;", conn))
            using (SqlDataReader r = cmd.ExecuteReader())
                while (r.Read()) c.customers.Add(r.GetValue(0).ToString().Trim());
            return c;
        }

        private static string TemplateKey(string journalType, string description)
        {
            // Both parts are trimmed and nulls become empty, so type "JNL " with a null
            // description gives the key "JNL|".
            return (journalType ?? "").Trim() + "|" + (description ?? "").Trim();
        }

        /// <summary>
        /// Validates an account number taken from configuration, using the setting label only to
        /// build the error message. The number is returned trimmed.
        /// </summary>
        public string Account(string value, string setting)
        {
            if (string.IsNullOrWhiteSpace(value) || !AccSetupDL.IsValidAccountNumber(value.Trim()))
                throw new AccPostingException(string.Format("Set the {0} account in the accounting settings first.", setting));
            return value.Trim();
        }

        /// <summary>
        /// These properties validate on every read, so a missing control account throws only when a
        /// posting asks for it.
        /// </summary>
        public string Debtors { get { return Account(Config.DebtorsControl, "debtors control"); } }
        public string Creditors { get { return Account(Config.CreditorsControl, "creditors control"); } }
        public string Vat { get { return Account(Config.VatControl, "VAT control"); } }
        public string Rounding { get { return Account(Config.Rounding, "rounding"); } }

        /// <summary>
        /// Customer numbers are trimmed and matched without regard to case, and a blank number is
        /// never a customer.
        /// </summary>
        public bool IsCustomer(string number) { return !string.IsNullOrWhiteSpace(number) && customers.Contains(number.Trim()); }

        public int StandardTaxTypeId(DateTime date, out decimal rate)
        {
            // Picks the STANDARD row in force on the date and hands back both its Id and its rate.
            TaxType t = TaxTypeOn("STANDARD", date);
            rate = t.Amount;
            return t.Id;
        }

        public int ZeroRatedTaxTypeId(DateTime date)
        {
            return TaxTypeOn("ZERO", date).Id;
        }

        private TaxType TaxTypeOn(string reportClass, DateTime date)
        {
            // Only the date parts are compared, and both bounds are inclusive. Among overlapping
            // matches, the one with the latest Effective_From wins, and a null start sorts last.
            // For example, with open-ended rows starting at dates A and B, where B is later, any
            // date on or after B gets the B row.
            TaxType match = taxTypes
                .Where((t) => string.Equals(t.Vat_Report_Class, reportClass, StringComparison.OrdinalIgnoreCase)
                    && (!t.Effective_From.HasValue || t.Effective_From.Value.Date <= date.Date)
                    && (!t.Effective_To.HasValue || t.Effective_To.Value.Date >= date.Date))
                .OrderByDescending((t) => t.Effective_From ?? DateTime.MinValue).FirstOrDefault();
            if (match == null)
                throw new AccPostingException(string.Format("No {0} tax type is in force on {1:yyyy-MM-dd}; add one under Tax Setup.", reportClass.ToLowerInvariant(), date));
            return match;
        }

        public Item FindItem(string partNumber)
        {
            Item it;
            // A null or unknown part gives null rather than throwing.
            return partNumber != null && inventory.TryGetValue(partNumber.Trim(), out it) ? it : null;
        }

        public bool IsStockItem(string partNumber)
        {
            Item it = FindItem(partNumber);
            // Unknown parts count as non-stock.
            return it != null && !it.NonStockItem && !it.LabourItem;
        }

        /// <summary>Cost of the part: the line's own cost if it has one, else last received, else the stock card.</summary>
        public decimal UnitCost(string partNumber, double documentCost, double lastReceivedCost = 0)
        {
            // Only positive values are used at each step. For example, costs of 0 and 0 with a
            // stock card of LastReceivedCost 0 and StandardCost -5 give 0.
            if (documentCost > 0) return (decimal)documentCost;
            if (lastReceivedCost > 0) return (decimal)lastReceivedCost;
            Item it = FindItem(partNumber);
            if (it == null) return 0m;
            return (decimal)(it.LastReceivedCost > 0 ? it.LastReceivedCost : Math.Max(it.StandardCost, 0));
        }

        private GroupAccount GroupAccountsFor(string partNumber, string warehouse)
        {
            Item it = FindItem(partNumber);
            // Returns null for an unknown part or one with no inventory group, which sends callers
            // to the default accounts.
            if (it == null || string.IsNullOrWhiteSpace(it.InventoryGroup)) return null;
            string group = it.InventoryGroup.Trim(), wh = (warehouse ?? "").Trim();
            // An exact group-and-warehouse match takes priority over the group's blank-warehouse
            // row.
            return groupAccounts.FirstOrDefault((g) => string.Equals((g.InventoryGroup ?? "").Trim(), group, StringComparison.OrdinalIgnoreCase)
                    && string.Equals((g.Warehouse ?? "").Trim(), wh, StringComparison.OrdinalIgnoreCase))
                ?? groupAccounts.FirstOrDefault((g) => string.Equals((g.InventoryGroup ?? "").Trim(), group, StringComparison.OrdinalIgnoreCase) && string.IsNullOrWhiteSpace(g.Warehouse));
        }

        public string SalesAccount(string partNumber, string warehouse)
        {
            // Resolution order: loyalty item, then known non-stock or labour items to services
            // rendered when that is configured, then the group sales account, then default sales.
            if (LoyaltyRedemption.IsItem(partNumber))
                return Account(Config.LoyaltyAccount, "loyalty / MyBonus");
            // An unknown part skips this step and the group step, so it ends on default sales.
            if (!IsStockItem(partNumber) && FindItem(partNumber) != null && !string.IsNullOrWhiteSpace(Config.ServicesRendered))
                return Account(Config.ServicesRendered, "services rendered");
            GroupAccount g = GroupAccountsFor(partNumber, warehouse);
            return g != null && !string.IsNullOrWhiteSpace(g.SalesAccount) ? g.SalesAccount.Trim() : Account(Config.DefaultSales, "default sales");
        }

        public string CostOfSalesAccount(string partNumber, string warehouse)
        {
            GroupAccount g = GroupAccountsFor(partNumber, warehouse);
            return g != null && !string.IsNullOrWhiteSpace(g.CostOfSalesAccount) ? g.CostOfSalesAccount.Trim() : Account(Config.DefaultCOS, "default cost of sales");
        }

        public string InventoryAccount(string partNumber, string warehouse)
        {
            GroupAccount g = GroupAccountsFor(partNumber, warehouse);
            return g != null && !string.IsNullOrWhiteSpace(g.InventoryAccount) ? g.InventoryAccount.Trim() : Account(Config.InventoryControl, "inventory control");
        }

        public string TenderAccount(string tender, string branchCode)
        {
            string a = TryTenderAccount(tender, branchCode);
            if (a == null)
                throw new AccPostingException(string.Format("No GL account is set for the {0} tender; set it on the receipt tenders tab of the accounting settings.", tender));
            return a;
        }

        public string TryTenderAccount(string tender, string branchCode)
        {
            string branch = (branchCode ?? "").Trim();
            // A row for the given branch wins over a branch-less row. Load stores a null
            // BranchCode as empty, which is what IsNullOrEmpty matches.
            AccTenderAccountRow row = tenders.FirstOrDefault((t) => string.Equals(t.Tender, tender, StringComparison.OrdinalIgnoreCase) && string.Equals(t.BranchCode ?? "", branch, StringComparison.OrdinalIgnoreCase))
                ?? tenders.FirstOrDefault((t) => string.Equals(t.Tender, tender, StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(t.BranchCode));
            // Returns null when no row is found or the row's account is blank, and TenderAccount
            // turns that null into an exception.
            return row != null && !string.IsNullOrWhiteSpace(row.AccountNumber) ? row.AccountNumber.Trim() : null;
        }

        /// <summary>The GL account with the given name; falls back to the cash tender account when the name mentions cash.</summary>
        public string BankAccount(string name)
        {
            string number;
            string n = (name ?? "").Trim();
            if (bankAccounts.TryGetValue(n, out number)) return number;
            // Any name containing "cash", such as "Cash Float", uses the branch-less Cash tender
            // account. It throws if that is not set.
            if (n.IndexOf("cash", StringComparison.OrdinalIgnoreCase) >= 0) return TenderAccount("Cash", null);
            throw new AccPostingException(string.Format("No GL account is named '{0}'; add the bank account or name the GL account the same.", n));
        }

        /// <summary>The first non-VAT account templated for a journal type and description, and whether the template includes the VAT account.</summary>
        public bool TryTemplate(string journalType, string description, out string account, out bool hasVat)
        {
            account = null; hasVat = false;
            List<TemplateLine> lines;
            if (!templates.TryGetValue(TemplateKey(journalType, description), out lines)) return false;
            // Reading Vat throws when the VAT control account is unset, but only once a template
            // exists for the key.
            string vat = Vat;
            hasVat = lines.Any((l) => string.Equals(l.GLAccountNo.Trim(), vat, StringComparison.OrdinalIgnoreCase));
            account = lines.Select((l) => l.GLAccountNo.Trim()).FirstOrDefault((a) => !string.Equals(a, vat, StringComparison.OrdinalIgnoreCase));
            // A template made up only of VAT lines yields the VAT account itself, with hasVat
            // reset to false.
            if (account == null && hasVat) { account = vat; hasVat = false; }
            return account != null;
        }
    }
}
