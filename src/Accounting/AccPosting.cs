// =====================================================================================================================
//  EldaRia.Accounting - neutral vocabulary
// =====================================================================================================================
//  The shared half of the posting engine. Everything here is plain: value objects an
//  operation fills in.
//
//  Nothing here touches a database and nothing here knows what an invoice or a wage is. A sales
//  invoice, a stock adjustment and a payroll all reduce to the same thing before they reach this
//  code: a dated collection of account lines that debits and credits equal. The host turns its
//  documents into AccBatchRequest values.
//
//  A batch carries an already prepared, already balancing, already classified set of lines.
// =====================================================================================================================

using System;
using System.Collections.Generic;

namespace EldaRia.Accounting
{
    /// <summary>
    /// The canonical batch types. acc_Batches.batch_type is a plain nvarchar(20), so a typo
    /// must not be able to mint a new one and strand transactions that post under the old spelling.
    /// </summary>
    public static class AccBatchTypes
    {
        /// <summary>
        /// IsKnown compares these ordinally and case-sensitively, so "inv" is refused, as is null.
        /// </summary>
        public const string Invoice = "INV";
        public const string CreditNote = "CRN";
        public const string Grv = "GRV";
        public const string Ccv = "CCV";
        public const string Ibt = "IBT";                 // inter-branch transfer
        public const string Receipt = "RCPT";
        public const string Payment = "PAY";
        public const string SupplierInvoice = "SINV";
        public const string SupplierDebitNote = "SDN";
        public const string CustomerJournal = "CJNL";
        public const string SupplierJournal = "SJNL";
        public const string StockAdjustment = "STKADJ";
        public const string CashUp = "CASHUP";
        public const string Manual = "MANUAL";
        public const string Opening = "OPENING";
        public const string YearEnd = "YEAREND";
        public const string Reversal = "REVERSAL";
        public const string Tormemex = "TORMEMEX";
        public const string GiftCardExpiry = "GCEXP";

        public static bool IsKnown(string batchType)
        {
            return batchType != null && All.Contains(batchType);
        }

        /// <summary>
        /// A static initializer, so the set is filled before IsKnown first runs although it is
        /// declared below it. A constant not listed here is refused by AccBatchValidator.
        /// </summary>
        private static readonly HashSet<string> All = new HashSet<string>
        {
            Invoice, CreditNote, Grv, Ccv, Ibt, Receipt, Payment, SupplierInvoice, SupplierDebitNote,
            CustomerJournal, SupplierJournal, StockAdjustment, CashUp, Manual, Opening, YearEnd,
            Reversal, Tormemex, GiftCardExpiry
        };
    }

    /// <summary>
    /// One leg of a batch, stated in account numbers.
    ///
    /// Everything an operation knows - a customer, a supplier, a warehouse, a VAT code - is
    /// simply written on the line. The host has already resolved a customer to the debtors
    /// control account by the time it builds the batch.
    ///
    /// Exactly one of Debit/Credit is above zero, to the cent. That is enforced once, by
    /// <see cref="AccBatchValidator"/>, instead of depending on the caller remembering.
    /// </summary>
    public sealed class AccEntryLine
    {
        /// <summary>
        /// Looked up in the accounts dictionary given to AccBatchValidator; a number missing from
        /// it refuses the line.
        /// </summary>
        public string AccountNumber { get; set; }
        /// <summary>
        /// Not rounded on set; the validator refuses negatives, sub-cent values, and a line with
        /// both or neither side above zero.
        /// </summary>
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }

        /// <summary>'C' or 'S' (acc_EntryLines.entity_type). Only meaningful on a debtors or
        /// creditors control line; <see cref="AccBatchValidator"/> enforces that pairing.</summary>
        public string EntityType { get; set; }
        /// <summary>
        /// The validator refuses EntityCode without EntityType, and EntityType without EntityCode.
        /// </summary>
        public string EntityCode { get; set; }

        /// <summary>acc_EntryLines.tax_type_id and .tax_base - the VAT on this line and the
        /// exclusive amount it is calculated from.</summary>
        public int? TaxTypeId { get; set; }
        /// <summary>
        /// Example: a line with 13.04 VAT at 15% has TaxBase 86.96, the pair
        /// AccMoney.SplitInclusive gives for 100.00.
        /// </summary>
        public decimal? TaxBase { get; set; }

        /// <summary>branch_code on the line itself - what a summary by branch must group by.</summary>
        public string Warehouse { get; set; }

        public string Description { get; set; }

        /// <summary>The source document's own line identity, where there is one. Null for
        /// anything that has no such identity.</summary>
        public string LineRef { get; set; }

        /// <summary>
        /// Sets only Debit, leaving Credit zero; the amount is not rounded or checked, so a
        /// negative or sub-cent value surfaces only at validation.
        /// </summary>
        public static AccEntryLine Dr(string accountNumber, decimal amount, string description = null)
        {
            return new AccEntryLine { AccountNumber = accountNumber, Debit = amount, Description = description };
        }

        public static AccEntryLine Cr(string accountNumber, decimal amount, string description = null)
        {
            return new AccEntryLine { AccountNumber = accountNumber, Credit = amount, Description = description };
        }

        /// <summary>Every customer- and supplier-control line carries its entity code.
        /// Returns the same line for chaining.</summary>
        public AccEntryLine For(string entityType, string entityCode)
        {
            // Changes this line in place rather than a copy, so a line shared by two batches
            // carries the entity in both.
            EntityType = entityType;
            EntityCode = entityCode;
            return this;
        }

        /// <summary>The other side of the same line. Every property that says *what* the line
        /// is - account, entity, VAT, warehouse - is kept; only the two amounts swap, which is
        /// what makes a reversal exact to the cent.</summary>
        public AccEntryLine Reversed()
        {
            // A shallow copy is complete because every property is a string or a value type.
            // Example: Dr 100.00 on 1100 for C/ABC becomes Credit 100.00, Debit 0, still on 1100
            // for C/ABC.
            var r = (AccEntryLine)MemberwiseClone();
            r.Debit = Credit;
            r.Credit = Debit;
            return r;
        }
    }

    /// <summary>
    /// One dated, balanced set of entry lines, and the identity of the source document it
    /// represents.
    /// </summary>
    public sealed class AccBatchRequest
    {
        public AccBatchRequest()
        {
            // Lines is never null from construction, and the private setter means callers add to
            // this list rather than replace it.
            Lines = new List<AccEntryLine>();
        }

        public string BatchType { get; set; }
        public DateTime TxDate { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }

        /// <summary>The source document, where there is one. The value is the host's to define
        /// and is opaque here.</summary>
        public string DocType { get; set; }
        /// <summary>
        /// The validator requires DocType and DocKey both set or both blank.
        /// </summary>
        public string DocKey { get; set; }

        /// <summary>The branch the entry belongs to.</summary>
        public string BranchCode { get; set; }

        /// <summary>The acc_Batches id of the batch this one reverses, where it is a reversal.</summary>
        public int? ReversesBatchId { get; set; }

        public List<AccEntryLine> Lines { get; private set; }

        public decimal TotalDebit
        {
            get
            {
                // Null lines are skipped, as in the validator's own sum, so these totals agree
                // with its balance check.
                decimal t = 0m; if (Lines != null) foreach (var l in Lines) if (l != null) t += l.Debit;
                return t;
            }
        }

        public decimal TotalCredit
        {
            get
            {
                decimal t = 0m; if (Lines != null) foreach (var l in Lines) if (l != null) t += l.Credit;
                return t;
            }
        }
    }

    /// <summary>The slice of acc_Accounts an operation needs to know before it writes into it.</summary>
    public sealed class AccAccountInfo
    {
        public string AccountNumber { get; set; }
        /// <summary>
        /// An inactive account is refused unless allowInactiveAccounts is set; a non-postable one
        /// is always refused.
        /// </summary>
        public bool Active { get; set; }
        public bool Postable { get; set; }

        /// <summary>acc_Accounts.control_type, e.g. 'DEBTORS', 'CREDITORS' or 'INVENTORY'.
        /// Debtors and creditors control entries must carry their customer, or supplier, and code.</summary>
        public string ControlType { get; set; }
    }

    /// <summary>AccPeriod.Status: Open posts, Locked posts only with canPostLocked, Closed never.</summary>
    public enum AccPeriodStatus { Open, Closed, Locked }

    /// <summary>One posting rule: finds the unposted source documents of its type and builds the
    /// batch for one of them.</summary>
    public interface IAccPostingRule
    {
        string Name { get; }
        string DocType { get; }
        IList<string> FindUnposted(System.Data.SqlClient.SqlConnection conn, DateTime from, DateTime to);
        AccBatchRequest Build(System.Data.SqlClient.SqlConnection conn, string docKey);
    }

    /// <summary>The slice of acc_FinYears + acc_Periods an operation needs to know before it
    /// writes into it.</summary>
    public sealed class AccPeriodInfo
    {
        public int Id { get; set; }
        public int FinYearId { get; set; }
        public int PeriodNo { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Closed refuses any posting; Locked refuses it unless the caller passes canPostLocked.
        /// </summary>
        public AccPeriodStatus Status { get; set; }

        /// <summary>acc_FinYears.closed_yn. Checked separately because a financial year can be
        /// closed with its periods still recorded as Open.</summary>
        public bool YearClosed { get; set; }
    }

    /// <summary>
    /// Raised when a batch cannot be posted; carries every reason, one per line of the message.
    /// </summary>
    [Serializable]
    public class AccPostingException : Exception
    {
        /// <summary>
        /// Reasons are joined with Environment.NewLine, and Errors is a read-only copy, so later
        /// changes to the caller's list do not reach it.
        /// </summary>
        public AccPostingException(IList<string> errors)
            : base(string.Join(Environment.NewLine, errors))
        {
            Errors = new List<string>(errors).AsReadOnly();
        }

        public AccPostingException(string error) : this(new[] { error }) { }

        public IReadOnlyList<string> Errors { get; private set; }
    }
}
