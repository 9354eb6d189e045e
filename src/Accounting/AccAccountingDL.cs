/*
 * Declares the exception raised when a change to the chart of accounts or the reporting structure
 * is refused. It also declares plain row classes for accounts, account types, report categories,
 * financial years and periods. Each row class has public setters and a parameterless constructor,
 * so AccSql.Query can fill it by matching column names to property names.
 */
using System;
using System.Data.SqlClient;
using System.Transactions;

namespace EldaRia.Accounting
{
    /// <summary>Raised when the chart of accounts / reporting structure cannot be changed safely.</summary>
    [Serializable]
    public class AccSetupException : Exception
    {
        /// <summary>
        /// Carries only a message; there is no constructor that takes an inner exception.
        /// </summary>
        public AccSetupException(string message) : base(message)
        {
        }
    }

    /// <summary>One account as the Chart of Accounts screens see it.</summary>
    public sealed class AccAccountRow
    {
        public string AccountNumber { get; set; }
        public string Name { get; set; }
        /// <summary>Parent account number; NULL for a top-level account.</summary>
        public string ParentAccount { get; set; }
        public int ReportCategoryId { get; set; }
        public string ReportCategory { get; set; }
        public int AccountTypeId { get; set; }
        public string AccountType { get; set; }
        public string SubType { get; set; }
        public bool Active { get; set; }
        public string Flags { get; set; }
        /// <summary>False for a grouping/header account that must not take entries.</summary>
        public bool Postable { get; set; }
        public string ControlType { get; set; }
    }

    /// <summary>One account type.</summary>
    public sealed class AccAccountTypeRow
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string FinancialCategory { get; set; }
    }

    /// <summary>One node of the report-category tree.</summary>
    public sealed class AccReportCategoryRow
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ParentId is not nullable, so a NULL parent read through AccSql.Query leaves it at 0.
        /// </summary>
        public int ParentId { get; set; }
        public string FinancialCategory { get; set; }
        public bool AllowRemoval { get; set; }
        public bool AllowReparenting { get; set; }
        public bool AllowAccounts { get; set; }
        public int Position { get; set; }
        public int Level { get; set; }
    }

    /// <summary>One financial year.</summary>
    public sealed class AccFinYearRow
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Status { get; set; }
        public string ClosedBy { get; set; }
        /// <summary>
        /// ClosedOn is nullable, so a NULL column read through AccSql.Query stays null instead of
        /// becoming the default DateTime.
        /// </summary>
        public DateTime? ClosedOn { get; set; }
    }

    /// <summary>One accounting period of a financial year.</summary>
    public sealed class AccPeriodRow
    {
        public int Id { get; set; }
        public int FinYearId { get; set; }
        /// <summary>
        /// PeriodNo is an int here, while AccEngine reads the stored number as a byte; AccSql.Query
        /// converts between the two.
        /// </summary>
        public int PeriodNo { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Status { get; set; }
        public string StatusChangedBy { get; set; }
        /// <summary>
        /// StatusChangedOn is nullable for the same reason: a NULL timestamp stays null when the
        /// row is filled by AccSql.Query.
        /// </summary>
        public DateTime? StatusChangedOn { get; set; }
        public int Batches { get; set; }
    }
}
