/*
 * Reads single company settings from the Parameters table, one query per call. Each method seeds a
 * local with a default (0.0, the current time, an empty string or false). It then hands Db.TryRead
 * a SELECT and a callback that overwrites the local from column 0, or from columns 0 and 1, and
 * returns the local, so the default comes back whenever the callback never runs. Only IsMaster
 * picks a row by key; the others select from the whole table. Nothing is cached, so every call
 * goes to the database again.
 */
using System;

namespace EldaRia
{

    public static partial class Parameters
    {
        public static double GetVAT()
        {
            double VATPerc = 0.0;

            Db.TryRead("SELECT VATPercentage FROM Parameters",
                reader =>
                {
                    VATPerc = Convert.ToDouble(reader.GetValue(0).ToString());
                });
            return VATPerc;
        }

        public static DateTime GetFirstPeriodThis()
        {
            // DateTime.Now is returned when the callback never sets a value, so callers cannot
            // tell a missing start date from the present moment.
            DateTime FirtsPeriodThis = DateTime.Now;
            Db.TryRead("SELECT PerStartThis01 FROM Parameters",
                reader =>
                {
                    // Going through ToString means the stored date is parsed again by
                    // Convert.ToDateTime using the current culture's date formats.
                    FirtsPeriodThis = Convert.ToDateTime(reader.GetValue(0).ToString());
                });
            return FirtsPeriodThis;
        }

        public static string GetCompanyName()
        {
            string CompanyName = "";
            Db.TryRead("SELECT TradingName FROM Parameters",
                reader =>
                {
                    // DBNull.ToString yields an empty string, so a null name returns the same ""
                    // as the default.
                    CompanyName = reader.GetValue(0).ToString();
                });
            return CompanyName;
        }

        public static string GetTownName()
        {
            string TownName = "";
            Db.TryRead("SELECT Address4 FROM Parameters",
                reader =>
                {
                    TownName = reader.GetValue(0).ToString();
                });
            return TownName;
        }

        public static string GetCompanyTelNo()
        {
            string TelNo = "";
            Db.TryRead("SELECT TelWorkCode, TelWorkNumber FROM Parameters",
                reader =>
                {
                    TelNo = reader.GetValue(0).ToString();
                    // The code and number are joined with no separator: a code of 011 and a number
                    // of 5551234 give 0115551234. A null part adds nothing because DBNull converts
                    // to an empty string.
                    TelNo += reader.GetValue(1).ToString();
                });
            return TelNo;
        }

        public static bool EnableGenSign()
        {
            bool EnableGenSign = false;
            Db.TryRead("SELECT EnableGenSignatures FROM Parameters",
                reader =>
                {
                    // Convert.ToBoolean takes a bit column's bool directly; a DBNull value throws
                    // InvalidCastException instead of giving false. The flag readers below follow
                    // the same rule.
                    EnableGenSign = Convert.ToBoolean(reader.GetValue(0));
                });
            return EnableGenSign;
        }

        public static bool EnableFASign()
        {
            bool EnableFASign = false;
            Db.TryRead("SELECT EnableFirearmSignatures FROM Parameters",
                reader =>
                {
                    EnableFASign = Convert.ToBoolean(reader.GetValue(0));
                });
            return EnableFASign;
        }

        public static bool EnableCreditBalCheck()
        {
            bool EnableCreditBalCheck = false;
            Db.TryRead("SELECT EnableCreditBalCheck FROM Parameters",
                reader =>
                {
                    EnableCreditBalCheck = Convert.ToBoolean(reader.GetValue(0));
                });
            return EnableCreditBalCheck;
        }

        public static bool IsShowDB()
        {
            bool IsShowDB = false;
            Db.TryRead("SELECT IsShowDB FROM Parameters",
                reader =>
                {
                    IsShowDB = Convert.ToBoolean(reader.GetValue(0));
                });
            return IsShowDB;
        }

        public static bool IsMaster(int CompanyID)
        {
            bool IsMaster = false;
            // Unlike the other readers, this one filters on [ID] and passes CompanyID as a typed
            // parameter; an ID with no matching row leaves the result false.
            Db.TryRead("SELECT IsMaster FROM Parameters where [ID] = @CompanyID",
                reader =>
                {
                    IsMaster = Convert.ToBoolean(reader.GetValue(0));
                },
                 new System.Data.SqlClient.SqlParameter("@CompanyID", CompanyID));
            return IsMaster;
        }

        public static string GetBranchCode()
        {
            String BranchCode = "";
            Db.TryRead("SELECT FBranchCode FROM Parameters",
                reader =>
                {
                    BranchCode = reader.GetValue(0).ToString();
                });
            return BranchCode;
        }

        public static string GetQuotationString()
        {
            String QuotationString = "";
            Db.TryRead("SELECT QuoteHeader FROM Parameters",
                reader =>
                {
                    QuotationString = reader.GetValue(0).ToString();
                });
            return QuotationString;
        }

        public static bool EnableInvoiceExtra()
        {
            bool EnableInvoiceExtra = false;
            // The setting is kept in the generic UserFieldB4 column. The other UserField readers
            // below work the same way, so moving a setting to another column means changing only
            // its SELECT.
            Db.TryRead("SELECT UserFieldB4 FROM Parameters",
                reader =>
                {
                    EnableInvoiceExtra = Convert.ToBoolean(reader.GetValue(0));
                });
            return EnableInvoiceExtra;
        }

        public static string GetInvoiceExtraTypeString()
        {
            String InvoiceExtraTypeString = "";
            Db.TryRead("SELECT UserFieldS3 FROM Parameters",
                reader =>
                {
                    InvoiceExtraTypeString = reader.GetValue(0).ToString();
                });
            return InvoiceExtraTypeString;
        }

        public static bool DisableAgeingOnInvoicePrint()
        {
            bool AgeingOnInvoicePrint = false;
            // The column is returned as read, with no inversion, so true in UserFieldB5 is what
            // the method reports as disabled.
            Db.TryRead("SELECT UserFieldB5 FROM Parameters",
                reader =>
                {
                    AgeingOnInvoicePrint = Convert.ToBoolean(reader.GetValue(0));
                });
            return AgeingOnInvoicePrint;
        }

        public static bool EnableCashInvoicePaymentLater()
        {
            bool CashInvoicePaymentLater = false;
            Db.TryRead("SELECT UserFieldB7 FROM Parameters",
                reader =>
                {
                    CashInvoicePaymentLater = Convert.ToBoolean(reader.GetValue(0));
                });
            return CashInvoicePaymentLater;
        }

        public static bool EnableAverageCost()
        {
            bool AverageCost = false;
            Db.TryRead("SELECT UserFieldB8 FROM Parameters",
                reader =>
                {
                    AverageCost = Convert.ToBoolean(reader.GetValue(0));
                });
            return AverageCost;
        }

        public static bool AllowOpenInvoiceFinance()
        {
            bool AllowOpenInvoiceFinance = false;
            Db.TryRead("SELECT AllowOpenInvoiceFinance FROM Parameters",
                reader =>
                {
                    AllowOpenInvoiceFinance = Convert.ToBoolean(reader.GetValue(0));
                });
            return AllowOpenInvoiceFinance;
        }

        public static bool EnforceCustDetail()
        {
            bool EnforceCustDetail = false;
            Db.TryRead("SELECT EnforceCustDetail FROM Parameters",
                reader =>
                {
                    EnforceCustDetail = Convert.ToBoolean(reader.GetValue(0));
                });
            return EnforceCustDetail;
        }

        public static bool DisableInvoiceWhenCustIsOnHold()
        {
            bool DisableInvoice = false;
            // The column name differs from the method name; the value returned is
            // BlockInvoiceCustBlocked exactly as stored.
            Db.TryRead("SELECT BlockInvoiceCustBlocked FROM Parameters",
                reader =>
                {
                    DisableInvoice = Convert.ToBoolean(reader.GetValue(0));
                });
            return DisableInvoice;
        }
    }
}
