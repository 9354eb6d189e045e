/*
 * Thin wrapper over NumberPool that hands out the next number for a kind of document and retires
 * numbers still marked in use. Any failure becomes an empty string or a silent no-op. It also
 * defines the kinds of numbered document and two parallel lists of settings fields, one for each
 * kind's starting number and one for its prefix.
 */
using System;

namespace EldaRia
{
    public static partial class NumberpoolDLLinq
    {
        /// <summary>
        /// This function gets the Number from the number pool
        /// </summary>
        /// <returns>returns number as string</returns>
        public static string GetNextItemNumber(NumberType ThisNumberType)
        {
            try
            {
                // The kind is converted by member name, not by value, so every NumberType name
                // here must also exist in NumberPool.NumberType. A name missing there makes
                // Enum.Parse throw, and the caller gets an empty string.
                return NumberPool.GetNextItemNumber((NumberPool.NumberType)Enum.Parse(typeof(NumberPool.NumberType), ThisNumberType.ToString()));
            }
            catch (Exception)
            {
                // An empty string is the only failure signal, so callers must check for it before
                // using the number.
                return string.Empty;
            }
        }

        /// <summary>
        /// This function retires the number pool's in-use numbers
        /// </summary>
        public static void CleanUpNumberPool()
        {
            try
            {
                // Any exception is swallowed, so the caller cannot tell whether retiring
                // succeeded.
                NumberPool.RetireInUseNumbers();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enum to names asigned to the Number Pool
        /// </summary>
        public enum NumberType
        {
            /// <summary>
            /// Values run from 1 to 31 and do not line up with NumberField or PrefixField: DEBIT is
            /// 3 here while DebitNoteNumberStart is 28. Convert between these enums by meaning,
            /// never by casting the number.
            /// </summary>
            INVOICE = 1,
            CREDIT = 2,
            DEBIT = 3,
            GRV = 4,
            QUOTE = 5,
            JOBCARD = 6,
            RECEIPT = 7,
            PORDER = 8,
            CCV = 9,
            GIN = 10,
            CASHDISB = 11,
            PAYMENT = 12,
            IBT = 13,
            IWT = 14,
            CUST = 15,
            SUPP = 16,
            SERVDOCK = 17,
            LEGALARM = 18,
            BORDER = 19,
            CONSINV = 20,
            CREDITEXCH = 21,
            TRAINING = 22,
            TRANSPORT = 23,
            EMPLOYEE = 24,
            HOSPITALITY = 25,
            ACCBOOKING = 26,
            AMMODISP = 27,
            TRANSREQ = 28,
            PROJECT = 29,
            GCARD = 30,
            CUSTCONS = 31
        }

        /// <summary>
        /// Enum to assing the properties to the Setting Dlg
        /// </summary>
        public enum NumberField
        {
            /// <summary>
            /// NumberField and PrefixField pair up by value from 1 to 32; for example, 12 is
            /// IBTInStart and IBTInPrefix, and 27 is UserFieldF1 and UserFieldS1. Keep the two in
            /// step when adding a member.
            /// </summary>
            InvoiceNumberStart = 1,
            CreditNumberStart = 2,
            ReceiptNumberStart = 3,
            GRVNumberStart = 4,
            QuoteNumberStart = 5,
            JobNumberStart = 6,
            OrderNumberStart = 7,
            CCVNumberStart = 8,
            GINNumberStart = 9,
            PaymentNumberStart = 10,
            DisbursementNumberStart = 11,
            IBTInStart = 12,
            IBTOutStart = 13,
            WarehouseTransferStart = 14,
            CustomerNumberStart = 15,
            SupplierNumberStart = 16,
            ServiceDocketNumberStart = 17,
            LegalyArmedStart = 18,
            BOrderStart = 19,
            ConsStart = 20,
            ExchangeNumberStart = 21,
            TrainingNumberStart = 22,
            VehicleNumberStart = 23,
            EmployeeNumberStart = 24,
            HospitalityNumberStart = 25,
            AccBookingNumberStart = 26,
            UserFieldF1 = 27,
            DebitNoteNumberStart = 28,
            TransferRequestNumberStart = 29,
            ProjectNumberStart = 30,
            GCNumberStart = 31,
            CustConsStart = 32
        }

        /// <summary>
        /// Enum to assing the properties to the Setting Dlg
        /// </summary>
        public enum PrefixField
        {
            InvoiceNumberPrefix = 1,
            CreditNumberPrefix = 2,
            ReceiptNumberPrefix = 3,
            GRVNumberPrefix = 4,
            QuoteNumberPrefix = 5,
            JobNumberPrefix = 6,
            OrderNumberPrefix = 7,
            CCVNumberPrefix = 8,
            GINNumberPrefix = 9,
            PaymentNumberPrefix = 10,
            DisbursementNumberPrefix = 11,
            IBTInPrefix = 12,
            IBTOutPrefix = 13,
            WarehouseTransferPrefix = 14,
            CustomerNumberPrefix = 15,
            SupplierNumberPrefix = 16,
            ServiceDocketNumberPrefix = 17,
            LegalyArmedPrefix = 18,
            BOrderPrefix = 19,
            ConsPrefix = 20,
            ExchangeNumberPrefix = 21,
            TrainingNumberPrefix = 22,
            VehicleNumberPrefix = 23,
            EmployeeNumberPrefix = 24,
            HospitalityNumberPrefix = 25,
            AccBookingNumberPrefix = 26,
            UserFieldS1 = 27,
            DebitNoteNumberPrefix = 28,
            TransferRequestNumberPrefix = 29,
            ProjectNumberPrefix = 30,
            GCNumberPrefix = 31,
            CustConsPrefix = 32
        }
    }
}
