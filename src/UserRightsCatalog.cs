/*
 * Holds a fixed, in-memory table of user rights and a small result type for a rights-setup run.
 * Each right is an immutable UserRightDef that pairs a key string, a category label, a display
 * caption and a UserRightKind. UserRightsCatalog builds all of them once into a single list in
 * display order, with each category's entries written next to each other. The shown code never
 * changes that list after building it, so readers only index or enumerate it.
 * UserRightsSetupResult stands apart from the catalog: it collects messages and two counters for a
 * caller, and only code in the same assembly can set the counters.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Data.Linq;
using System.Web;

namespace EldaRia
{
    /// <summary>How a right is held: a yes/no permission, a numeric limit, or an access level.</summary>
    public enum UserRightKind
    {
        Allow,
        Limit,
        Access
    }

    /// <summary>
    /// Describes one right. All four values come in through the constructor and the properties have
    /// no setters, so an instance cannot change after creation. Equality is not overridden, so two
    /// instances built from the same four values are still different objects, and comparing
    /// definitions means comparing their Column strings rather than the instances.
    /// </summary>
    public sealed class UserRightDef
    {
        /// <summary>
        /// Stores each argument exactly as given, with no checks. A null or empty string, or a
        /// UserRightKind value outside its named members, is kept and handed on to whatever reads
        /// the definition. For example, passing "InvoiceMax", "Invoices", "Maximum discount %" and
        /// UserRightKind.Limit yields a definition whose Kind is Limit rather than Allow, and
        /// nothing else about it differs.
        /// </summary>
        public UserRightDef(string column, string category, string caption, UserRightKind kind)
        {
            Column = column;
            Category = category;
            Caption = caption;
            Kind = kind;
        }

        /// <summary>
        /// Key that identifies the right, written in the catalog as PascalCase identifiers such as
        /// "IsMaster" or "PurchaseOrderMaxValue". Nothing here enforces uniqueness, so a lookup
        /// that takes the first match would silently ignore any later entry with the same key.
        /// </summary>
        public string Column { get; }
        /// <summary>
        /// Plain text label, not a type or enum. Entries count as the same category only when these
        /// strings are equal, with case and spacing included, so "Job cards" and "Job Cards" would
        /// form two separate groups.
        /// </summary>
        public string Category { get; }
        /// <summary>
        /// Human-readable text for someone choosing rights. It plays no part in grouping or
        /// matching, so rewording it changes only what is displayed.
        /// </summary>
        public string Caption { get; }
        /// <summary>
        /// Tells readers whether the right is an on/off allowance or a limit value. In the catalog
        /// only InvoiceMax and PurchaseOrderMaxValue use UserRightKind.Limit, and every other entry
        /// uses UserRightKind.Allow.
        /// </summary>
        public UserRightKind Kind { get; }
    }

    /// <summary>Every user right, grouped by category.</summary>
    public static class UserRightsCatalog
    {
        /// <summary>
        /// Built once, when the class is initialized, and exposed through the read-only interface,
        /// so callers get indexing, Count and enumeration but no Add or Remove through this field.
        /// It holds 101 entries across 15 categories, in the order written here. Because each
        /// category's entries are contiguous, walking the list and starting a new group whenever
        /// Category changes gives exactly 15 groups, with General first (6 entries) and Production
        /// last (1 entry). LINQ GroupBy on Category keeps the same first-seen order. A new right
        /// belongs inside its category's block: placed elsewhere, it would split that category in a
        /// sequential walk, though GroupBy would still merge it.
        /// </summary>
        public static readonly IReadOnlyList<UserRightDef> All = new List<UserRightDef>
        {
            // --- General ----------------------------------------------------
            new UserRightDef("IsMaster",                    "General",      "Master user (all master-only screens)",          UserRightKind.Allow),
            new UserRightDef("IsSupervisor",                "General",      "Supervisor (may authorise overrides)",           UserRightKind.Allow),
            new UserRightDef("UserMaintenance",             "General",      "Maintain users and rights groups",               UserRightKind.Allow),
            new UserRightDef("POSUser",                     "General",      "Use the POS",                                    UserRightKind.Allow),
            new UserRightDef("AskMelvinix",                    "General",      "Use Ask Melvinix (AI answers from company data)",   UserRightKind.Allow),
            new UserRightDef("AskMelvinixTeach",               "General",      "Teach Ask Melvinix (maintain its rules)",           UserRightKind.Allow),

            // --- Maintenance ------------------------------------------------
            new UserRightDef("MaintenancePriceCategory",    "Maintenance",  "Price categories",                               UserRightKind.Allow),
            new UserRightDef("MaintenanceProductType",      "Maintenance",  "Product types",                                  UserRightKind.Allow),
            new UserRightDef("MaintenanceGeographicalLocation","Maintenance","Geographical locations",                        UserRightKind.Allow),
            new UserRightDef("MaintenanceJobStatus",        "Maintenance",  "Job statuses",                                   UserRightKind.Allow),
            new UserRightDef("MaintenanceInventoryGroup",   "Maintenance",  "Inventory groups",                               UserRightKind.Allow),
            new UserRightDef("MaintenanceFaultCode",        "Maintenance",  "Fault codes",                                    UserRightKind.Allow),
            new UserRightDef("MaintenanceWarehouse",        "Maintenance",  "Warehouses",                                     UserRightKind.Allow),
            new UserRightDef("ProductMaintenance",          "Maintenance",  "Product maintenance",                            UserRightKind.Allow),

            // --- Customers --------------------------------------------------
            new UserRightDef("CustomerMaintenance",         "Customers",    "Maintain customers",                             UserRightKind.Allow),
            new UserRightDef("CustomerStatus",              "Customers",    "Change customer status",                         UserRightKind.Allow),
            new UserRightDef("CustomerAccountInfo",         "Customers",    "View customer account info",                     UserRightKind.Allow),
            new UserRightDef("CustomerMaster",              "Customers",    "Customer master reports",                        UserRightKind.Allow),
            new UserRightDef("AllowCustBlock",              "Customers",    "Block / unblock customers",                      UserRightKind.Allow),
            new UserRightDef("CustomerLegal",               "Customers",    "Customer legal details",                         UserRightKind.Allow),

            // --- Inventory --------------------------------------------------
            new UserRightDef("InventoryMaintenance",        "Inventory",    "Maintain inventory items",                       UserRightKind.Allow),
            new UserRightDef("InventoryAmendCostPrice",     "Inventory",    "Change item cost price",                         UserRightKind.Allow),
            new UserRightDef("InventoryChangeSellingPrice", "Inventory",    "Change item selling price",                      UserRightKind.Allow),
            new UserRightDef("InventoryStockAdjustment",    "Inventory",    "Stock adjustments / inventory integrity",        UserRightKind.Allow),
            new UserRightDef("InventoryDelete",             "Inventory",    "Delete / undelete inventory items",              UserRightKind.Allow),
            new UserRightDef("ConsignmentStockAdjust",      "Inventory",    "Consignment stock adjustments",                  UserRightKind.Allow),
            new UserRightDef("ImportCostAdjust",            "Inventory",    "Bulk cost adjustment on import",                 UserRightKind.Allow),
            new UserRightDef("Stocktake",                   "Inventory",    "Stock take menu",                                UserRightKind.Allow),
            new UserRightDef("StocktakeFinalise",           "Inventory",    "Finalise / unfinalise / zero stock takes, manual counts", UserRightKind.Allow),
            new UserRightDef("LabelPrinting",               "Inventory",    "Label printing",                                 UserRightKind.Allow),
            new UserRightDef("WarehouseTransfer",           "Inventory",    "Warehouse transfers",                            UserRightKind.Allow),
            new UserRightDef("InvMerchandiser",             "Inventory",    "Merchandiser",                                   UserRightKind.Allow),
            new UserRightDef("AdvancedInventory",           "Inventory",    "Advanced inventory management",                  UserRightKind.Allow),

            // --- Suppliers --------------------------------------------------
            new UserRightDef("SupplierMaintenance",         "Suppliers",    "Maintain suppliers",                             UserRightKind.Allow),
            new UserRightDef("SupplierStatus",              "Suppliers",    "Change supplier status",                         UserRightKind.Allow),
            new UserRightDef("SupplierAccountInfo",         "Suppliers",    "View supplier account info",                     UserRightKind.Allow),
            new UserRightDef("SupplierMaster",              "Suppliers",    "Supplier master reports",                        UserRightKind.Allow),
            new UserRightDef("SupplierDelete",              "Suppliers",    "Delete suppliers",                               UserRightKind.Allow),
            new UserRightDef("SupplierPayments",            "Suppliers",    "Process supplier payments",                      UserRightKind.Allow),

            // --- Invoices ---------------------------------------------------
            new UserRightDef("InvoiceNew",                  "Invoices",     "New invoice",                                    UserRightKind.Allow),
            new UserRightDef("InvoiceAmend",                "Invoices",     "Amend invoice",                                  UserRightKind.Allow),
            new UserRightDef("InvoiceDiscount",             "Invoices",     "Give discount",                                  UserRightKind.Allow),
            new UserRightDef("InvoiceMax",                  "Invoices",     "Maximum discount %",                             UserRightKind.Limit),
            new UserRightDef("InvoicePriceOverride",        "Invoices",     "Override selling price",                         UserRightKind.Allow),
            new UserRightDef("AllowInvoiceCancel",          "Invoices",     "Cancel invoices",                                UserRightKind.Allow),
            new UserRightDef("ChangeInvoiceDate",           "Invoices",     "Change invoice date",                            UserRightKind.Allow),
            new UserRightDef("PaymentOverride",             "Invoices",     "Payment override",                               UserRightKind.Allow),
            new UserRightDef("AccountOverride",             "Invoices",     "Account override",                               UserRightKind.Allow),
            new UserRightDef("AllowSalesPersonChange",      "Invoices",     "Change sales person",                            UserRightKind.Allow),
            new UserRightDef("QuotePriceOverride",          "Invoices",     "Override quote price",                           UserRightKind.Allow),
            new UserRightDef("QuoteAllowDiscount",          "Invoices",     "Give quote discount",                            UserRightKind.Allow),
            new UserRightDef("AllowLateLoyaltyDiscount",    "Invoices",     "Late loyalty discount",                          UserRightKind.Allow),

            // --- Payments & refunds -----------------------------------------
            new UserRightDef("CreditNote",                  "Payments & refunds", "Credit notes",                             UserRightKind.Allow),
            new UserRightDef("RefundCreditNote",            "Payments & refunds", "Refund a credit note / exchange",          UserRightKind.Allow),
            new UserRightDef("RefundPayment",               "Payments & refunds", "Refund customer payments / statement credit", UserRightKind.Allow),
            new UserRightDef("Payment",                     "Payments & refunds", "Receive payments",                         UserRightKind.Allow),
            new UserRightDef("AllowBankTransferPayments",   "Payments & refunds", "Bank transfer payments",                   UserRightKind.Allow),
            new UserRightDef("PaymentCashUp",               "Payments & refunds", "Cash-up summary reports",                  UserRightKind.Allow),
            new UserRightDef("CashUp",                      "Payments & refunds", "Do a cash-up",                             UserRightKind.Allow),
            new UserRightDef("TillPayOut",                  "Payments & refunds", "Till pay-outs (cash disbursements)",       UserRightKind.Allow),
            new UserRightDef("ReprintReceipt",              "Payments & refunds", "Reprint receipts",                         UserRightKind.Allow),

            // --- Purchasing -------------------------------------------------
            new UserRightDef("PurchaseOrderNew",            "Purchasing",   "New purchase order",                             UserRightKind.Allow),
            new UserRightDef("PurchaseOrderAmend",          "Purchasing",   "Amend purchase order",                           UserRightKind.Allow),
            new UserRightDef("PurchaseOrderMaxValue",       "Purchasing",   "Maximum purchase order value",                   UserRightKind.Limit),
            new UserRightDef("CancelPurchaseOrder",         "Purchasing",   "Cancel purchase orders",                         UserRightKind.Allow),
            new UserRightDef("GRVNew",                      "Purchasing",   "New GRV",                                        UserRightKind.Allow),
            new UserRightDef("GRVAmend",                    "Purchasing",   "Amend GRV",                                      UserRightKind.Allow),
            new UserRightDef("GRVEditCostPrice",            "Purchasing",   "Edit cost price on GRVs",                        UserRightKind.Allow),
            new UserRightDef("CancelGRV",                   "Purchasing",   "Cancel GRVs",                                    UserRightKind.Allow),
            new UserRightDef("CancelCCV",                   "Purchasing",   "Cancel CCVs (consignment)",                      UserRightKind.Allow),
            new UserRightDef("CancelBackOrder",             "Purchasing",   "Cancel back orders",                             UserRightKind.Allow),

            // --- Transfers --------------------------------------------------
            new UserRightDef("IBTIn",                       "Transfers",    "IBT in",                                         UserRightKind.Allow),
            new UserRightDef("IBTOut",                      "Transfers",    "IBT out",                                        UserRightKind.Allow),
            new UserRightDef("CancelIBT",                   "Transfers",    "Cancel IBTs",                                    UserRightKind.Allow),
            new UserRightDef("CancelTransferRequest",       "Transfers",    "Cancel transfer requests",                       UserRightKind.Allow),

            // --- Job cards --------------------------------------------------
            new UserRightDef("JobCard",                     "Job cards",    "Job card menu",                                  UserRightKind.Allow),
            new UserRightDef("JobCardsNewJobCard",          "Job cards",    "New job card",                                   UserRightKind.Allow),
            new UserRightDef("JobCardsAmendJobCard",        "Job cards",    "Amend job card",                                 UserRightKind.Allow),
            new UserRightDef("JobCardsAssignJobToTech",     "Job cards",    "Assign job to technician",                       UserRightKind.Allow),
            new UserRightDef("JobCardsIssuePartsToJob",     "Job cards",    "Issue parts to job",                             UserRightKind.Allow),
            new UserRightDef("JobCardsJobCardMaster",       "Job cards",    "Job card master",                                UserRightKind.Allow),
            new UserRightDef("JobCardsChangeBillingType",   "Job cards",    "Change billing type",                            UserRightKind.Allow),
            new UserRightDef("JobCardsTechnicianOverride",  "Job cards",    "Technician override",                            UserRightKind.Allow),
            new UserRightDef("JobCardsInvoice",             "Job cards",    "Invoice job card",                               UserRightKind.Allow),
            new UserRightDef("JobCardsQuotation",           "Job cards",    "Job card quotation",                             UserRightKind.Allow),
            new UserRightDef("AllowJobcardDispatchToGunSmith","Job cards",  "Dispatch to external gunsmith",                  UserRightKind.Allow),

            // --- Accounting -------------------------------------------------
            new UserRightDef("Accounting",                  "Accounting",   "Accounting menu",                                UserRightKind.Allow),
            new UserRightDef("AllowAccountJournals",        "Accounting",   "Customer / supplier journals",                   UserRightKind.Allow),
            new UserRightDef("AllowAuditReports",           "Accounting",   "Audit reports",                                  UserRightKind.Allow),
            new UserRightDef("RepSalesBySupp",              "Accounting",   "Sales by supplier report",                       UserRightKind.Allow),
            new UserRightDef("YearEnd",                     "Accounting",   "Financial year end (MelvinixAccount)",              UserRightKind.Allow),

            // --- Legal & law ------------------------------------------------
            new UserRightDef("FACAccess",                   "Legal & law",  "Firearm control access",                         UserRightKind.Allow),
            new UserRightDef("FACSuperVisor",               "Legal & law",  "Firearm control supervisor",                     UserRightKind.Allow),
            new UserRightDef("LegalyArmed",                 "Legal & law",  "Legally Armed",                                  UserRightKind.Allow),
            new UserRightDef("Training",                    "Legal & law",  "Training",                                       UserRightKind.Allow),

            // --- System -----------------------------------------------------
            new UserRightDef("SystemConfig",                "System",       "System configuration",                           UserRightKind.Allow),
            new UserRightDef("SystemMaintenance",           "System",       "System maintenance",                             UserRightKind.Allow),
            new UserRightDef("CompanyInformation",          "System",       "Edit company information",                       UserRightKind.Allow),
            new UserRightDef("ChangeDatabaseLocation",      "System",       "Change database location",                       UserRightKind.Allow),

            // --- Administrator ------------------------------------------------
            new UserRightDef("TaskSupervisor",              "Administrator","Task supervisor (manage everyone's tasks)",      UserRightKind.Allow),

            // --- Production ----------------------------------------------
            new UserRightDef("Production",                  "Production",   "Production menu (batches, recipes, plant setup)", UserRightKind.Allow)
        };

    }

    /// <summary>
    /// Summary that a rights-setup run fills in and returns. Callers outside the assembly can read
    /// both counts and can read or append messages, but only code inside the assembly can assign
    /// the counts.
    /// </summary>
    public sealed class UserRightsSetupResult
    {
        /// <summary>
        /// Created empty with each instance and never replaced, since the property has no setter.
        /// Entries appear in the order the run adds them. A run that reports nothing leaves a list
        /// with Count zero rather than a null reference, so readers can enumerate it without a null
        /// check.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// Starts at 0 like any int property and changes only through assignment from within the
        /// same assembly. A run that creates no standard groups therefore reports 0 without having
        /// to set anything.
        /// </summary>
        public int StandardGroupsCreated { get; internal set; }
        /// <summary>
        /// Also starts at 0 and is assignable only within the assembly. It is independent of
        /// StandardGroupsCreated, so a run may convert users while creating no groups, or the
        /// reverse.
        /// </summary>
        public int UsersConverted { get; internal set; }
    }

}
