/*
 * Builds the user, role-group and membership tables and fills them from the old flat Users table
 * inside one locked SQL Server transaction. EnsureReadyAtLogin and Run both go through
 * RunInTransaction, then EnsureSchema, which renames aside tables of an older layout, creates what
 * is missing, adds one column per catalog right and rebuilds the vUserRights and TechQuery views.
 * CreateStandardGroups then inserts the fixed groups. ConvertLegacyUsers copies each old login
 * into UsersNew along with a personal group of its old rights, then re-reads the view to prove
 * they match. Any exception before the commit leaves the database unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
    /// <summary>
    /// One-time installer for the UsersNew family of user tables: creates the tables and standard
    /// groups and builds the logins that already exist in the old Users table into that family.
    /// </summary>
    public static class UserRightsSetup
    {
        /// <summary>A UsersNew column that is copied from the old Users table.</summary>
        private sealed class UserColumn
        {
            /// <summary>
            /// Both optional values stay null when not given: a null NotNullDefault copies a
            /// missing or NULL old value as NULL, and a null SourceCast reads the old column as it
            /// is.
            /// </summary>
            public UserColumn(string name, string notNullDefault = null, string sourceCast = null)
            {
                Name = name;
                NotNullDefault = notNullDefault;
                SourceCast = sourceCast;
            }

            /// <summary>
            /// The same name is used for the UsersNew column and the old Users column;
            /// LegacyUserValue wraps it in brackets.
            /// </summary>
            public string Name { get; }
            /// <summary>
            /// An SQL literal with two uses: it is selected when the old table lacks the column,
            /// and it wraps the column in ISNULL when the old table has it. For example, "0" turns
            /// a NULL Users.Active into 0 in UsersNew.Active.
            /// </summary>
            public string NotNullDefault { get; }

            /// <summary>The type the old column is cast to before it is copied, for a TEXT one.</summary>
            public string SourceCast { get; }
        }

        /// <summary>The UsersNew columns copied from the old Users table under the same name, with a default where the new column is NOT NULL.</summary>
        private static readonly UserColumn[] UserColumns = new[]
        {
            new UserColumn("Password"),
            new UserColumn("Surname"),
            new UserColumn("Initial"),
            new UserColumn("Firstname"),
            new UserColumn("Title"),
            new UserColumn("EMail"),
            new UserColumn("CellNumber"),
            new UserColumn("Active", notNullDefault: "0"),
            new UserColumn("Notes", sourceCast: "nvarchar(max)"),
            new UserColumn("TechniciansCost"),
            new UserColumn("DefaultWarehouse"),
            new UserColumn("SuperPassword"),
            new UserColumn("FACPassword"),
            new UserColumn("Technician", notNullDefault: "0"),
            new UserColumn("Salesman", notNullDefault: "0"),
            new UserColumn("ExternalSalesman", notNullDefault: "0"),
            new UserColumn("POSOnly", notNullDefault: "0"),
            new UserColumn("CommissionPerc"),
            new UserColumn("EnableCommStruct", notNullDefault: "0"),
            new UserColumn("SalesTarget1", notNullDefault: "0"),
            new UserColumn("SalesTarget2", notNullDefault: "0"),
            new UserColumn("SalesTarget3", notNullDefault: "0"),
            new UserColumn("CommissionPerc1", notNullDefault: "0"),
            new UserColumn("CommissionPerc2", notNullDefault: "0"),
            new UserColumn("CommissionPerc3", notNullDefault: "0"),
            new UserColumn("LastCommPaid"),
        };

        /// <summary>
        /// UserID is an identity, yet ConvertLegacyUsers turns IDENTITY_INSERT on so users can keep
        /// their old IDs. Username is unique, which is why converted users are deduplicated by
        /// name. Every NOT NULL bit or float column here has a notNullDefault in UserColumns, so
        /// copying a NULL old value never breaks the constraint.
        /// </summary>
        private const string CreateUsersNewSql = @"
CREATE TABLE dbo.UsersNew (
    UserID int IDENTITY(1,1) NOT NULL CONSTRAINT PK_UsersNew PRIMARY KEY,
    Username nvarchar(50) NOT NULL CONSTRAINT UQ_UsersNew_Username UNIQUE,
    Password nvarchar(50) NULL,
    Surname nvarchar(50) NULL,
    Initial nvarchar(50) NULL,
    Firstname nvarchar(50) NULL,
    Title nvarchar(50) NULL,
    EMail nvarchar(255) NULL,
    CellNumber nchar(15) NULL,
    Active bit NOT NULL CONSTRAINT DF_UsersNew_Active DEFAULT (1),
    Notes nvarchar(max) NULL,
    TechniciansCost float NULL,
    DefaultWarehouse nvarchar(50) NULL,
    SuperPassword nvarchar(50) NULL,
    FACPassword nvarchar(50) NULL,
    Technician bit NOT NULL CONSTRAINT DF_UsersNew_Technician DEFAULT (0),
    Salesman bit NOT NULL CONSTRAINT DF_UsersNew_Salesman DEFAULT (0),
    ExternalSalesman bit NOT NULL CONSTRAINT DF_UsersNew_ExternalSalesman DEFAULT (0),
    POSOnly bit NOT NULL CONSTRAINT DF_UsersNew_POSOnly DEFAULT (0),
    CommissionPerc float NULL,
    EnableCommStruct bit NOT NULL CONSTRAINT DF_UsersNew_EnableCommStruct DEFAULT (0),
    SalesTarget1 float NOT NULL CONSTRAINT DF_UsersNew_SalesTarget1 DEFAULT (0),
    SalesTarget2 float NOT NULL CONSTRAINT DF_UsersNew_SalesTarget2 DEFAULT (0),
    SalesTarget3 float NOT NULL CONSTRAINT DF_UsersNew_SalesTarget3 DEFAULT (0),
    CommissionPerc1 float NOT NULL CONSTRAINT DF_UsersNew_CommissionPerc1 DEFAULT (0),
    CommissionPerc2 float NOT NULL CONSTRAINT DF_UsersNew_CommissionPerc2 DEFAULT (0),
    CommissionPerc3 float NOT NULL CONSTRAINT DF_UsersNew_CommissionPerc3 DEFAULT (0),
    LastCommPaid date NULL
)";

        /// <summary>
        /// Only the name and description are created here; each catalog right becomes a column
        /// afterwards through AddMissingRightColumns in the same EnsureSchema pass. GroupName is
        /// unique, so CreateStandardGroups and FreeGroupName test a name before inserting it.
        /// </summary>
        private const string CreateUserRightsGroupsSql = @"
CREATE TABLE dbo.UserRightsGroups (
    GroupID int IDENTITY(1,1) NOT NULL CONSTRAINT PK_UserRightsGroups PRIMARY KEY,
    GroupName nvarchar(100) NOT NULL CONSTRAINT UQ_UserRightsGroups_GroupName UNIQUE,
    Description nvarchar(255) NULL
)";

        /// <summary>
        /// The composite key stops a user joining the same group twice, and both cascades remove
        /// memberships when their user or group row is deleted. The extra index serves lookups by
        /// group, because the key already leads with UserID.
        /// </summary>
        private const string CreateMembershipSql = @"
CREATE TABLE dbo.UserGroupMembership (
    UserID int NOT NULL CONSTRAINT FK_UGM_User REFERENCES dbo.UsersNew(UserID) ON DELETE CASCADE,
    GroupID int NOT NULL CONSTRAINT FK_UGM_Group REFERENCES dbo.UserRightsGroups(GroupID) ON DELETE CASCADE,
    CONSTRAINT PK_UserGroupMembership PRIMARY KEY (UserID, GroupID)
);
CREATE INDEX IX_UGM_GroupID ON dbo.UserGroupMembership(GroupID);";

        /// <summary>Rights that vUserRights returns as N'True' / N'False' text instead of a bit.</summary>
        private static readonly HashSet<string> TextRights = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "MaintenanceWarehouse",
            "WarehouseTransfer",
        };

        /// <summary>
        /// How a converted user's right is taken from the old Users table: a constant (0 or 1), a text column ("text:"),
        /// or columns joined with | (any of them) or &amp; (all of them).
        /// Anything not listed here takes the column of the same name out of the old user table's data.
        /// </summary>
        private static readonly Dictionary<string, string> FromLegacyUsers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "MaintenanceWarehouse", "text:MaintenanceWarehouse" },
            { "WarehouseTransfer", "text:WarehouseTransfer" },
            { "InventoryDelete", "InventoryMaintenance" },
            { "ConsignmentStockAdjust", "InventoryStockAdjustment" },
            { "ImportCostAdjust", "InventoryAmendCostPrice" },
            { "StocktakeFinalise", "Stocktake" },
            { "SupplierDelete", "IsSupervisor|IsMaster|Accounting" },
            { "SupplierPayments", "Accounting" },
            { "ChangeInvoiceDate", "IsMaster&Accounting&AllowAccountJournals&AllowInvoiceCancel" },
            { "RefundCreditNote", "CreditNote" },
            { "RefundPayment", "IsSupervisor|IsMaster|Accounting" },
            { "CashUp", "PaymentCashUp" },
            { "TillPayOut", "Accounting" },
            { "ReprintReceipt", "1" },
            { "CancelPurchaseOrder", "PurchaseOrderNew|PurchaseOrderAmend" },
            { "GRVEditCostPrice", "GRVNew|GRVAmend" },
            { "CancelGRV", "InventoryMaintenance" },
            { "CancelCCV", "GRVNew|GRVAmend" },
            { "CancelBackOrder", "PurchaseOrderNew|PurchaseOrderAmend" },
            { "CancelIBT", "AllowInvoiceCancel" },
            { "CancelTransferRequest", "IBTIn|IBTOut" },
            { "YearEnd", "Accounting" },
            { "CompanyInformation", "CompanyInformation|SystemConfig" },
        };

        /// <summary>The user columns of vUserRights, in order.</summary>
        private static readonly string[] ViewUserColumns = new[]
        {
            "UserID", "Username", "Password", "Surname", "Initial", "Firstname", "Title", "Active", "Technician",
            "Notes", "TechniciansCost", "DefaultWarehouse", "Salesman", "EMail", "SuperPassword", "FACPassword",
            "POSOnly", "CommissionPerc", "LastCommPaid", "ExternalSalesman", "CellNumber", "EnableCommStruct", "SalesTarget1",
            "SalesTarget2", "SalesTarget3", "CommissionPerc1", "CommissionPerc2", "CommissionPerc3",
        };

        /// <summary>
        /// Appended to a converted user's name to form that user's personal group name. Its 11
        /// characters are reserved when the name is shortened to fit the 100-character GroupName.
        /// </summary>
        private const string MigratedSuffix = " (migrated)";

        /// <summary>The standard groups the setup creates when they are not there yet.</summary>
        public static readonly IReadOnlyList<StandardGroup> StandardGroups = new List<StandardGroup>
        {
            // No list: the group gets every allow right of the catalog.
            new StandardGroup("System Master", invoiceMax: 0, poMaxValue: 0, rights: null),

            new StandardGroup("Master", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "IsMaster", "IsSupervisor", "UserMaintenance", "POSUser",
                "MaintenancePriceCategory", "MaintenanceProductType", "MaintenanceGeographicalLocation",
                "MaintenanceJobStatus", "MaintenanceInventoryGroup", "MaintenanceFaultCode", "MaintenanceWarehouse",
                "ProductMaintenance", "CustomerMaintenance", "CustomerStatus", "CustomerAccountInfo",
                "CustomerMaster", "AllowCustBlock", "CustomerLegal",
                "InventoryMaintenance", "InventoryAmendCostPrice", "InventoryChangeSellingPrice",
                "InventoryStockAdjustment", "InventoryDelete", "ConsignmentStockAdjust", "ImportCostAdjust",
                "Stocktake", "StocktakeFinalise", "LabelPrinting", "WarehouseTransfer", "InvMerchandiser",
                "AdvancedInventory",
                "SupplierMaintenance", "SupplierStatus", "SupplierAccountInfo", "SupplierMaster",
                "SupplierDelete", "SupplierPayments",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride", "AllowInvoiceCancel",
                "PaymentOverride", "AccountOverride", "AllowSalesPersonChange", "QuotePriceOverride",
                "QuoteAllowDiscount", "AllowLateLoyaltyDiscount",
                "CreditNote", "RefundCreditNote", "RefundPayment", "Payment", "PaymentCashUp", "CashUp",
                "TillPayOut", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder", "GRVNew", "GRVAmend",
                "GRVEditCostPrice", "CancelGRV", "CancelCCV", "CancelBackOrder",
                "IBTIn", "IBTOut", "CancelIBT", "CancelTransferRequest",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsAssignJobToTech",
                "JobCardsIssuePartsToJob", "JobCardsJobCardMaster", "JobCardsChangeBillingType",
                "JobCardsTechnicianOverride", "JobCardsInvoice", "JobCardsQuotation",
                "Accounting", "AllowAccountJournals", "AllowAuditReports", "RepSalesBySupp", "YearEnd",
                "FACAccess", "FACSuperVisor", "LegalyArmed", "Training",
                "SystemConfig", "SystemMaintenance", "CompanyInformation", "ChangeDatabaseLocation",
            }),

            new StandardGroup("Accounting", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "IsMaster", "IsSupervisor", "UserMaintenance",
                "MaintenancePriceCategory", "MaintenanceProductType", "MaintenanceGeographicalLocation",
                "MaintenanceJobStatus", "MaintenanceInventoryGroup", "MaintenanceFaultCode", "MaintenanceWarehouse",
                "ProductMaintenance", "CustomerMaintenance", "CustomerStatus", "CustomerAccountInfo",
                "CustomerMaster", "AllowCustBlock", "CustomerLegal",
                "InventoryMaintenance", "InventoryAmendCostPrice", "InventoryChangeSellingPrice",
                "InventoryStockAdjustment", "InventoryDelete", "ConsignmentStockAdjust", "ImportCostAdjust",
                "Stocktake", "StocktakeFinalise", "LabelPrinting", "WarehouseTransfer", "InvMerchandiser",
                "AdvancedInventory",
                "SupplierMaintenance", "SupplierStatus", "SupplierAccountInfo", "SupplierMaster",
                "SupplierDelete", "SupplierPayments",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride", "AllowInvoiceCancel",
                "ChangeInvoiceDate",
                "PaymentOverride", "AccountOverride", "AllowSalesPersonChange", "QuotePriceOverride",
                "QuoteAllowDiscount", "AllowLateLoyaltyDiscount",
                "CreditNote", "RefundCreditNote", "RefundPayment", "Payment", "PaymentCashUp", "CashUp",
                "TillPayOut", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder", "GRVNew", "GRVAmend",
                "GRVEditCostPrice", "CancelGRV", "CancelCCV", "CancelBackOrder",
                "IBTIn", "IBTOut", "CancelIBT", "CancelTransferRequest",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsAssignJobToTech",
                "JobCardsIssuePartsToJob", "JobCardsJobCardMaster", "JobCardsChangeBillingType",
                "JobCardsTechnicianOverride", "JobCardsInvoice", "JobCardsQuotation",
                "Accounting", "AllowAccountJournals", "AllowAuditReports", "RepSalesBySupp", "YearEnd",
                "FACAccess", "FACSuperVisor", "LegalyArmed", "Training",
                "SystemConfig", "SystemMaintenance", "CompanyInformation", "ChangeDatabaseLocation",
            }),

            new StandardGroup("Branch Manager", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "IsSupervisor",
                "MaintenanceJobStatus", "ProductMaintenance", "CustomerMaintenance", "CustomerStatus",
                "InventoryMaintenance", "InventoryChangeSellingPrice", "InventoryStockAdjustment",
                "InventoryDelete", "ConsignmentStockAdjust", "Stocktake", "StocktakeFinalise", "LabelPrinting",
                "AdvancedInventory",
                "SupplierMaintenance", "SupplierStatus",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride",
                "PaymentOverride", "AccountOverride", "AllowSalesPersonChange", "QuotePriceOverride",
                "QuoteAllowDiscount", "Payment", "PaymentCashUp", "CashUp", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder", "GRVNew", "GRVEditCostPrice",
                "CancelGRV", "CancelCCV", "CancelBackOrder", "IBTIn", "IBTOut", "CancelTransferRequest",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsAssignJobToTech",
                "JobCardsIssuePartsToJob", "JobCardsJobCardMaster", "JobCardsChangeBillingType",
                "JobCardsTechnicianOverride", "JobCardsInvoice", "JobCardsQuotation",
                "RepSalesBySupp",
                "FACAccess", "FACSuperVisor", "LegalyArmed",
            }),

            new StandardGroup("Branch Assistant", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "IsSupervisor",
                "MaintenancePriceCategory", "MaintenanceProductType", "MaintenanceJobStatus",
                "MaintenanceInventoryGroup", "MaintenanceWarehouse",
                "CustomerMaintenance", "CustomerStatus",
                "InventoryMaintenance", "InventoryDelete",
                "SupplierMaintenance",
                "AllowSalesPersonChange", "QuotePriceOverride", "QuoteAllowDiscount", "Payment", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder", "CancelGRV", "CancelBackOrder",
                "IBTIn", "IBTOut", "CancelTransferRequest",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsAssignJobToTech",
                "JobCardsIssuePartsToJob", "JobCardsJobCardMaster", "JobCardsChangeBillingType",
                "JobCardsTechnicianOverride", "JobCardsInvoice", "JobCardsQuotation",
                "FACAccess", "FACSuperVisor", "LegalyArmed",
            }),

            new StandardGroup("Sales", invoiceMax: 20, poMaxValue: 0, rights: new[]
            {
                "IsSupervisor",
                "MaintenanceJobStatus", "CustomerMaintenance", "CustomerStatus",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride",
                "PaymentOverride", "AccountOverride", "QuotePriceOverride", "QuoteAllowDiscount",
                "Payment", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder", "CancelBackOrder",
                "FACAccess", "FACSuperVisor", "LegalyArmed",
            }),

            new StandardGroup("Trainee", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "CustomerMaintenance", "InvoiceNew",
                "PaymentOverride", "AccountOverride", "ReprintReceipt",
            }),

            new StandardGroup("Legal", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "IsSupervisor", "UserMaintenance",
                "MaintenancePriceCategory", "MaintenanceProductType", "MaintenanceJobStatus",
                "MaintenanceInventoryGroup", "MaintenanceWarehouse",
                "CustomerMaintenance", "CustomerStatus", "CustomerAccountInfo", "CustomerMaster", "CustomerLegal",
                "InventoryMaintenance", "InventoryDelete",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride",
                "PaymentOverride", "AccountOverride", "AllowSalesPersonChange", "QuotePriceOverride",
                "QuoteAllowDiscount", "Payment", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder",
                "GRVNew", "GRVAmend", "GRVEditCostPrice", "CancelGRV", "CancelCCV", "CancelBackOrder",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsAssignJobToTech",
                "JobCardsIssuePartsToJob", "JobCardsJobCardMaster", "JobCardsChangeBillingType",
                "JobCardsTechnicianOverride", "JobCardsInvoice", "JobCardsQuotation",
                "FACAccess", "FACSuperVisor", "LegalyArmed",
                "Training", "SystemMaintenance", "CompanyInformation",
            }),

            new StandardGroup("Gunsmith Manager", invoiceMax: 20, poMaxValue: 0, rights: new[]
            {
                "IsSupervisor", "UserMaintenance",
                "MaintenancePriceCategory", "MaintenanceJobStatus", "MaintenanceInventoryGroup",
                "CustomerMaintenance", "CustomerStatus",
                "InventoryMaintenance", "InventoryChangeSellingPrice", "InventoryStockAdjustment",
                "InventoryDelete", "ConsignmentStockAdjust",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride", "AllowInvoiceCancel",
                "PaymentOverride", "AccountOverride", "AllowSalesPersonChange", "QuotePriceOverride",
                "QuoteAllowDiscount", "Payment", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder", "CancelGRV", "CancelBackOrder",
                "CancelIBT",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsAssignJobToTech",
                "JobCardsIssuePartsToJob", "JobCardsJobCardMaster", "JobCardsChangeBillingType",
                "JobCardsTechnicianOverride", "JobCardsInvoice", "JobCardsQuotation",
            }),

            new StandardGroup("Legal Assistant", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "IsSupervisor",
                "MaintenancePriceCategory", "MaintenanceProductType", "MaintenanceJobStatus",
                "CustomerMaintenance", "CustomerStatus", "CustomerAccountInfo", "CustomerLegal",
                "InventoryMaintenance", "InventoryChangeSellingPrice", "InventoryDelete",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride",
                "PaymentOverride", "AllowSalesPersonChange", "QuoteAllowDiscount", "Payment", "ReprintReceipt",
                "CancelGRV",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsIssuePartsToJob",
                "JobCardsJobCardMaster", "JobCardsChangeBillingType", "JobCardsTechnicianOverride",
                "JobCardsInvoice", "JobCardsQuotation",
                "FACAccess", "FACSuperVisor", "LegalyArmed",
            }),

            new StandardGroup("Stock Controller Supervisor", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "IsSupervisor", "UserMaintenance",
                "MaintenancePriceCategory", "MaintenanceProductType", "MaintenanceGeographicalLocation",
                "MaintenanceJobStatus", "MaintenanceInventoryGroup", "MaintenanceFaultCode", "MaintenanceWarehouse",
                "CustomerMaintenance", "CustomerStatus", "CustomerMaster",
                "InventoryMaintenance", "InventoryAmendCostPrice", "InventoryChangeSellingPrice",
                "InventoryStockAdjustment", "InventoryDelete", "ConsignmentStockAdjust", "ImportCostAdjust",
                "Stocktake", "StocktakeFinalise", "LabelPrinting", "WarehouseTransfer", "InvMerchandiser",
                "AdvancedInventory",
                "SupplierMaintenance", "SupplierStatus", "SupplierAccountInfo",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride", "AllowInvoiceCancel",
                "PaymentOverride", "AccountOverride", "AllowSalesPersonChange", "QuotePriceOverride",
                "QuoteAllowDiscount", "Payment", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder", "GRVNew", "GRVAmend",
                "GRVEditCostPrice", "CancelGRV", "CancelCCV", "CancelBackOrder",
                "IBTIn", "IBTOut", "CancelIBT", "CancelTransferRequest",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsAssignJobToTech",
                "JobCardsIssuePartsToJob", "JobCardsJobCardMaster", "JobCardsChangeBillingType",
                "JobCardsTechnicianOverride", "JobCardsInvoice", "JobCardsQuotation",
                "FACAccess", "FACSuperVisor", "LegalyArmed",
                "SystemMaintenance", "CompanyInformation",
            }),

            new StandardGroup("Stock Controller Assistant", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "IsSupervisor", "UserMaintenance",
                "MaintenancePriceCategory", "MaintenanceProductType", "MaintenanceGeographicalLocation",
                "MaintenanceJobStatus", "MaintenanceInventoryGroup", "MaintenanceFaultCode", "MaintenanceWarehouse",
                "ProductMaintenance", "CustomerMaintenance", "CustomerStatus", "CustomerMaster",
                "InventoryMaintenance", "InventoryAmendCostPrice", "InventoryChangeSellingPrice",
                "InventoryStockAdjustment", "InventoryDelete", "ConsignmentStockAdjust", "ImportCostAdjust",
                "Stocktake", "StocktakeFinalise", "LabelPrinting", "WarehouseTransfer", "InvMerchandiser",
                "AdvancedInventory",
                "SupplierMaintenance", "SupplierStatus", "SupplierAccountInfo",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride", "AllowInvoiceCancel",
                "PaymentOverride", "AccountOverride", "QuotePriceOverride", "QuoteAllowDiscount",
                "Payment", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder", "GRVNew", "GRVEditCostPrice",
                "CancelGRV", "CancelCCV", "CancelBackOrder",
                "IBTIn", "IBTOut", "CancelIBT", "CancelTransferRequest",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsAssignJobToTech",
                "JobCardsIssuePartsToJob", "JobCardsJobCardMaster", "JobCardsChangeBillingType",
                "JobCardsTechnicianOverride", "JobCardsInvoice", "JobCardsQuotation",
                "FACAccess", "FACSuperVisor", "LegalyArmed",
                "SystemMaintenance", "CompanyInformation",
            }),

            new StandardGroup("Owner", invoiceMax: 0, poMaxValue: 0, rights: new[]
            {
                "IsMaster", "IsSupervisor", "UserMaintenance",
                "MaintenancePriceCategory", "MaintenanceProductType", "MaintenanceGeographicalLocation",
                "MaintenanceJobStatus", "MaintenanceInventoryGroup", "MaintenanceFaultCode", "MaintenanceWarehouse",
                "ProductMaintenance", "CustomerMaintenance", "CustomerStatus", "CustomerAccountInfo",
                "CustomerMaster", "AllowCustBlock", "CustomerLegal",
                "InventoryMaintenance", "InventoryAmendCostPrice", "InventoryChangeSellingPrice",
                "InventoryStockAdjustment", "InventoryDelete", "ConsignmentStockAdjust", "ImportCostAdjust",
                "Stocktake", "StocktakeFinalise", "LabelPrinting", "WarehouseTransfer", "InvMerchandiser",
                "AdvancedInventory",
                "SupplierMaintenance", "SupplierStatus", "SupplierAccountInfo", "SupplierMaster",
                "SupplierDelete", "SupplierPayments",
                "InvoiceNew", "InvoiceAmend", "InvoiceDiscount", "InvoicePriceOverride", "AllowInvoiceCancel",
                "PaymentOverride", "AccountOverride", "AllowSalesPersonChange", "QuotePriceOverride",
                "QuoteAllowDiscount", "AllowLateLoyaltyDiscount",
                "CreditNote", "RefundCreditNote", "RefundPayment", "Payment", "PaymentCashUp", "CashUp",
                "TillPayOut", "ReprintReceipt",
                "PurchaseOrderNew", "PurchaseOrderAmend", "CancelPurchaseOrder",
                "GRVNew", "GRVAmend", "GRVEditCostPrice", "CancelGRV", "CancelCCV", "CancelBackOrder",
                "IBTIn", "IBTOut", "CancelIBT", "CancelTransferRequest",
                "JobCard", "JobCardsNewJobCard", "JobCardsAmendJobCard", "JobCardsAssignJobToTech",
                "JobCardsIssuePartsToJob", "JobCardsJobCardMaster", "JobCardsChangeBillingType",
                "JobCardsTechnicianOverride", "JobCardsInvoice", "JobCardsQuotation",
                "Accounting", "AllowAccountJournals", "AllowAuditReports", "RepSalesBySupp", "YearEnd",
                "FACAccess", "FACSuperVisor", "LegalyArmed", "Training",
                "SystemConfig", "SystemMaintenance", "CompanyInformation", "ChangeDatabaseLocation",
            }),
        };

        /// <summary>
        /// Describes one fixed group without changing state. CreateStandardGroups writes 1 into the
        /// allow-right columns named in Rights and copies InvoiceMax and PurchaseOrderMaxValue into
        /// the columns of those names. GetStandardGroupStatus only counts the rights.
        /// </summary>
        public sealed class StandardGroup
        {
            public StandardGroup(string name, int invoiceMax, int poMaxValue, string[] rights)
            {
                Name = name;
                InvoiceMax = invoiceMax;
                PurchaseOrderMaxValue = poMaxValue;
                // The array is kept as given, so null keeps its meaning of every allow right.
                Rights = rights;
            }

            public string Name { get; }
            /// <summary>
            /// Written unchanged into the InvoiceMax column. Every standard group uses 0 except
            /// Sales and Gunsmith Manager, which use 20.
            /// </summary>
            public int InvoiceMax { get; }
            public int PurchaseOrderMaxValue { get; }

            /// <summary>null: every right the catalog allows.</summary>
            public string[] Rights { get; }
        }

        /// <summary>The login path: build the tables, and convert every user when only the old table holds users.</summary>
        public static UserRightsSetupResult EnsureReadyAtLogin()
        {
            // This runs on every login, so the schema work always happens and is committed even
            // when the method returns null.
            return RunInTransaction(delegate(SqlConnection conn, SqlTransaction tx)
            {
                EnsureSchema(conn, tx);

                // Any row in UsersNew means a conversion already ran or users were added directly;
                // either way the automatic conversion is not repeated.
                if (Count(conn, tx, "SELECT COUNT(*) FROM dbo.UsersNew") > 0)
                {
                    return null;  // Already done: stay quiet on every login.
                }

                // TableExists is checked first because counting rows of a missing table would
                // raise an error and roll back the schema work done above.
                if (!TableExists(conn, tx, "Users") ||
                    Count(conn, tx, "SELECT COUNT(*) FROM dbo.Users") == 0)
                {
                    return null;  // No old users to convert.
                }

                // A result object is made only when there is work, so the caller can read null as
                // nothing to report.
                UserRightsSetupResult result = new UserRightsSetupResult();
                CreateStandardGroups(conn, tx, result);
                ConvertLegacyUsers(conn, tx, result);
                return result;
            });
        }

        /// <summary>The manual run: creates the standard groups and/or converts the old users, as asked.</summary>
        public static UserRightsSetupResult Run(bool createStandardGroups, bool convertUsers)
        {
            return RunInTransaction(delegate(SqlConnection conn, SqlTransaction tx)
            {
                UserRightsSetupResult result = new UserRightsSetupResult();

                // The schema comes first whatever the flags are, because both steps and the final
                // check need the current tables and view.
                EnsureSchema(conn, tx);

                // Groups that already exist by name are left as they are, so a repeat run adds
                // only the missing ones.
                if (createStandardGroups)
                {
                    CreateStandardGroups(conn, tx, result);
                }

                // Users already in UsersNew by name are skipped, so a repeat run converts only new
                // logins.
                if (convertUsers)
                {
                    ConvertLegacyUsers(conn, tx, result);
                }

                // The check reads the view, so it counts the right from any group, standard or
                // migrated, and ignores inactive users. It runs even when both flags are false.
                if (Count(conn, tx, "SELECT COUNT(*) FROM dbo.vUserRights WHERE Active = 1 AND UserMaintenance = 1") == 0)
                {
                    result.Messages.Add("Warning: no active user has the \"Maintain users and rights groups\" right. " +
                        "Add an administrator to the System Master group.");
                }

                return result;
            });
        }

        /// <summary>For the screen: which of the standard groups are there already, and how many rights each gets.</summary>
        public static DataTable GetStandardGroupStatus()
        {
            // The columns are defined up front so the screen gets the same shape whether or not
            // the groups table exists.
            DataTable table = new DataTable();
            table.Columns.Add("Group", typeof(string));
            table.Columns.Add("Rights", typeof(int));
            table.Columns.Add("Status", typeof(string));

            HashSet<string> existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // The connection has no transaction and takes no setup lock, so this reads whatever is
            // committed at that moment.
            using (SqlConnection conn = Open())
            {
                // A groups table of the older layout may lack GroupName, and the SELECT would fail
                // on it. Such a table counts as having no groups, because EnsureSchema will rename
                // it aside before creating groups.
                if (TableExists(conn, null, "UserRightsGroups") && ColumnSet(conn, null, "UserRightsGroups").Contains("GroupName"))
                {
                    foreach (DataRow row in Query(conn, null, "SELECT GroupName FROM dbo.UserRightsGroups").Rows)
                    {
                        existing.Add(Convert.ToString(row[0]));
                    }
                }
            }

            // System Master has no list, so its count is the number of allow rights in the
            // catalog, the same set CreateStandardGroups switches on for it.
            int allRightCount = UserRightsCatalog.All.Count(d => d.Kind == UserRightKind.Allow);

            foreach (StandardGroup group in StandardGroups)
            {
                // Names are matched case-insensitively against the existing group names.
                table.Rows.Add(
                    group.Name,
                    group.Rights == null ? allRightCount : group.Rights.Length,
                    existing.Contains(group.Name) ? "Already there" : "Will be created");
            }

            return table;
        }

        /// <summary>For the screen: the old user table's logins, and whether each is already in UsersNew.</summary>
        public static DataTable GetLegacyUserStatus()
        {
            using (SqlConnection conn = Open())
            {
                if (!TableExists(conn, null, "Users"))
                {
                    // An empty table with the same four columns as the query below, so a bound
                    // grid needs no special case.
                    return new DataTable { Columns = { { "Username", typeof(string) }, { "Name", typeof(string) }, { "Active", typeof(bool) }, { "Status", typeof(string) } } };
                }

                // Usernames are compared only with a UsersNew of the current layout. An older one
                // will be renamed aside by EnsureSchema, and then every user shows as pending.
                string status = TableExists(conn, null, "UsersNew") && ColumnSet(conn, null, "UsersNew").Contains("Technician")
                    ? "CASE WHEN EXISTS (SELECT 1 FROM dbo.UsersNew n WHERE n.Username = u.Username) THEN N'Already converted' ELSE N'Will be converted' END"
                    : "N'Will be converted'";

                // Blank and NULL usernames are filtered exactly as ConvertLegacyUsers filters
                // them. Name joins first name and surname and trims the result, which gives an
                // empty string when both are NULL.
                return Query(conn, null, @"
SELECT u.Username,
       LTRIM(RTRIM(ISNULL(u.Firstname, N'') + N' ' + ISNULL(u.Surname, N''))) AS Name,
       CAST(ISNULL(u.Active, 0) AS bit) AS Active,
       " + status + @" AS Status
FROM dbo.Users u
WHERE u.Username IS NOT NULL AND LTRIM(RTRIM(u.Username)) <> N''
ORDER BY u.Username");
            }
        }

        /// <summary>Creates what is missing; tables of an older, incompatible layout are renamed aside first.</summary>
        private static void EnsureSchema(SqlConnection conn, SqlTransaction tx)
        {
            // A UsersNew without Technician, or a groups table without GroupName or with GM columns, has the older layout.
            bool retired = false;
            if (TableExists(conn, tx, "UsersNew") && !ColumnSet(conn, tx, "UsersNew").Contains("Technician"))
            {
                // Renaming instead of dropping keeps the old rows; the freed name is then created
                // fresh further down.
                RetireTable(conn, tx, "UsersNew");
                retired = true;
            }

            if (TableExists(conn, tx, "UserRightsGroups"))
            {
                HashSet<string> columns = ColumnSet(conn, tx, "UserRightsGroups");
                // A GMUserMaintenance column marks the older layout even when GroupName is
                // present.
                if (!columns.Contains("GroupName") || columns.Contains("GMUserMaintenance"))
                {
                    RetireTable(conn, tx, "UserRightsGroups");
                    retired = true;
                }
            }

            if (!TableExists(conn, tx, "UsersNew"))
            {
                Execute(conn, tx, CreateUsersNewSql);
            }

            if (!TableExists(conn, tx, "UserRightsGroups"))
            {
                Execute(conn, tx, CreateUserRightsGroupsSql);
            }

            // A membership table whose foreign keys follow a renamed table is set aside too.
            if (retired && TableExists(conn, tx, "UserGroupMembership"))
            {
                RetireTable(conn, tx, "UserGroupMembership");
            }

            // Created last among the tables because its foreign keys need both UsersNew and
            // UserRightsGroups to exist.
            if (!TableExists(conn, tx, "UserGroupMembership"))
            {
                Execute(conn, tx, CreateMembershipSql);
            }

            // This has to run before EnsureView, because the view selects every catalog column
            // from the groups table.
            AddMissingRightColumns(conn, tx);
            EnsureView(conn, tx);
            // Runs after UsersNew exists, since the view it may create reads UsersNew.Technician.
            EnsureTechQuery(conn, tx);
        }

        private static void AddMissingRightColumns(SqlConnection conn, SqlTransaction tx)
        {
            // The snapshot is taken before the ALTER, and the second query below relies on it to
            // find exactly the columns this call adds.
            HashSet<string> have = ColumnSet(conn, tx, "UserRightsGroups");
            // Each missing column is NOT NULL with a 0 default, so existing group rows get 0 for
            // it. Limit rights become int and all others bit. For a right named Payment the item
            // reads [Payment] bit NOT NULL CONSTRAINT [DF_URG_Payment] DEFAULT (0).
            List<string> missing = UserRightsCatalog.All
                .Where(d => !have.Contains(d.Column))
                .Select(d => string.Format("[{0}] {1} NOT NULL CONSTRAINT [DF_URG_{0}] DEFAULT (0)",
                    d.Column, d.Kind == UserRightKind.Limit ? "int" : "bit"))
                .ToList();

            if (missing.Count == 0)
            {
                return;
            }

            // All missing columns go into one ALTER statement, so they are added together or the
            // statement fails as a whole.
            Execute(conn, tx, "ALTER TABLE dbo.UserRightsGroups ADD " + string.Join(", ", missing));

            // The System Master group holds every allow right, the new ones included.
            List<string> allows = UserRightsCatalog.All
                .Where(d => !have.Contains(d.Column) && d.Kind == UserRightKind.Allow)
                .Select(d => "[" + d.Column + "] = 1")
                .ToList();

            // When System Master does not exist yet, the UPDATE touches no row;
            // CreateStandardGroups later gives it every allow right anyway.
            if (allows.Count > 0)
            {
                Execute(conn, tx, "UPDATE dbo.UserRightsGroups SET " + string.Join(", ", allows) + " WHERE GroupName = N'System Master'");
            }
        }

        /// <summary>
        /// The full column list that an up-to-date view must expose: the user columns, then
        /// MaintenanceLoanUnits, then every catalog right.
        /// </summary>
        private static IEnumerable<string> ViewColumns()
        {
            return ViewUserColumns.Concat(new[] { "MaintenanceLoanUnits" }).Concat(UserRightsCatalog.All.Select(d => d.Column));
        }

        private static void EnsureView(SqlConnection conn, SqlTransaction tx)
        {
            // The flag chooses between ALTER, which keeps permissions already granted on the view,
            // and CREATE.
            bool exists = Count(conn, tx, "SELECT COUNT(*) FROM sys.views WHERE object_id = OBJECT_ID(N'dbo.vUserRights')") > 0;

            // An existing view is kept only when it already has every column.
            if (exists)
            {
                HashSet<string> columns = ColumnSet(conn, tx, "vUserRights");
                // Only the presence of each column is checked, not its position or how it is
                // computed.
                if (ViewColumns().All(columns.Contains))
                {
                    return;
                }
            }

            Execute(conn, tx, (exists ? "ALTER" : "CREATE") + " VIEW dbo.vUserRights\nAS\n" + BuildViewSelect());
        }

        /// <summary>The user columns first, then every right from the catalog under its own name, combined over the user's groups.</summary>
        internal static string BuildViewSelect()
        {
            // The outer list holds the user columns and the finished rights, and the inner list
            // holds one aggregate per right.
            List<string> outer = new List<string>();
            outer.AddRange(ViewUserColumns.Select(c => "    u.[" + c + "]"));
            // Emitted as the constant text N'False' for every user.
            outer.Add("    CAST(N'False' AS nvarchar(50)) AS [MaintenanceLoanUnits]");

            // The inner query gives one row per user who belongs to at least one group. A user
            // with no membership gets NULL from the LEFT JOIN, and ISNULL turns each right into 0.
            List<string> inner = new List<string> { "        m.UserID" };

            foreach (UserRightDef right in UserRightsCatalog.All)
            {
                if (right.Kind == UserRightKind.Limit)
                {
                    // For a limit right the highest value over the user's groups wins; groups with
                    // InvoiceMax 0 and 20 give 20.
                    outer.Add(string.Format("    ISNULL(r.[{0}], 0) AS [{0}]", right.Column));
                    inner.Add(string.Format("        MAX(g.[{0}]) AS [{0}]", right.Column));
                }
                else if (TextRights.Contains(right.Column))
                {
                    outer.Add(string.Format("    CASE WHEN ISNULL(r.[{0}], 0) = 1 THEN N'True' ELSE N'False' END AS [{0}]", right.Column));
                    // MAX cannot aggregate bit in SQL Server, so each bit is cast to int first,
                    // and a right that is on in any group gives 1. Text rights then turn 1 into
                    // N'True' and anything else into N'False'.
                    inner.Add(string.Format("        MAX(CAST(g.[{0}] AS int)) AS [{0}]", right.Column));
                }
                else
                {
                    // Cast back to bit so that ordinary rights keep the bit type of the group
                    // columns.
                    outer.Add(string.Format("    CAST(ISNULL(r.[{0}], 0) AS bit) AS [{0}]", right.Column));
                    inner.Add(string.Format("        MAX(CAST(g.[{0}] AS int)) AS [{0}]", right.Column));
                }
            }

            // A user in groups A (Payment 1) and B (Payment 0) gets MAX = 1, so the view shows
            // Payment as true: rights are the union of the user's groups.
            return "SELECT\n"
                + string.Join(",\n", outer) + "\n"
                + "FROM dbo.UsersNew u\n"
                + "LEFT JOIN (\n    SELECT\n" + string.Join(",\n", inner) + "\n"
                + "    FROM dbo.UserGroupMembership m\n"
                + "    JOIN dbo.UserRightsGroups g ON g.GroupID = m.GroupID\n"
                + "    GROUP BY m.UserID\n) r ON r.UserID = u.UserID";
        }

        private static void EnsureTechQuery(SqlConnection conn, SqlTransaction tx)
        {
            // OBJECT_DEFINITION returns NULL when no module named dbo.TechQuery exists or its text
            // cannot be read, as for a table of that name.
            object existing = Scalar(conn, tx, "SELECT OBJECT_DEFINITION(OBJECT_ID(N'dbo.TechQuery'))");
            const string select = "SELECT Username FROM dbo.UsersNew WHERE Technician = 1";

            if (existing == null || existing == DBNull.Value)
            {
                // No readable definition: create the view only when no object of that name exists.
                if (Count(conn, tx, "SELECT COUNT(*) FROM sys.objects WHERE name = N'TechQuery' AND schema_id = SCHEMA_ID(N'dbo')") == 0)
                {
                    Execute(conn, tx, "CREATE VIEW dbo.TechQuery\nAS\n" + select);
                }
            }
            else if (Convert.ToString(existing).IndexOf("UsersNew", StringComparison.OrdinalIgnoreCase) < 0)
            {
                Execute(conn, tx, "ALTER VIEW dbo.TechQuery\nAS\n" + select);
            }
        }

        /// <summary>Renames a table aside, together with its keys and constraints.</summary>
        private static void RetireTable(SqlConnection conn, SqlTransaction tx, string table)
        {
            // The new name is chosen before the rename: UsersNew_Old, or UsersNew_Old2 if that is
            // taken.
            string retired = FreeObjectName(conn, tx, table + "_Old");

            // The constraint names are read while OBJECT_ID still resolves dbo.<table>. The types
            // PK, UQ, D, F and C cover primary key, unique, default, foreign key and check
            // constraints.
            DataTable constraints = Query(conn, tx, @"
SELECT name FROM sys.objects
WHERE parent_object_id = OBJECT_ID(@Table) AND type IN ('PK','UQ','D','F','C')",
                P("@Table", "dbo." + table));

            // sp_rename takes the new name without a schema prefix, so the table stays in dbo.
            Execute(conn, tx, "EXEC sp_rename @Old, @New", P("@Old", "dbo." + table), P("@New", retired));

            // Constraint names are objects of their own and must not repeat within the schema.
            // Without this loop, the CREATE TABLE that follows would clash on names such as
            // PK_UsersNew.
            foreach (DataRow row in constraints.Rows)
            {
                string name = Convert.ToString(row[0]);
                // The old name is bracketed with any ] doubled, so names containing brackets or
                // spaces still resolve. Each constraint gets its own free _Old name.
                Execute(conn, tx, "EXEC sp_rename @Old, @New, 'OBJECT'",
                    P("@Old", "dbo.[" + name.Replace("]", "]]") + "]"),
                    P("@New", FreeObjectName(conn, tx, name + "_Old")));
            }
        }

        private static string FreeObjectName(SqlConnection conn, SqlTransaction tx, string name)
        {
            string candidate = name;
            int suffix = 2;

            // Searches sys.objects across every schema and object type. Suffixes start at 2,
            // giving X_Old, X_Old2, X_Old3 in turn.
            while (Count(conn, tx, "SELECT COUNT(*) FROM sys.objects WHERE name = @Name", P("@Name", candidate)) > 0)
            {
                candidate = name + suffix;
                suffix++;
            }

            return candidate;
        }

        private static void CreateStandardGroups(SqlConnection conn, SqlTransaction tx, UserRightsSetupResult result)
        {
            // A group's list can switch on only allow rights; limit values come from InvoiceMax
            // and PurchaseOrderMaxValue instead.
            List<UserRightDef> allows = UserRightsCatalog.All.Where(d => d.Kind == UserRightKind.Allow).ToList();

            foreach (StandardGroup group in StandardGroups)
            {
                // A group that already exists by name is never changed, even if its rights differ
                // from the list.
                if (Count(conn, tx, "SELECT COUNT(*) FROM dbo.UserRightsGroups WHERE GroupName = @Name", P("@Name", group.Name)) > 0)
                {
                    continue;
                }

                // A null list stands for every allow right in the catalog.
                HashSet<string> rightsOn = group.Rights == null
                    ? new HashSet<string>(allows.Select(d => d.Column), StringComparer.OrdinalIgnoreCase)
                    : new HashSet<string>(group.Rights, StringComparer.OrdinalIgnoreCase);

                // A typo in the list above must never switch a right on by mistake.
                foreach (string unknown in rightsOn.Where(r => !allows.Exists(d => d.Column.Equals(r, StringComparison.OrdinalIgnoreCase))))
                {
                    // The check is case-insensitive and also rejects limit rights, because allows
                    // holds only allow rights. Throwing rolls back everything the transaction has
                    // done so far, schema changes included.
                    throw new InvalidOperationException("Standard group " + group.Name + " lists an unknown right: " + unknown);
                }

                // InvoiceMax and PurchaseOrderMaxValue are not in CreateUserRightsGroupsSql, so
                // this insert needs both columns to be in the table already.
                List<string> columns = new List<string> { "GroupName", "Description", "[InvoiceMax]", "[PurchaseOrderMaxValue]" };
                List<string> values = new List<string> { "@Name", "@Description", "@InvoiceMax", "@POMax" };

                // Only the rights that are switched on are named, and every other right column
                // falls back to its 0 default. Trainee, for example, names 5 right columns.
                foreach (UserRightDef right in allows.Where(d => rightsOn.Contains(d.Column)))
                {
                    columns.Add("[" + right.Column + "]");
                    values.Add("1");
                }

                // Column names come from the catalog and are bracketed; the values that vary are
                // passed as parameters.
                Execute(conn, tx,
                    "INSERT INTO dbo.UserRightsGroups (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")",
                    P("@Name", group.Name), P("@Description", "Standard Melvinix group"),
                    P("@InvoiceMax", group.InvoiceMax), P("@POMax", group.PurchaseOrderMaxValue));

                result.StandardGroupsCreated++;
                result.Messages.Add("Created group " + group.Name + ".");
            }
        }

        private static void ConvertLegacyUsers(SqlConnection conn, SqlTransaction tx, UserRightsSetupResult result)
        {
            if (!TableExists(conn, tx, "Users"))
            {
                result.Messages.Add("There is no old Users table: no users to convert.");
                return;
            }

            // The old table's column set decides, column by column, whether a real value or a
            // fallback is selected.
            HashSet<string> legacy = ColumnSet(conn, tx, "Users");

            // Both strings are built once and reused for every user. Their orders line up:
            // Username first, then UserColumns in order.
            string userColumns = "Username, " + string.Join(", ", UserColumns.Select(c => "[" + c.Name + "]"));
            string userSelect = "u.Username, " + string.Join(", ", UserColumns.Select(c => LegacyUserValue(c, legacy)));

            List<UserRightDef> rights = UserRightsCatalog.All.ToList();
            // Each expression is aliased to its catalog column, so the same string serves the
            // group INSERT and the later comparison in CheckConvertedRights.
            string rightExpressions = string.Join(", ", rights.Select(d => LegacyRightExpression(d, legacy) + " AS [" + d.Column + "]"));
            string rightColumns = string.Join(", ", rights.Select(d => "[" + d.Column + "]"));

            // Leaves out users already in UsersNew by name and users with a blank or NULL name.
            // Ordering by Username decides which of two same-named users is kept.
            DataTable pending = Query(conn, tx, @"
SELECT u.UserID, u.Username
FROM dbo.Users u
WHERE u.Username IS NOT NULL AND LTRIM(RTRIM(u.Username)) <> N''
  AND NOT EXISTS (SELECT 1 FROM dbo.UsersNew n WHERE n.Username = u.Username)
ORDER BY u.Username");

            if (pending.Rows.Count == 0)
            {
                result.Messages.Add("Every user in the old Users table is already converted.");
                return;
            }

            // The set is case-insensitive, so Anna and ANNA count as the same user.
            HashSet<string> copied = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (DataRow row in pending.Rows)
            {
                int oldId = Convert.ToInt32(row["UserID"]);
                string username = Convert.ToString(row["Username"]);

                // Usernames are unique in UsersNew: a second old user with the same name is skipped.
                if (!copied.Add(username))
                {
                    // Only a message is added, so a skipped user does not stop the run.
                    result.Messages.Add("Skipped a second user called " + username + " (UserID " + oldId + ").");
                    continue;
                }

                int newId;

                // The ID is free when no UsersNew row holds it yet, which includes rows inserted
                // earlier in this same loop.
                if (Count(conn, tx, "SELECT COUNT(*) FROM dbo.UsersNew WHERE UserID = @ID", P("@ID", oldId)) == 0)
                {
                    // The user keeps the old UserID when it is free.
                    Execute(conn, tx,
                        "SET IDENTITY_INSERT dbo.UsersNew ON;\n" +
                        "INSERT INTO dbo.UsersNew (UserID, " + userColumns + ")\n" +
                        "SELECT u.UserID, " + userSelect + " FROM dbo.Users u WHERE u.UserID = @ID;\n" +
                        "SET IDENTITY_INSERT dbo.UsersNew OFF;",
                        P("@ID", oldId));
                    // IDENTITY_INSERT is switched on and off within the one batch, around the
                    // single insert.
                    newId = oldId;
                }
                else
                {
                    // Otherwise the identity assigns the next ID, and SCOPE_IDENTITY in the same
                    // batch returns it.
                    newId = Convert.ToInt32(Scalar(conn, tx,
                        "INSERT INTO dbo.UsersNew (" + userColumns + ")\nSELECT " + userSelect + " FROM dbo.Users u WHERE u.UserID = @ID;\n" +
                        "SELECT CAST(SCOPE_IDENTITY() AS int);",
                        P("@ID", oldId)));

                    result.Messages.Add(username + ": UserID " + oldId + " is taken in UsersNew, so the user got UserID " + newId +
                        ". Check their warehouses and messages.");
                }

                // The old rights go into a group of the user's own.
                string groupName = FreeGroupName(conn, tx, Left(username, 100 - MigratedSuffix.Length - 3) + MigratedSuffix);

                // For the name above, 100 minus 11 for the suffix minus 3 spare leaves 86
                // characters of username. The 3 spare characters cover FreeGroupName's " 2" up to
                // " 99". The INSERT…SELECT evaluates every right expression against the old row.
                int groupId = Convert.ToInt32(Scalar(conn, tx,
                    "INSERT INTO dbo.UserRightsGroups (GroupName, Description, " + rightColumns + ")\n" +
                    "SELECT @Name, @Description, " + rightExpressions + " FROM dbo.Users u WHERE u.UserID = @ID;\n" +
                    "SELECT CAST(SCOPE_IDENTITY() AS int);",
                    P("@Name", groupName), P("@Description", Left("Rights of " + username + " before the move to groups", 255)), P("@ID", oldId)));

                // This is the user's only membership, so the view's MAX over groups returns
                // exactly this group's values.
                Execute(conn, tx, "INSERT INTO dbo.UserGroupMembership (UserID, GroupID) VALUES (@UserID, @GroupID)",
                    P("@UserID", newId), P("@GroupID", groupId));

                // The rights the view now gives must match the old ones.
                CheckConvertedRights(conn, tx, username, oldId, newId, rightExpressions, rightColumns);
                // Counted only after the check passes; a failed check throws before this line.
                result.UsersConverted++;
            }

            // The count covers only users converted in this call.
            result.Messages.Add("Converted " + result.UsersConverted + " user(s); each has a \"<username> (migrated)\" group with their old rights.");
        }

        private static void CheckConvertedRights(SqlConnection conn, SqlTransaction tx, string username, int oldId, int newId,
            string rightExpressions, string rightColumns)
        {
            // The expressions are evaluated again against the old row rather than read from the
            // group row, so the comparison covers the whole path through the membership and the
            // view.
            DataTable from = Query(conn, tx, "SELECT " + rightExpressions + " FROM dbo.Users u WHERE u.UserID = @ID", P("@ID", oldId));
            DataTable to = Query(conn, tx, "SELECT " + rightColumns + " FROM dbo.vUserRights WHERE UserID = @ID", P("@ID", newId));

            // Anything other than exactly one row on each side stops the conversion.
            if (from.Rows.Count != 1 || to.Rows.Count != 1)
            {
                // The exception leaves the delegate before tx.Commit, and disposing the
                // uncommitted transaction rolls it back, which is what makes the message hold.
                throw new InvalidOperationException("Converting " + username + " failed: the user could not be read back. Nothing was changed.");
            }

            foreach (UserRightDef right in UserRightsCatalog.All)
            {
                // AsInt puts both sides on one scale. A true bit from the old expression and
                // N'True' from the view both give 1, and an int limit compares as its own value.
                if (AsInt(from.Rows[0][right.Column]) != AsInt(to.Rows[0][right.Column]))
                {
                    throw new InvalidOperationException("Converting " + username + " failed: the right " + right.Column +
                        " came out different. Nothing was changed.");
                }
            }
        }

        /// <summary>The SELECT expression for one users column out of the old table; a column it lacks gets the default or NULL.</summary>
        private static string LegacyUserValue(UserColumn column, HashSet<string> legacy)
        {
            // For a missing Active column this selects the literal 0. Because the value is written
            // explicitly, it takes the place of the table's DEFAULT (1).
            if (!legacy.Contains(column.Name))
            {
                return column.NotNullDefault ?? "NULL";
            }

            // Only Notes has a cast, to nvarchar(max), so that an old TEXT column can be copied.
            string source = column.SourceCast == null
                ? "u.[" + column.Name + "]"
                : "CAST(u.[" + column.Name + "] AS " + column.SourceCast + ")";

            // Technician becomes ISNULL(u.[Technician], 0); Surname stays u.[Surname].
            return column.NotNullDefault == null ? source : "ISNULL(" + source + ", " + column.NotNullDefault + ")";
        }

        /// <summary>The SQL expression for one right out of the old Users table: a column the old table never had counts as 0.</summary>
        private static string LegacyRightExpression(UserRightDef right, HashSet<string> legacy)
        {
            if (right.Kind == UserRightKind.Limit)
            {
                // A limit right is copied as an int, and is 0 when it is NULL or the column is
                // absent.
                return legacy.Contains(right.Column) ? "ISNULL(CAST(u.[" + right.Column + "] AS int), 0)" : "0";
            }

            string rule;
            // A rule in FromLegacyUsers wins over an old column of the same name;
            // MaintenanceWarehouse, for example, always takes the text path.
            if (!FromLegacyUsers.TryGetValue(right.Column, out rule))
            {
                // Without a rule the right reads its own old column. Payment, for example, becomes
                // (ISNULL(CAST(u.[Payment] AS int), 0)) in the last branch.
                rule = legacy.Contains(right.Column) ? right.Column : "0";
            }

            string bits;
            // ReprintReceipt's rule is 1, so every converted user gets that right.
            if (rule == "0" || rule == "1")
            {
                bits = rule;
            }
            else if (rule.StartsWith("text:", StringComparison.Ordinal))
            {
                // A text column counts as on for True, 1 or -1 after trimming; anything else, NULL
                // included, is 0.
                string source = rule.Substring(5);
                bits = legacy.Contains(source)
                    ? "CASE WHEN LTRIM(RTRIM(ISNULL(CAST(u.[" + source + "] AS nvarchar(50)), N''))) IN (N'True', N'1', N'-1') THEN 1 ELSE 0 END"
                    : "0";
            }
            else
            {
                // A rule is split on one joiner only: & if it contains one, otherwise |. Both are
                // T-SQL bitwise operators on 0/1 ints, so ChangeInvoiceDate is 1 only when all
                // four old columns are 1. A missing column becomes 0, which turns any & rule off.
                char joiner = rule.Contains('&') ? '&' : '|';
                bits = "(" + string.Join(" " + joiner + " ", rule.Split(joiner).Select(col => LegacyBit(col, legacy))) + ")";
            }

            // The cast to bit means the group row and the comparison both receive 0 or 1.
            return "CAST(" + bits + " AS bit)";
        }

        private static string LegacyBit(string column, HashSet<string> legacy)
        {
            // CAST to int with ISNULL makes a NULL flag count as 0 in the bitwise expression, and
            // an absent column is the literal 0.
            return legacy.Contains(column) ? "ISNULL(CAST(u.[" + column + "] AS int), 0)" : "0";
        }

        private static string FreeGroupName(SqlConnection conn, SqlTransaction tx, string name)
        {
            string candidate = name;
            int suffix = 2;

            // The suffix follows a space: X, then X 2, then X 3. Matching follows the GroupName
            // column's collation.
            while (Count(conn, tx, "SELECT COUNT(*) FROM dbo.UserRightsGroups WHERE GroupName = @Name", P("@Name", candidate)) > 0)
            {
                candidate = name + " " + suffix;
                suffix++;
            }

            return candidate;
        }

        private static T RunInTransaction<T>(Func<SqlConnection, SqlTransaction, T> work)
        {
            // The connection and transaction are disposed on every path; an exception in work
            // skips Commit, so disposal rolls the transaction back.
            using (SqlConnection conn = Open())
            using (SqlTransaction tx = conn.BeginTransaction())
            {
                // With LockOwner Transaction, the lock is held until commit or rollback, so two
                // workstations never run the setup at the same time.
                using (SqlCommand lockCommand = new SqlCommand("sp_getapplock", conn, tx))
                {
                    lockCommand.CommandType = CommandType.StoredProcedure;
                    // The 90 seconds exceed the 60000 ms lock wait, so the procedure returns its
                    // own timeout result before the command times out.
                    lockCommand.CommandTimeout = 90;
                    lockCommand.Parameters.AddWithValue("@Resource", "Melvinix.UserRightsSetup");
                    lockCommand.Parameters.AddWithValue("@LockMode", "Exclusive");
                    lockCommand.Parameters.AddWithValue("@LockOwner", "Transaction");
                    lockCommand.Parameters.AddWithValue("@LockTimeout", 60000);
                    SqlParameter result = lockCommand.Parameters.Add("@Result", SqlDbType.Int);
                    result.Direction = ParameterDirection.ReturnValue;
                    lockCommand.ExecuteNonQuery();

                    // A negative return means the lock was not granted, for example -1 after
                    // waiting the full minute.
                    if ((int)result.Value < 0)
                    {
                        throw new InvalidOperationException("The user rights setup is busy on another workstation. Try again in a minute.");
                    }
                }

                // Every call inside work must pass conn and tx, because ADO.NET rejects a command
                // on this connection that is not enlisted in its open transaction.
                T value = work(conn, tx);
                tx.Commit();
                return value;
            }
        }

        private static SqlConnection Open()
        {
            // The caller owns the open connection and must dispose it.
            SqlConnection conn = new SqlConnection(DbConfig.MainConnectionString);
            conn.Open();
            return conn;
        }

        private static SqlCommand Command(SqlConnection conn, SqlTransaction tx, string sql, SqlParameter[] parameters)
        {
            // The 120-second timeout applies to every statement, schema changes included.
            SqlCommand command = new SqlCommand(sql, conn, tx) { CommandTimeout = 120 };
            // Calls with no parameters pass an empty params array, so AddRange adds nothing.
            command.Parameters.AddRange(parameters);
            return command;
        }

        private static void Execute(SqlConnection conn, SqlTransaction tx, string sql, params SqlParameter[] parameters)
        {
            using (SqlCommand command = Command(conn, tx, sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }

        private static object Scalar(SqlConnection conn, SqlTransaction tx, string sql, params SqlParameter[] parameters)
        {
            using (SqlCommand command = Command(conn, tx, sql, parameters))
            {
                return command.ExecuteScalar();
            }
        }

        private static int Count(SqlConnection conn, SqlTransaction tx, string sql, params SqlParameter[] parameters)
        {
            // Every caller passes a COUNT(*) query, which always returns one row, so the value
            // converts straight to int.
            return Convert.ToInt32(Scalar(conn, tx, sql, parameters));
        }

        private static DataTable Query(SqlConnection conn, SqlTransaction tx, string sql, params SqlParameter[] parameters)
        {
            using (SqlCommand command = Command(conn, tx, sql, parameters))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                DataTable table = new DataTable();
                // Fill opens nothing of its own here, because the connection is already open and
                // enlisted.
                adapter.Fill(table);
                return table;
            }
        }

        private static bool TableExists(SqlConnection conn, SqlTransaction tx, string table)
        {
            // Only user tables in dbo match; a view of the same name does not count.
            return Count(conn, tx, "SELECT COUNT(*) FROM sys.tables WHERE name = @Name AND schema_id = SCHEMA_ID(N'dbo')", P("@Name", table)) > 0;
        }

        private static HashSet<string> ColumnSet(SqlConnection conn, SqlTransaction tx, string table)
        {
            // This works for views too, which is how EnsureView lists the columns of vUserRights.
            // An unknown name makes OBJECT_ID NULL and returns an empty set.
            DataTable columns = Query(conn, tx, "SELECT name FROM sys.columns WHERE object_id = OBJECT_ID(@Name)", P("@Name", "dbo." + table));
            HashSet<string> set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (DataRow row in columns.Rows)
            {
                // The set is case-insensitive, so callers can test column names in any casing.
                set.Add(Convert.ToString(row[0]));
            }

            return set;
        }

        private static SqlParameter P(string name, object value)
        {
            // null becomes DBNull because a SqlParameter whose Value is null is not sent to the
            // server at all.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        private static string Left(string s, int length)
        {
            // Cuts to at most length characters; shorter strings are returned unchanged.
            return s.Length <= length ? s : s.Substring(0, length);
        }

        private static int AsInt(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                // NULL counts as off, matching the ISNULL(…, 0) used throughout the SQL
                // expressions.
                return 0;
            }

            if (value is bool)
            {
                // Bit columns arrive as bool.
                return (bool)value ? 1 : 0;
            }

            string text = value as string;
            if (text != null)
            {
                // The view's text rights return N'True' or N'False', which this maps to 1 or 0.
                return text.Trim().Equals("True", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            }

            // The remaining values are ints from limit rights or from the integer casts in the
            // expressions.
            return Convert.ToInt32(value);
        }
    }
}
