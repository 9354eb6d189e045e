/*
 * Reads application settings and a database flag for the document system, and writes audit-trail
 * rows to the main database. AppConfiguration caches nothing, so every property and call reads the
 * config file or the database again. AuditTrail.Log either uses a connection the caller passes in
 * or opens and later disposes its own. It stamps each row with this machine's host name and first
 * resolved address. Enum arguments are stored by name, not by number.
 */
using EldaRia;
using System;
using System.Configuration;
using System.Linq;

namespace EldaRia
{
    public static class AppConfiguration
    {
        public static DataStoreType DataStoreType {
            get {
                // Enum.Parse is called with ignoreCase true, so any casing of a member name is
                // accepted. A missing key passes null and throws ArgumentNullException, and an
                // unknown name throws ArgumentException.
                return (DataStoreType)Enum.Parse(typeof(DataStoreType), ConfigurationManager.AppSettings.Get("DataStoreType"), true);
            }
        }

        public static string UploadsFolder {
            get {
                // NameValueCollection.Get returns null when the key is absent, and the value is
                // passed on unchecked.
                return ConfigurationManager.AppSettings.Get("UploadsFolder");
            }
        }

        public static string ConnectionString {
            get {
                // Comes from DbConfig rather than appSettings, unlike the two settings above.
                return DbConfig.DmsConnectionString;
            }
        }

        public static bool IsDMSDatabaseEnabled()
        {
            // A fresh data context is built and disposed on every call, so the flag is never
            // cached and each check costs one round trip.
            using (var db = new MelvinixDataContext())
            {
                // FirstOrDefault turns an empty DMSConfig table into false, so a missing row reads
                // as disabled.
                return db.ExecuteQuery<bool>("SELECT TOP (1) EnableDMSDatabase FROM dbo.DMSConfig").FirstOrDefault();
            }
        }
    }
    /// <summary>
    /// The host name is resolved once per instance, so each new AuditTrail makes a DNS call when it
    /// is constructed.
    /// </summary>
    public class AuditTrail
    {
        /// <summary>
        /// Log writes ActionType.ToString(), so renaming a member changes the text stored for
        /// future rows, while renumbering changes nothing stored.
        /// </summary>
        public enum ActionType
        {
            Login,
            Logout,
            AddFile, AddNewVersion, ReplaceVersion, RenameFile, ViewFile, DeleteFile,
            RestoreFileFromRecycle, DeleteFileFromRecycle, DeleteAllFromRecycle,
            AddFolder, RenameFolder, MoveFolder, DeleteFolder, ProtectFolder, UnProtectFolder,
            InitWorkFlow, RejectWorkFlow, ApproveWorkFlow,
            OpenMyDocuments, CloseMyDocuments, OpenSearch, CloseSearch,
            OpenAdmin, CloseAdmin, OpenAuditTrail, CloseAuditTrail, ViewAuditTrail, PrintAuditTrail,
            UpdateCustomerAgeing, UpdateSupplierAgeing,
            /// <summary>
            /// Members without a value count on from the one before: AddUser is 50, so EditUser is
            /// 51 and EditUserMessageRights is 56. AddUserToGroup then jumps to 58.
            /// </summary>
            AddUser = 50, EditUser, DeleteUser,
            RenameUser, AddUserGroup, DeleteUserGroup, EditUserMessageRights,
            AddUserToGroup = 58, RemUserFromGrp = 59,
            // Inventory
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
            InvStockAdjustCons,
            InvAddAliasWarehouse,
            InvRemoveAliasWarehouse,
            InvChangeBarcode,
            InvChangeSupplier,
            InvUpdateWHOnHandQtyCons,
            InvUpdateOnHQtyCons,
            InvSetWHOnHandQtyCons,
            // Transactions
            POCreate = 150,
            POAmend,
            POCancel,
            GRVCreate = 160,
            GRVAmend,
            GRVCancel,
            GRVOverReceiveApproved,
            GRVIbtReceiveChecked,
            GRVZeroCostApproved,
            /// <summary>
            /// CCVCreate, CCVAmend and CCVCancel take 170 to 172, CCVOverReturnApproved is set to
            /// 175, and the IBT members fill 173 and 174 explicitly.
            /// </summary>
            CCVCreate = 170,
            CCVAmend,
            CCVCancel,
            CCVOverReturnApproved = 175,
            IBTCreate = 173,
            IBTCancel = 174,
            GINCreate = 180,
            GINAmend,
            GINCancel,
            DebitNoteCreate = 190,
            DebitNoteAmend,
            DebitNoteCancel,
            SupplierInvoiceCreate,
            SupplierInvoiceDuplicateApproved,
            InvoiceAccountCreate = 200,
            InvoiceAccountAmend,
            InvoiceAccountCancel,
            InvoiceCashCreate = 210,
            InvoiceCashAmend,
            InvoiceCashCancel,
            InvoiceLayBuyCreate = 220,
            InvoiceLayBuyAmend,
            InvoiceLayBuyCancel,
            /// <summary>
            /// InvoiceLayBuyCancel is already 222, so this explicit 223 matches the implicit count.
            /// The members after it run on from 224 up to InvoiceStockShort at 235.
            /// </summary>
            InvoiceSupervisorLogin = 223,
            InvoiceSalesPersonChange, InvoiceDepositPercChange, InvoicePriceChange,
            CreditNoteSalesPChange,
            InvoiceBelowCost,
            InvoiceSerialMissing,
            InvoiceNegativeApproved,
            InvoicePriceOverride,
            InvoiceSizeShort,
            CreditNoteCreate,
            CreditExchangeShortCredit,
            InvoiceStockShort,
            TakeCashPayment = 300,
            TakeCreditCPayment,
            TakeChequePayment,
            TakeVoucherPayment,
            TakeBankTPayment,
            CashChange,
            PaymentAmountDue,
            PaymentError,
            JournalError,
            GRVSerialItem = 400,
            GRVFireArm,
            /// <summary>
            /// The accounting error block runs from 500 to AccCustomerPaymentProcessError at 522
            /// and stays clear of the 600 block.
            /// </summary>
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
            ReleaseAssetAllowed = 600,
            ReleaseAsset,
            CancelFinanceContract = 610,
            CancelCashupCashRecon = 620,
            CancelCashupCreditCRecon,
            CancelCashupBTRecon,
        }

        /// <summary>
        /// Only the member name reaches the database through ObjectType.ToString(). A cast of an
        /// undefined number would be stored as its digits.
        /// </summary>
        public enum ObjectType
        {
            PurchaseOrder = 1,
            GRV = 2,
            CCV = 3,
            GIN = 4,
            DebitNote = 5,
            InvoiceAccount = 6,
            InvoiceCash = 7,
            InvoiceLayBuy = 8,
            CreditNote = 9,
            Quotation = 10,
            Jobcard = 11,
            SalesOrder = 12,
            Payment = 13,
            SalesPerson = 14,
            Journal = 15,
            IBT = 16,
            InvoiceDeposit = 17,
            SupplierInvoice = 18,
            Invoice = 718,
            User = 50,
            UserGroup = 51,
            UserMessage = 52,
            UserRights = 53,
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
            Cashup = 260,
        }

        public enum FunctionType
        {
            User = 1,
            /// <summary>
            /// Takes the value 2 implicitly.
            /// </summary>
            Administration
        }

        private string myHost = System.Net.Dns.GetHostName();

        public void Log(
            DateTime thisMoment,
            string userName,
            FunctionType thisFunction,
            ActionType thisAction,
            string objectID,
            ObjectType objectType,
            string objectName,
            string oldValue,
            string newValue,
            string reason,
            System.Data.SqlClient.SqlConnection externalConn = null
            )
        {
            // A caller-supplied connection must already be open, because only a null connection is
            // opened here.
            System.Data.SqlClient.SqlConnection conn = externalConn;
            bool closeConn = false;
            try
            {
                if (conn == null)
                {
                    conn = new System.Data.SqlClient.SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    // This flag records ownership: only a connection opened inside Log is disposed
                    // in the finally block.
                    closeConn = true;
                }

                // The host's addresses are looked up on every call, and the first entry is used in
                // the order the resolver returns them. An empty list throws before any insert
                // runs.
                string myIP = System.Net.Dns.GetHostEntry(myHost).AddressList[0].ToString();

                // DateAndTime is set by GETDATE() on the database server, so the stored time
                // follows the server's clock.
                using (System.Data.SqlClient.SqlCommand cmd =
                    new System.Data.SqlClient.SqlCommand(
                        @"INSERT INTO AuditTrail
                       (DateAndTime, UserName, FunctionType, ActionType,
                        ObjectID, ObjectType, ObjectName, OldValue, NewValue,
                        HostName, IPAddress, Reason)
                       VALUES (GETDATE(), @UserName, @FunctionType, @ActionType,
                               @ObjectID, @ObjectType, @ObjectName, @OldValue, @NewValue,
                               @HostName, @IPAddress, @Reason)", conn)
                    )
                {
                    // Null string arguments are mapped to DBNull.Value, so they store NULL.
                    cmd.Parameters.AddWithValue("@UserName", (object)userName ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@FunctionType", thisFunction.ToString());
                    // For example, ActionType.InvAddItem is stored as the text "InvAddItem", not
                    // 100.
                    cmd.Parameters.AddWithValue("@ActionType", thisAction.ToString());
                    cmd.Parameters.AddWithValue("@ObjectID", (object)objectID ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ObjectType", objectType.ToString());
                    cmd.Parameters.AddWithValue("@ObjectName", (object)objectName ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@OldValue", (object)oldValue ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@NewValue", (object)newValue ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@HostName", myHost);
                    cmd.Parameters.AddWithValue("@IPAddress", myIP);
                    cmd.Parameters.AddWithValue("@Reason", (object)reason ?? DBNull.Value);

                    cmd.ExecuteNonQuery();
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                // The SqlException is rethrown unchanged, and other exceptions propagate as well;
                // the finally block runs in every case.
                throw;
            }
            finally
            {
                // When the caller supplied the connection, it stays open so the caller can keep
                // using it, for example within its own transaction.
                if (closeConn)
                {
                    if (conn != null)
                        conn.Dispose();
                }
            }
        }
    }
}
