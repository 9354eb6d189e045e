/*
 * Writes one audit row per call into the AuditTrail table of a SQL Server database, recording who
 * did what to which object, plus the host name and an IP address of the machine running the code.
 * Log either borrows a caller's open connection and runs the insert on it, or opens and disposes
 * its own from a configured connection string. The nested enums supply the function, action and
 * object categories, which are stored by member name rather than by number.
 */
using System;
using System.Configuration;
using System.Net;
using System.Data.SqlClient;

namespace EldaRia
{
    public class AuditTrail
    {
        /// <summary>
        /// Resolved once when the instance is created, so an AuditTrail reused for many calls keeps
        /// the name the machine had at construction; it feeds both the HostName column and the
        /// address lookup.
        /// </summary>
        private string myHost = Dns.GetHostName();

        /// <summary>
        /// For inserting a record directly into AuditTrail table
        /// </summary>
        /// <param name="thisMoment"></param>
        /// <param name="userName"></param>
        /// <param name="thisFunction"></param>
        /// <param name="thisAction"></param>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <param name="objectName"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <param name="reason"></param>
        public void Log(DateTime thisMoment, string userName, FunctionType thisFunction, ActionType thisAction, string objectID, ObjectType objectType,
                        string objectName, string oldValue, string newValue, string reason, SqlConnection externalConn=null)
        {
            SqlConnection conn = externalConn;
            // Records whether Log opened the connection itself; only then does the finally block
            // dispose it, so a connection passed in by the caller stays open and remains the
            // caller's to close.
            bool usingOwnConn = false;

            try
            {
                // A null externalConn is the only case that opens a connection; the connection
                // string is looked up by name on each such call, and a missing entry throws before
                // anything is written.
                if (conn == null)
                {
                    //need to create own connection
                    String connection = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connection);
                    conn.Open();
                    usingOwnConn = true;
                }

                // Takes the first entry of the DNS lookup for this machine's own name, so the
                // stored address depends on resolver ordering and may be IPv4 or IPv6; an empty
                // address list would throw IndexOutOfRangeException before the insert.
                string remoteHost = Dns.GetHostEntry(this.myHost).AddressList[0].ToString();

                // The row's DateAndTime comes from the database server's clock through GETDATE(),
                // not from the application machine; every other value is bound as a parameter, so
                // text such as a quote inside a reason is stored as written.
                string SQL = @"INSERT INTO AuditTrail
                       (DateAndTime, UserName, FunctionType, ActionType,
                        ObjectID, ObjectType, ObjectName, OldValue, NewValue,
                        HostName, IPAddress, Reason)
                       VALUES (GETDATE(), @UserName, @FunctionType, @ActionType,
                               @ObjectID, @ObjectType, @ObjectName, @OldValue, @NewValue,
                               @HostName, @IPAddress, @Reason)";

                using (SqlCommand sqlCmd = new SqlCommand(SQL, conn))
                {
                    // AddWithValue with a null string passes a CLR null rather than DBNull, so
                    // null arguments are mapped to DBNull.Value to store NULL.
                    sqlCmd.Parameters.AddWithValue("@UserName", (object)userName ?? DBNull.Value);
                    // Enum values are written by name, e.g. ActionType.AddFile stores the text
                    // AddFile, so renaming a member changes what new rows contain; a numeric value
                    // with no member, cast to the enum, stores its digits, e.g. 57 stores "57".
                    sqlCmd.Parameters.AddWithValue("@FunctionType", thisFunction.ToString());
                    sqlCmd.Parameters.AddWithValue("@ActionType", thisAction.ToString());
                    sqlCmd.Parameters.AddWithValue("@ObjectID", (object)objectID ?? DBNull.Value);
                    sqlCmd.Parameters.AddWithValue("@ObjectType", objectType.ToString());
                    sqlCmd.Parameters.AddWithValue("@ObjectName", (object)objectName ?? DBNull.Value);
                    sqlCmd.Parameters.AddWithValue("@OldValue", (object)oldValue ?? DBNull.Value);
                    sqlCmd.Parameters.AddWithValue("@NewValue", (object)newValue ?? DBNull.Value);
                    sqlCmd.Parameters.AddWithValue("@HostName", this.myHost);
                    sqlCmd.Parameters.AddWithValue("@IPAddress", remoteHost);
                    sqlCmd.Parameters.AddWithValue("@Reason", (object)reason ?? DBNull.Value);

                    sqlCmd.ExecuteNonQuery();
                }
            } catch (SqlException)
            {
                // A bare throw keeps the original stack trace; SQL errors and any other exception,
                // such as a DNS failure, all reach the caller after the finally block has run.
                throw;
            } finally
            {
                if (usingOwnConn && (conn != null))
                    conn.Dispose();
            }
        }

        /// <summary>
        /// Stored by name via ToString in Log; the values 1 and 2 matter only to code that converts
        /// this enum to or from numbers.
        /// </summary>
        public enum FunctionType
        {
            User = 1,
            Administration = 2
        }

        /// <summary>
        /// Before adding to this, keep the enum value the same as the webLogin becuase the constant value is used in login and logout
        /// </summary>
        public enum ActionType
        {
            /// <summary>
            /// Members without an explicit value take the previous value plus one, so Logout is 1,
            /// AddFile 2 and UpdateSupplierAgeing 31; inserting a member mid-block shifts every
            /// later implicit value in that block.
            /// </summary>
            Login = 0,
            Logout,

            //Doc
            AddFile,
            AddNewVersion,
            ReplaceVersion,
            RenameFile,
            ViewFile,
            DeleteFile,
            RestoreFileFromRecycle,
            DeleteFileFromRecycle,
            DeleteAllFromRecycle,
            AddFolder,
            RenameFolder,
            MoveFolder,
            DeleteFolder,
            ProtectFolder,
            UnProtectFolder,

            //Wkfl
            InitWorkFlow,
            RejectWorkFlow,
            ApproveWorkFlow,

            //Access
            OpenMyDocuments,
            CloseMyDocuments,
            OpenSearch,
            CloseSearch,
            OpenAdmin,
            CloseAdmin,
            OpenAuditTrail,
            CloseAuditTrail,
            ViewAuditTrail,
            PrintAuditTrail,
            UpdateCustomerAgeing,
            UpdateSupplierAgeing,

            //User Admin
            AddUser = 50,
            EditUser,
            DeleteUser,
            RenameUser,
            AddUserGroup,
            DeleteUserGroup,
            EditUserMessageRights,
            /// <summary>
            /// EditUserMessageRights falls at 56, so 57 is left unassigned and these two are pinned
            /// explicitly.
            /// </summary>
            AddUserToGroup = 58,
            RemUserFromGrp = 59,

            //Inventory Item Admin
            InvAddItem = 100,
            InvRemoveItem,
            InvChangeCost,
            InvChangeSelling,
            InvStockAdjustOwn,
            InvUpdateImportCost,
            InvSetSpecialPrice,
            InvSetSale,
            InvAddWarehouse,
            InvRemoveWarehouse,
            InvAddNote,
            InvEditAssemblyItems,
            InvUpdateWHOnHandQty,
            InvUpdateOnHQty,
            InvAdjustWHOnHandQty,
            InvSetWHOnHandQty,
            InvUpdateWHOnOrderQty,
            InvUpdateOnOrderQty,
            InvCodeMaintenance,
            InvChangeGroup,
            InvChangeType,
            InvChangeBrand,
            InvMergeItems,
            InvRefreshAll,
            InvChangeItemCode,
            InvStockAdjustCons, //consignment
            InvAddAliasWarehouse,
            InvRemoveAliasWarehouse,
            /// <summary>
            /// InvChangeBarcode is 128; one more member here takes 129, and a second would
            /// duplicate InvUpdateWHOnHandQtyCons at 130, which C# accepts without warning.
            /// </summary>
            InvChangeBarcode,

            //Consignment actions
            InvUpdateWHOnHandQtyCons = 130,
            InvUpdateOnHQtyCons,
            InvSetWHOnHandQtyCons,

            //Transaction Admin PO
            POCreate = 150,
            POAmend,
            POCancel,

            //Transaction Admin GRV
            GRVCreate = 160,
            GRVAmend,
            GRVCancel,

            //Transaction Admin CCV
            CCVCreate = 170,
            CCVAmend,
            /// <summary>
            /// CCVCancel is 172, directly before IBTCreate at 173, so a new CCV member would share
            /// 173 with IBTCreate.
            /// </summary>
            CCVCancel,

            //Transaction Admin IBT
            IBTCreate = 173,
            IBTCancel,

            //Transaction Admin GIN
            GINCreate = 180,
            GINAmend,
            GINCancel,

            //Transaction Admin Debit Note
            DebitNoteCreate = 190,
            DebitNoteAmend,
            DebitNoteCancel,

            //Transaction Admin Invoice Account
            InvoiceAccountCreate = 200,
            InvoiceAccountAmend,
            InvoiceAccountCancel,

            //Transaction Admin Invoice Cash
            InvoiceCashCreate = 210,
            InvoiceCashAmend,
            InvoiceCashCancel,

            //Transaction Admin Invoice Lay Buy
            InvoiceLayBuyCreate = 220,
            InvoiceLayBuyAmend,
            InvoiceLayBuyCancel,

            //Trans Inv supervisor actions.
            InvoiceSupervisorLogin = 223,
            InvoiceSalesPersonChange,
            InvoiceDepositPercChange,
            InvoicePriceChange,

            //Transaction Admin Credit Note
            CreditNoteSalesPChange = 227,

            //Transaction Take Cash
            TakeCashPayment = 300,

            //Transaction Take Credit Card
            TakeCreditCPayment,

            //Transaction Take Cheque
            TakeChequePayment,

            //Transaction Take Voucher
            TakeVoucherPayment,

            //Transaction Bank Transfer
            TakeBankTPayment,

            //Trans Amend Tender
            CashChange,

            //PIP Transaction process exceptions
            PaymentAmountDue = 306,
            PaymentError,
            JournalError,

            //GRV capture special items/fire arms
            GRVSerialItem = 400,
            GRVFireArm,

            //Accounting error audit events
            AccInventoryError = 500,
            AccCustomerError,
            AccSupplierError,
            AccInvoiceError,
            AccCreditNoteError,
            AccGRVError,
            AccCCVError,
            AccSupplierInvoiceError,
            AccSupplierDebitError,
            AccCustomerReceiptsError,
            AccSupplierPaymentsError,
            AccCustomerJournalError,
            AccSupplierJournalError,
            AccAccountJournalError,
            AccAccountReceiptProcessError,
            AccSupplierReceiptProcessError,
            AccCustomerReceiptProcessError,
            AccAccountTransactionError,
            AccSupplierTransactionError,
            AccCustomerTransactionError,
            AccAccountPaymentProcessError,
            AccSupplierPaymentProcessError,
            AccCustomerPaymentProcessError,

            //Security overrides
            ReleaseAssetAllowed = 600,
            ReleaseAsset,

            //Cancel finance contract
            CancelFinanceContract = 610,

            //Undo cashup reconcile
            CancelCashupCashRecon = 620,
            CancelCashupCreditCRecon = 621,
            CancelCashupBTRecon = 622
        }

        /// <summary>
        /// Transaction kinds number 1 to 17 implicitly from PurchaseOrder, Invoice jumps to 718,
        /// and administration areas use spaced values from 50; Log stores the member name.
        /// </summary>
        public enum ObjectType
        {
            //Transactions
            PurchaseOrder = 1,
            GRV,
            CCV,
            GIN,
            DebitNote,
            InvoiceAccount,
            InvoiceCash,
            InvoiceLayBuy,
            CreditNote,
            Quotation,
            Jobcard,
            SalesOrder,
            Payment,
            SalesPerson,
            Journal,
            IBT,
            InvoiceDeposit,
            Invoice = 718,

            //Administration
            User = 50,
            UserGroup,
            UserMessage,
            UserRights,
            Inventory = 100,
            Accounting = 110,
            FAC = 120,
            Transactions = 130,
            Customers = 140,
            Suppliers = 150,
            Stocktake = 160,
            Training = 170,
            LegalyArmed = 180,
            Maintenance = 190,
            Reports = 200,
            Configuration = 210,
            Finance = 250,
            Cashup = 260
        }

    }
}
