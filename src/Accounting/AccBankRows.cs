/*
 * Plain data rows for banking: bank accounts, cash book lines to post, statement lines as imported
 * and as stored, statement mappings, per-line processing results, and bank book lines with a
 * reconciliation summary. Most of these types only hold values. The only logic is the derived
 * Status of a stored statement line and the Kind of a mapping, both computed afresh on each read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>One bank account.</summary>
    public sealed class AccBankAccountRow
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string Institution { get; set; }
        public string InstitutionAccount { get; set; }
        public string BranchName { get; set; }
        public string BranchCode { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public bool IsDefault { get; set; }
        public string AccountNumber { get; set; }
    }

    /// <summary>One line to be posted to the bank account's cash book.</summary>
    public sealed class AccCashbookLine
    {
        /// <summary>
        /// The three allowed values for LineType below.
        /// </summary>
        public const string Account = "Account";
        public const string Customer = "Customer";
        public const string Supplier = "Supplier";

        public DateTime Date { get; set; }
        /// <summary>
        /// True for money received, false for money paid out.
        /// </summary>
        public bool IsReceipt { get; set; }
        /// <summary>Account, Customer or Supplier.</summary>
        public string LineType { get; set; }
        public string Number { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
        public int? TaxTypeId { get; set; }
        public decimal AmountIncl { get; set; }
    }

    /// <summary>
    /// One line of a bank statement, read from a file.
    /// </summary>
    public sealed class AccStatementImportLine
    {
        public string TransactionId { get; set; }
        public DateTime Date { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Money in and money out arrive as two separate unsigned columns rather than one signed
        /// amount; Balance is the balance the file gives for the line.
        /// </summary>
        public decimal MoneyIn { get; set; }
        public decimal MoneyOut { get; set; }
        public decimal Balance { get; set; }
    }

    /// <summary>
    /// One line of a bank account's statement, with the bank account it belongs to.
    /// </summary>
    public sealed class AccStatementLine
    {
        public int Id { get; set; }
        public string BankAccount { get; set; }
        public string GLAccount { get; set; }
        public string TransactionId { get; set; }
        public DateTime TransactionDate { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
        public decimal MoneyIn { get; set; }
        public decimal MoneyOut { get; set; }
        public decimal Balance { get; set; }
        public bool Reconciled { get; set; }
        public string ReconReference { get; set; }
        /// <summary>
        /// Mapped, Reconciled and BatchId together feed the Status property below.
        /// </summary>
        public bool Mapped { get; set; }
        public int MappingId { get; set; }
        public string MappedTo { get; set; }
        public int? BatchId { get; set; }
        /// <summary>
        /// A line with a BatchId reads Processed even when it is also reconciled and mapped.
        /// Otherwise Matched wins over Mapped: Reconciled true with Mapped true gives Matched, and
        /// neither flag set gives Not mapped.
        /// </summary>
        public string Status
        {
            get
            {
                if (BatchId != null) return "Processed";
                return Reconciled ? "Matched" : Mapped ? "Mapped" : "Not mapped";
            }
        }
    }

    /// <summary>One mapping for bank statement lines.</summary>
    public sealed class AccMappingRow
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string CDG { get; set; }
        public string EntityNumber { get; set; }
        public int JournalsId { get; set; }
        public string Kind
        {
            // D gives Customer, C gives Supplier and G gives GL account; any other CDG value, null
            // included, is returned unchanged.
            get { return CDG == "D" ? "Customer" : CDG == "C" ? "Supplier" : CDG == "G" ? "GL account" : CDG; }
        }
    }

    /// <summary>The outcome of processing one statement line.</summary>
    public sealed class AccStatementProcessResult
    {
        /// <summary>
        /// The list is created here so SubLedgerRows is never null; the private setter means
        /// callers add to this list rather than replace it.
        /// </summary>
        public AccStatementProcessResult()
        {
            SubLedgerRows = new List<AccSubLedgerRow>();
        }
        public int StatementLineId { get; set; }
        /// <summary>
        /// Nullable, so a result can carry a message without any batch id.
        /// </summary>
        public int? BatchId { get; set; }
        public string Message { get; set; }
        public List<AccSubLedgerRow> SubLedgerRows { get; private set; }
    }

    /// <summary>
    /// One line of a bank book for reconciling, with the money in receipts or payments, and whether
    /// it has been reconciled.
    /// </summary>
    public sealed class AccReconLine
    {
        public long EntryId { get; set; }
        public int BatchId { get; set; }
        public DateTime TxDate { get; set; }
        public string BatchType { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The amount is split into receipt and payment columns rather than held as one signed
        /// value.
        /// </summary>
        public decimal Receipt { get; set; }
        public decimal Payment { get; set; }
        public bool Reconciled { get; set; }
        /// <summary>
        /// Nullable link to a statement line id, kept beside the Reconciled flag.
        /// </summary>
        public int? StatementLineId { get; set; }
    }

    /// <summary>
    /// Balances and unreconciled totals for one bank book. LastStatementDate and
    /// LastStatementBalance are nullable, so a summary can exist without any statement.
    /// </summary>
    public sealed class AccReconSummary
    {
        public decimal LedgerBalance { get; set; }
        public decimal ReconciledBalance { get; set; }
        public decimal UnreconciledReceipts { get; set; }
        public decimal UnreconciledPayments { get; set; }
        public DateTime? LastStatementDate { get; set; }
        public decimal? LastStatementBalance { get; set; }
    }
}
