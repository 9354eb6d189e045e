/*
 * Holds the figures of an opening-balance check at a cutover date: trial-balance lines, the
 * customer and supplier balances behind the debtors and creditors accounts, and the checks raised.
 * Totals and differences are computed from the lists each time they are read. The control-account
 * figures and the profit-and-loss balance are set by whoever fills the plan.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Accounting
{
    public sealed class AccTbLine
    {
        public int LineNo { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        /// <summary>
        /// Debit minus credit, so a credit balance is negative.
        /// </summary>
        public decimal Balance { get { return Debit - Credit; } }
    }

    public sealed class AccOpeningCheck
    {
        public string Level { get; set; }
        public string Message { get; set; }
    }

    public sealed class AccEntityBalance
    {
        public string EntityType { get; set; }
        public string EntityCode { get; set; }
        public decimal Balance { get; set; }
    }

    public sealed class AccOpeningPlan
    {
        /// <summary>
        /// The lists are created here and their setters are private, so callers can fill them but
        /// cannot replace them or find them null.
        /// </summary>
        public AccOpeningPlan()
        {
            Lines = new List<AccTbLine>();
            Checks = new List<AccOpeningCheck>();
            Customers = new List<AccEntityBalance>();
            Suppliers = new List<AccEntityBalance>();
        }

        public DateTime CutoverDate { get; set; }
        public List<AccTbLine> Lines { get; private set; }
        public List<AccOpeningCheck> Checks { get; private set; }

        public List<AccEntityBalance> Customers { get; private set; }
        public List<AccEntityBalance> Suppliers { get; private set; }

        public AccConfigInfo Config { get; set; }

        public decimal TotalDebit { get { return Lines.Sum(l => l.Debit); } }
        public decimal TotalCredit { get { return Lines.Sum(l => l.Credit); } }
        public decimal DebtorsTb { get; set; }
        public decimal CreditorsTb { get; set; }
        public decimal DebtorsSubLedger { get { return Customers.Sum(c => c.Balance); } }
        public decimal CreditorsSubLedger { get { return Suppliers.Sum(s => s.Balance); } }
        /// <summary>
        /// Control account minus sub-ledger: a debtors account of 1,000 against customer balances
        /// of 950 gives 50, and zero means the two agree.
        /// </summary>
        public decimal DebtorsDifference { get { return DebtorsTb - DebtorsSubLedger; } }
        public decimal CreditorsDifference { get { return CreditorsTb - CreditorsSubLedger; } }
        public decimal ProfitAndLossBalance { get; set; }
        /// <summary>
        /// Only a check whose Level is exactly "Error" counts; other levels, or other letter case,
        /// do not.
        /// </summary>
        public bool HasErrors { get { return Checks.Any(c => c.Level == "Error"); } }
    }

}
