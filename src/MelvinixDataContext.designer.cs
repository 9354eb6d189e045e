#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="NewDataSQL")]
	public partial class MelvinixDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		partial void OnCreated();
		
    public MelvinixDataContext() :
 base(global::EldaRia.ConnectionSettings.Default.NewDataSQLConnectionString, mappingSource)
    {
        OnCreated();
    }
    
    public MelvinixDataContext(string connection) : 
 base(connection, mappingSource)
    {
        OnCreated();
    }
    
    public MelvinixDataContext(System.Data.IDbConnection connection) : 
 base(connection, mappingSource)
    {
        OnCreated();
    }
    
    public MelvinixDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
 base(connection, mappingSource)
    {
        OnCreated();
    }
    
    public MelvinixDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
 base(connection, mappingSource)
    {
        OnCreated();
    }
    public System.Data.Linq.Table<AccConfig> AccConfigs
    {
            get
            {
                return this.GetTable<AccConfig>();
            }
        }
        
        public System.Data.Linq.Table<AccountsPayable> AccountsPayables
        {
            get
            {
                return this.GetTable<AccountsPayable>();
            }
        }
        
        public System.Data.Linq.Table<ACCStoredData> ACCStoredDatas
        {
            get
            {
                return this.GetTable<ACCStoredData>();
            }
        }
        
        public System.Data.Linq.Table<AuditTrailTA> AuditTrailTAs
        {
            get
            {
                return this.GetTable<AuditTrailTA>();
            }
        }
        
        public System.Data.Linq.Table<BranchConnection> BranchConnections
        {
            get
            {
                return this.GetTable<BranchConnection>();
            }
        }
        
        public System.Data.Linq.Table<CashDisb> CashDisbs
        {
            get
            {
                return this.GetTable<CashDisb>();
            }
        }
        
        public System.Data.Linq.Table<CashDisbPay> CashDisbPays
        {
            get
            {
                return this.GetTable<CashDisbPay>();
            }
        }
        
        public System.Data.Linq.Table<CashUpReport> CashUpReports
        {
            get
            {
                return this.GetTable<CashUpReport>();
            }
        }
        
        public System.Data.Linq.Table<CCVSerial> CCVSerials
        {
            get
            {
                return this.GetTable<CCVSerial>();
            }
        }
        
        public System.Data.Linq.Table<CodeLinksTCal> CodeLinksTCals
        {
            get
            {
                return this.GetTable<CodeLinksTCal>();
            }
        }
        
        public System.Data.Linq.Table<CodeLinksWEB> CodeLinksWEBs
        {
            get
            {
                return this.GetTable<CodeLinksWEB>();
            }
        }
        
        public System.Data.Linq.Table<Code> Codes
        {
            get
            {
                return this.GetTable<Code>();
            }
        }
        
        public System.Data.Linq.Table<ConsignmentTable> ConsignmentTables
        {
            get
            {
                return this.GetTable<ConsignmentTable>();
            }
        }
        
        public System.Data.Linq.Table<CreditExchangeHeader> CreditExchangeHeaders
        {
            get
            {
                return this.GetTable<CreditExchangeHeader>();
            }
        }
        
        public System.Data.Linq.Table<CreditNoteSerial> CreditNoteSerials
        {
            get
            {
                return this.GetTable<CreditNoteSerial>();
            }
        }
        
        public System.Data.Linq.Table<CustomerCommDoc> CustomerCommDocs
        {
            get
            {
                return this.GetTable<CustomerCommDoc>();
            }
        }
        
        public System.Data.Linq.Table<CustomerCommunication> CustomerCommunications
        {
            get
            {
                return this.GetTable<CustomerCommunication>();
            }
        }
        
        public System.Data.Linq.Table<CustomerEmailAddress> CustomerEmailAddresses
        {
            get
            {
                return this.GetTable<CustomerEmailAddress>();
            }
        }
        
        public System.Data.Linq.Table<DefaultMessage> DefaultMessages
        {
            get
            {
                return this.GetTable<DefaultMessage>();
            }
        }
        
        public System.Data.Linq.Table<DefaultMSPSection> DefaultMSPSections
        {
            get
            {
                return this.GetTable<DefaultMSPSection>();
            }
        }
        
        public System.Data.Linq.Table<DefaultPrinter> DefaultPrinters
        {
            get
            {
                return this.GetTable<DefaultPrinter>();
            }
        }
        
        public System.Data.Linq.Table<Division> Divisions
        {
            get
            {
                return this.GetTable<Division>();
            }
        }
        
        public System.Data.Linq.Table<FALocation> FALocations
        {
            get
            {
                return this.GetTable<FALocation>();
            }
        }
        
        public System.Data.Linq.Table<FANote> FANotes
        {
            get
            {
                return this.GetTable<FANote>();
            }
        }
        
        public System.Data.Linq.Table<FAVerifyHistory> FAVerifyHistories
        {
            get
            {
                return this.GetTable<FAVerifyHistory>();
            }
        }
        
        public System.Data.Linq.Table<FAVerifyPeriod> FAVerifyPeriods
        {
            get
            {
                return this.GetTable<FAVerifyPeriod>();
            }
        }
        
        public System.Data.Linq.Table<FileDocTypeCategory> FileDocTypeCategories
        {
            get
            {
                return this.GetTable<FileDocTypeCategory>();
            }
        }
        
        public System.Data.Linq.Table<FileDocTypeIndex> FileDocTypeIndexes
        {
            get
            {
                return this.GetTable<FileDocTypeIndex>();
            }
        }
        
        public System.Data.Linq.Table<FileDocType> FileDocTypes
        {
            get
            {
                return this.GetTable<FileDocType>();
            }
        }
        
        public System.Data.Linq.Table<FileIndexDescription> FileIndexDescriptions
        {
            get
            {
                return this.GetTable<FileIndexDescription>();
            }
        }
        
        public System.Data.Linq.Table<FileMetaData> FileMetaDatas
        {
            get
            {
                return this.GetTable<FileMetaData>();
            }
        }
        
        public System.Data.Linq.Table<FirearmDispatch> FirearmDispatches
        {
            get
            {
                return this.GetTable<FirearmDispatch>();
            }
        }
        
        public System.Data.Linq.Table<FirearmRETApplicant> FirearmRETApplicants
        {
            get
            {
                return this.GetTable<FirearmRETApplicant>();
            }
        }
        
        public System.Data.Linq.Table<FIREARMSALLBackUp> FIREARMSALLBackUps
        {
            get
            {
                return this.GetTable<FIREARMSALLBackUp>();
            }
        }
        
        public System.Data.Linq.Table<ImportCost> ImportCosts
        {
            get
            {
                return this.GetTable<ImportCost>();
            }
        }
        
        public System.Data.Linq.Table<InventoryAltNumber> InventoryAltNumbers
        {
            get
            {
                return this.GetTable<InventoryAltNumber>();
            }
        }
        
        public System.Data.Linq.Table<InventoryAssembly> InventoryAssemblies
        {
            get
            {
                return this.GetTable<InventoryAssembly>();
            }
        }
        
        public System.Data.Linq.Table<InventoryImpCostHistory> InventoryImpCostHistories
        {
            get
            {
                return this.GetTable<InventoryImpCostHistory>();
            }
        }
        
        public System.Data.Linq.Table<InventorySerialNumber> InventorySerialNumbers
        {
            get
            {
                return this.GetTable<InventorySerialNumber>();
            }
        }
        
        public System.Data.Linq.Table<InventorySerialTransfer> InventorySerialTransfers
        {
            get
            {
                return this.GetTable<InventorySerialTransfer>();
            }
        }
        
        public System.Data.Linq.Table<InventoryTransaction> InventoryTransactions
        {
            get
            {
                return this.GetTable<InventoryTransaction>();
            }
        }
        
        public System.Data.Linq.Table<InventoryWarehouse> InventoryWarehouses
        {
            get
            {
                return this.GetTable<InventoryWarehouse>();
            }
        }
        
        public System.Data.Linq.Table<InvoiceSerial> InvoiceSerials
        {
            get
            {
                return this.GetTable<InvoiceSerial>();
            }
        }
        
        public System.Data.Linq.Table<LAApplicationType> LAApplicationTypes
        {
            get
            {
                return this.GetTable<LAApplicationType>();
            }
        }
        
        public System.Data.Linq.Table<LAFAType> LAFATypes
        {
            get
            {
                return this.GetTable<LAFAType>();
            }
        }
        
        public System.Data.Linq.Table<LAMotivationTypeOption> LAMotivationTypeOptions
        {
            get
            {
                return this.GetTable<LAMotivationTypeOption>();
            }
        }
        
        public System.Data.Linq.Table<LAMotivationType> LAMotivationTypes
        {
            get
            {
                return this.GetTable<LAMotivationType>();
            }
        }
        
        public System.Data.Linq.Table<LASupportiveDoc> LASupportiveDocs
        {
            get
            {
                return this.GetTable<LASupportiveDoc>();
            }
        }
        
        public System.Data.Linq.Table<LegallyArmedLine> LegallyArmedLines
        {
            get
            {
                return this.GetTable<LegallyArmedLine>();
            }
        }
        
        public System.Data.Linq.Table<LegallyArmedSuppDocument> LegallyArmedSuppDocuments
        {
            get
            {
                return this.GetTable<LegallyArmedSuppDocument>();
            }
        }
        
        public System.Data.Linq.Table<LegalyArmed> LegalyArmeds
        {
            get
            {
                return this.GetTable<LegalyArmed>();
            }
        }
        
        public System.Data.Linq.Table<MessageClass> MessageClasses
        {
            get
            {
                return this.GetTable<MessageClass>();
            }
        }
        
        public System.Data.Linq.Table<MessageClassBridge> MessageClassBridges
        {
            get
            {
                return this.GetTable<MessageClassBridge>();
            }
        }
        
        public System.Data.Linq.Table<MSPBrandGroup> MSPBrandGroups
        {
            get
            {
                return this.GetTable<MSPBrandGroup>();
            }
        }
        
        public System.Data.Linq.Table<MSPReport> MSPReports
        {
            get
            {
                return this.GetTable<MSPReport>();
            }
        }
        
        public System.Data.Linq.Table<MSPSectionBrand> MSPSectionBrands
        {
            get
            {
                return this.GetTable<MSPSectionBrand>();
            }
        }
        
        public System.Data.Linq.Table<MSPSectionGroup> MSPSectionGroups
        {
            get
            {
                return this.GetTable<MSPSectionGroup>();
            }
        }
        
        public System.Data.Linq.Table<MSPSection> MSPSections
        {
            get
            {
                return this.GetTable<MSPSection>();
            }
        }
        
        public System.Data.Linq.Table<NumberPoolTA> NumberPoolTAs
        {
            get
            {
                return this.GetTable<NumberPoolTA>();
            }
        }
        
        public System.Data.Linq.Table<OrderLineBO> OrderLineBOs
        {
            get
            {
                return this.GetTable<OrderLineBO>();
            }
        }
        
        public System.Data.Linq.Table<POPORef> POPORefs
        {
            get
            {
                return this.GetTable<POPORef>();
            }
        }
        
        public System.Data.Linq.Table<ProcessingLock> ProcessingLocks
        {
            get
            {
                return this.GetTable<ProcessingLock>();
            }
        }
        
        public System.Data.Linq.Table<Product> Products
        {
            get
            {
                return this.GetTable<Product>();
            }
        }
        
        public System.Data.Linq.Table<QuoteHeader> QuoteHeaders
        {
            get
            {
                return this.GetTable<QuoteHeader>();
            }
        }
        
        public System.Data.Linq.Table<rptSAP350A> rptSAP350As
        {
            get
            {
                return this.GetTable<rptSAP350A>();
            }
        }
        
        public System.Data.Linq.Table<SerialTransaction> SerialTransactions
        {
            get
            {
                return this.GetTable<SerialTransaction>();
            }
        }
        
        public System.Data.Linq.Table<ServiceDocket> ServiceDockets
        {
            get
            {
                return this.GetTable<ServiceDocket>();
            }
        }
        
        public System.Data.Linq.Table<StockListTA> StockListTAs
        {
            get
            {
                return this.GetTable<StockListTA>();
            }
        }
        
        public System.Data.Linq.Table<StockListFull> StockListFulls
        {
            get
            {
                return this.GetTable<StockListFull>();
            }
        }
        
        public System.Data.Linq.Table<StockListInfo> StockListInfos
        {
            get
            {
                return this.GetTable<StockListInfo>();
            }
        }
        
        public System.Data.Linq.Table<StockTake> StockTakes
        {
            get
            {
                return this.GetTable<StockTake>();
            }
        }
        
        public System.Data.Linq.Table<StockTakeFinal> StockTakeFinals
        {
            get
            {
                return this.GetTable<StockTakeFinal>();
            }
        }
        
        public System.Data.Linq.Table<StocktakePeriod> StocktakePeriods
        {
            get
            {
                return this.GetTable<StocktakePeriod>();
            }
        }
        
        public System.Data.Linq.Table<StockTakeT> StockTakeTs
        {
            get
            {
                return this.GetTable<StockTakeT>();
            }
        }
        
        public System.Data.Linq.Table<StockTakeTransfer> StockTakeTransfers
        {
            get
            {
                return this.GetTable<StockTakeTransfer>();
            }
        }
        
        public System.Data.Linq.Table<Supplier> Suppliers
        {
            get
            {
                return this.GetTable<Supplier>();
            }
        }
        
        public System.Data.Linq.Table<SupplierCommunication> SupplierCommunications
        {
            get
            {
                return this.GetTable<SupplierCommunication>();
            }
        }
        
        public System.Data.Linq.Table<TermsCond> TermsConds
        {
            get
            {
                return this.GetTable<TermsCond>();
            }
        }
        
        public System.Data.Linq.Table<Till> Tills
        {
            get
            {
                return this.GetTable<Till>();
            }
        }
        
        public System.Data.Linq.Table<Title> Titles
        {
            get
            {
                return this.GetTable<Title>();
            }
        }
        
        public System.Data.Linq.Table<ToDoNote> ToDoNotes
        {
            get
            {
                return this.GetTable<ToDoNote>();
            }
        }
        
        public System.Data.Linq.Table<ToDoTable> ToDoTables
        {
            get
            {
                return this.GetTable<ToDoTable>();
            }
        }
        
        public System.Data.Linq.Table<Training> Trainings
        {
            get
            {
                return this.GetTable<Training>();
            }
        }
        
        public System.Data.Linq.Table<Training_Book> Training_Books
        {
            get
            {
                return this.GetTable<Training_Book>();
            }
        }
        
        public System.Data.Linq.Table<Training_Booking> Training_Bookings
        {
            get
            {
                return this.GetTable<Training_Booking>();
            }
        }
        
        public System.Data.Linq.Table<Training_Course> Training_Courses
        {
            get
            {
                return this.GetTable<Training_Course>();
            }
        }
        
        public System.Data.Linq.Table<Training_Type> Training_Types
        {
            get
            {
                return this.GetTable<Training_Type>();
            }
        }
        
        public System.Data.Linq.Table<UserCommission> UserCommissions
        {
            get
            {
                return this.GetTable<UserCommission>();
            }
        }
        
        public System.Data.Linq.Table<UserEmail> UserEmails
        {
            get
            {
                return this.GetTable<UserEmail>();
            }
        }
        
        public System.Data.Linq.Table<UserGroupAccess> UserGroupAccesses
        {
            get
            {
                return this.GetTable<UserGroupAccess>();
            }
        }
        
        public System.Data.Linq.Table<UserGroup> UserGroups
        {
            get
            {
                return this.GetTable<UserGroup>();
            }
        }
        
        public System.Data.Linq.Table<UserMessage> UserMessages
        {
            get
            {
                return this.GetTable<UserMessage>();
            }
        }
        
        public System.Data.Linq.Table<UserSignature> UserSignatures
        {
            get
            {
                return this.GetTable<UserSignature>();
            }
        }
        
        public System.Data.Linq.Table<UsersInGroup> UsersInGroups
        {
            get
            {
                return this.GetTable<UsersInGroup>();
            }
        }
        
        public System.Data.Linq.Table<UserWarehouse> UserWarehouses
        {
            get
            {
                return this.GetTable<UserWarehouse>();
            }
        }
        
        public System.Data.Linq.Table<WareHouse> WareHouses
        {
            get
            {
                return this.GetTable<WareHouse>();
            }
        }
        
        public System.Data.Linq.Table<InventoryLookup> InventoryLookups
        {
            get
            {
                return this.GetTable<InventoryLookup>();
            }
        }
        
        public System.Data.Linq.Table<CustomerLookup> CustomerLookups
        {
            get
            {
                return this.GetTable<CustomerLookup>();
            }
        }
        
        public System.Data.Linq.Table<CustomerList> CustomerLists
        {
            get
            {
                return this.GetTable<CustomerList>();
            }
        }
        
        public System.Data.Linq.Table<InventoryCodesWH> InventoryCodesWHs
        {
            get
            {
                return this.GetTable<InventoryCodesWH>();
            }
        }
        
        public System.Data.Linq.Table<InvoicelinePartNotInInventory> InvoicelinePartNotInInventories
        {
            get
            {
                return this.GetTable<InvoicelinePartNotInInventory>();
            }
        }
        
        public System.Data.Linq.Table<SupplierJournalStatementFinal> SupplierJournalStatementFinals
        {
            get
            {
                return this.GetTable<SupplierJournalStatementFinal>();
            }
        }
        
        public System.Data.Linq.Table<InventoryGroupsNotInCode> InventoryGroupsNotInCodes
        {
            get
            {
                return this.GetTable<InventoryGroupsNotInCode>();
            }
        }
        
        public System.Data.Linq.Table<InventoryTypesNotInCode> InventoryTypesNotInCodes
        {
            get
            {
                return this.GetTable<InventoryTypesNotInCode>();
            }
        }
        
        public System.Data.Linq.Table<OutstandingOrder> OutstandingOrders
        {
            get
            {
                return this.GetTable<OutstandingOrder>();
            }
        }
        
        public System.Data.Linq.Table<tNumberPool> tNumberPools
        {
            get
            {
                return this.GetTable<tNumberPool>();
            }
        }
        
        public System.Data.Linq.Table<InventoryBrandsNotInCode> InventoryBrandsNotInCodes
        {
            get
            {
                return this.GetTable<InventoryBrandsNotInCode>();
            }
        }
        
        public System.Data.Linq.Table<SMSParameters> SMSParameters
        {
            get
            {
                return this.GetTable<SMSParameters>();
            }
        }
        
        public System.Data.Linq.Table<InventoryDetails> InventoryDetails
        {
            get
            {
                return this.GetTable<InventoryDetails>();
            }
        }
        
        public System.Data.Linq.Table<CodeLookup> CodeLookups
        {
            get
            {
                return this.GetTable<CodeLookup>();
            }
        }
        
        public System.Data.Linq.Table<InventoryParameter> InventoryParameters
        {
            get
            {
                return this.GetTable<InventoryParameter>();
            }
        }
        
        public System.Data.Linq.Table<AmmoRegister> AmmoRegisters
        {
            get
            {
                return this.GetTable<AmmoRegister>();
            }
        }
        
        public System.Data.Linq.Table<FAAmmoConfig> FAAmmoConfigs
        {
            get
            {
                return this.GetTable<FAAmmoConfig>();
            }
        }
        
        public System.Data.Linq.Table<TemporaryCustTransaction> TemporaryCustTransactions
        {
            get
            {
                return this.GetTable<TemporaryCustTransaction>();
            }
        }
        
        public System.Data.Linq.Table<PMPCons1> PMPCons1s
        {
            get
            {
                return this.GetTable<PMPCons1>();
            }
        }
        
        public System.Data.Linq.Table<TemporaryCustomer> TemporaryCustomers
        {
            get
            {
                return this.GetTable<TemporaryCustomer>();
            }
        }
        
        public System.Data.Linq.Table<RecurringInvoice> RecurringInvoices
        {
            get
            {
                return this.GetTable<RecurringInvoice>();
            }
        }
        
        public System.Data.Linq.Table<RecurringInvoiceLine> RecurringInvoiceLines
        {
            get
            {
                return this.GetTable<RecurringInvoiceLine>();
            }
        }
        
        public System.Data.Linq.Table<RecurringInvoicesClientList> RecurringInvoicesClientLists
        {
            get
            {
                return this.GetTable<RecurringInvoicesClientList>();
            }
        }
        
        public System.Data.Linq.Table<InvoiceExtra> InvoiceExtras
        {
            get
            {
                return this.GetTable<InvoiceExtra>();
            }
        }
        
        public System.Data.Linq.Table<rptCustomerAgeing> rptCustomerAgeings
        {
            get
            {
                return this.GetTable<rptCustomerAgeing>();
            }
        }
        
        public System.Data.Linq.Table<CCVHeader> CCVHeaders
        {
            get
            {
                return this.GetTable<CCVHeader>();
            }
        }
        
        public System.Data.Linq.Table<InvoiceHeader> InvoiceHeaders
        {
            get
            {
                return this.GetTable<InvoiceHeader>();
            }
        }
        
        public System.Data.Linq.Table<rptCustomerAgeingSub2> rptCustomerAgeingSub2s
        {
            get
            {
                return this.GetTable<rptCustomerAgeingSub2>();
            }
        }
        
        public System.Data.Linq.Table<PFFinanceItem> PFFinanceItems
        {
            get
            {
                return this.GetTable<PFFinanceItem>();
            }
        }
        
        public System.Data.Linq.Table<ECOMClient> ECOMClients
        {
            get
            {
                return this.GetTable<ECOMClient>();
            }
        }
        
        public System.Data.Linq.Table<ECOMConfig> ECOMConfigs
        {
            get
            {
                return this.GetTable<ECOMConfig>();
            }
        }
        
        public System.Data.Linq.Table<ECOMOrderHeader> ECOMOrderHeaders
        {
            get
            {
                return this.GetTable<ECOMOrderHeader>();
            }
        }
        
        public System.Data.Linq.Table<ECOMOrderLine> ECOMOrderLines
        {
            get
            {
                return this.GetTable<ECOMOrderLine>();
            }
        }
        
        public System.Data.Linq.Table<ECOMPaymentInfo> ECOMPaymentInfos
        {
            get
            {
                return this.GetTable<ECOMPaymentInfo>();
            }
        }
        
        public System.Data.Linq.Table<OrderHeader> OrderHeaders
        {
            get
            {
                return this.GetTable<OrderHeader>();
            }
        }
        
        public System.Data.Linq.Table<Payment> Payments
        {
            get
            {
                return this.GetTable<Payment>();
            }
        }
        
        public System.Data.Linq.Table<SupplierInvoiceHeader> SupplierInvoiceHeaders
        {
            get
            {
                return this.GetTable<SupplierInvoiceHeader>();
            }
        }
        
        public System.Data.Linq.Table<CashUpRecon> CashUpRecons
        {
            get
            {
                return this.GetTable<CashUpRecon>();
            }
        }
        
        public System.Data.Linq.Table<Files> Files
        {
            get
            {
                return this.GetTable<Files>();
            }
        }
        
        public System.Data.Linq.Table<Folders> Folders
        {
            get
            {
                return this.GetTable<Folders>();
            }
        }
        
        public System.Data.Linq.Table<CodeLinksGT> CodeLinksGTs
        {
            get
            {
                return this.GetTable<CodeLinksGT>();
            }
        }
        
        public System.Data.Linq.Table<CodeLinksTB> CodeLinksTBs
        {
            get
            {
                return this.GetTable<CodeLinksTB>();
            }
        }
        
        public System.Data.Linq.Table<SupplierDebitNoteHeader> SupplierDebitNoteHeaders
        {
            get
            {
                return this.GetTable<SupplierDebitNoteHeader>();
            }
        }
        
        public System.Data.Linq.Table<SupplierDebitNoteLine> SupplierDebitNoteLines
        {
            get
            {
                return this.GetTable<SupplierDebitNoteLine>();
            }
        }
        
        public System.Data.Linq.Table<SupplierInvoiceLine> SupplierInvoiceLines
        {
            get
            {
                return this.GetTable<SupplierInvoiceLine>();
            }
        }
        
        public System.Data.Linq.Table<FADealerInfo> FADealerInfos
        {
            get
            {
                return this.GetTable<FADealerInfo>();
            }
        }
        
        public System.Data.Linq.Table<FACalibre> FACalibres
        {
            get
            {
                return this.GetTable<FACalibre>();
            }
        }
        
        public System.Data.Linq.Table<FAType> FATypes
        {
            get
            {
                return this.GetTable<FAType>();
            }
        }
        
        public System.Data.Linq.Table<Inventory> Inventories
        {
            get
            {
                return this.GetTable<Inventory>();
            }
        }
        
        public System.Data.Linq.Table<FAModel> FAModels
        {
            get
            {
                return this.GetTable<FAModel>();
            }
        }
        
        public System.Data.Linq.Table<FACapture> FACaptures
        {
            get
            {
                return this.GetTable<FACapture>();
            }
        }
        
        public System.Data.Linq.Table<Job_Card_Product> Job_Card_Products
        {
            get
            {
                return this.GetTable<Job_Card_Product>();
            }
        }
        
        public System.Data.Linq.Table<TransfersIBTSerialNumber> TransfersIBTSerialNumbers
        {
            get
            {
                return this.GetTable<TransfersIBTSerialNumber>();
            }
        }
        
        public System.Data.Linq.Table<TransfersIBTHeader> TransfersIBTHeaders
        {
            get
            {
                return this.GetTable<TransfersIBTHeader>();
            }
        }
        
        public System.Data.Linq.Table<DepositParametersInv> DepositParametersInvs
        {
            get
            {
                return this.GetTable<DepositParametersInv>();
            }
        }
        
        public System.Data.Linq.Table<DepositInvConfig> DepositInvConfigs
        {
            get
            {
                return this.GetTable<DepositInvConfig>();
            }
        }
        
        public System.Data.Linq.Table<JobCard> JobCards
        {
            get
            {
                return this.GetTable<JobCard>();
            }
        }
        
        public System.Data.Linq.Table<FABranchInfo> FABranchInfos
        {
            get
            {
                return this.GetTable<FABranchInfo>();
            }
        }
        
        public System.Data.Linq.Table<FAMake> FAMakes
        {
            get
            {
                return this.GetTable<FAMake>();
            }
        }
        
        public System.Data.Linq.Table<InvSerialnumbersNOTInFAReg> InvSerialnumbersNOTInFARegs
        {
            get
            {
                return this.GetTable<InvSerialnumbersNOTInFAReg>();
            }
        }
        
        public System.Data.Linq.Table<GRVDicountsLine> GRVDicountsLines
        {
            get
            {
                return this.GetTable<GRVDicountsLine>();
            }
        }
        
        public System.Data.Linq.Table<GRVDiscountsHeader> GRVDiscountsHeaders
        {
            get
            {
                return this.GetTable<GRVDiscountsHeader>();
            }
        }
        
        public System.Data.Linq.Table<SupplierJournalDiscount> SupplierJournalDiscounts
        {
            get
            {
                return this.GetTable<SupplierJournalDiscount>();
            }
        }
        
        public System.Data.Linq.Table<CreditNoteHeader> CreditNoteHeaders
        {
            get
            {
                return this.GetTable<CreditNoteHeader>();
            }
        }
        
        public System.Data.Linq.Table<GRVHeader> GRVHeaders
        {
            get
            {
                return this.GetTable<GRVHeader>();
            }
        }
        
        public System.Data.Linq.Table<transaction_number> transaction_numbers
        {
            get
            {
                return this.GetTable<transaction_number>();
            }
        }
        
        public System.Data.Linq.Table<transaction_numbers_temp> transaction_numbers_temps
        {
            get
            {
                return this.GetTable<transaction_numbers_temp>();
            }
        }
        
        public System.Data.Linq.Table<PFFinance> PFFinances
        {
            get
            {
                return this.GetTable<PFFinance>();
            }
        }
        
        public System.Data.Linq.Table<FirearmRETLegalOwner> FirearmRETLegalOwners
        {
            get
            {
                return this.GetTable<FirearmRETLegalOwner>();
            }
        }
        
        public System.Data.Linq.Table<FirearmRETFirearm> FirearmRETFirearms
        {
            get
            {
                return this.GetTable<FirearmRETFirearm>();
            }
        }
        
        public System.Data.Linq.Table<FirearmRETRespPerson> FirearmRETRespPersons
        {
            get
            {
                return this.GetTable<FirearmRETRespPerson>();
            }
        }
        
        public System.Data.Linq.Table<InvSnapShot> InvSnapShots
        {
            get
            {
                return this.GetTable<InvSnapShot>();
            }
        }
        
        public System.Data.Linq.Table<Journal> Journals
        {
            get
            {
                return this.GetTable<Journal>();
            }
        }
        
        public System.Data.Linq.Table<JournalLegal> JournalLegals
        {
            get
            {
                return this.GetTable<JournalLegal>();
            }
        }
        
        public System.Data.Linq.Table<FAStockTake> FAStockTakes
        {
            get
            {
                return this.GetTable<FAStockTake>();
            }
        }
        
        public System.Data.Linq.Table<SupplierJournal> SupplierJournals
        {
            get
            {
                return this.GetTable<SupplierJournal>();
            }
        }
        
        public System.Data.Linq.Table<User> Users
        {
            get
            {
                return this.GetTable<User>();
            }
        }
        
        public System.Data.Linq.Table<SupplierPayable> SupplierPayables
        {
            get
            {
                return this.GetTable<SupplierPayable>();
            }
        }
        
        public System.Data.Linq.Table<SupplierPayableInvoice> SupplierPayableInvoices
        {
            get
            {
                return this.GetTable<SupplierPayableInvoice>();
            }
        }
        
        public System.Data.Linq.Table<InventoryAlia> InventoryAlias
        {
            get
            {
                return this.GetTable<InventoryAlia>();
            }
        }
        
        public System.Data.Linq.Table<InventoryColour> InventoryColours
        {
            get
            {
                return this.GetTable<InventoryColour>();
            }
        }
        
        public System.Data.Linq.Table<InventorySize> InventorySizes
        {
            get
            {
                return this.GetTable<InventorySize>();
            }
        }
        
        public System.Data.Linq.Table<InvColour> InvColours
        {
            get
            {
                return this.GetTable<InvColour>();
            }
        }
        
        public System.Data.Linq.Table<InvSize> InvSizes
        {
            get
            {
                return this.GetTable<InvSize>();
            }
        }
        
        public System.Data.Linq.Table<OrderLine> OrderLines
        {
            get
            {
                return this.GetTable<OrderLine>();
            }
        }
        
        public System.Data.Linq.Table<GRVLine> GRVLines
        {
            get
            {
                return this.GetTable<GRVLine>();
            }
        }
        
        public System.Data.Linq.Table<InventoryAliasWarehouse> InventoryAliasWarehouses
        {
            get
            {
                return this.GetTable<InventoryAliasWarehouse>();
            }
        }
        
        public System.Data.Linq.Table<CCVLine> CCVLines
        {
            get
            {
                return this.GetTable<CCVLine>();
            }
        }
        
        public System.Data.Linq.Table<InvoiceLine> InvoiceLines
        {
            get
            {
                return this.GetTable<InvoiceLine>();
            }
        }
        
        public System.Data.Linq.Table<CreditNoteLine> CreditNoteLines
        {
            get
            {
                return this.GetTable<CreditNoteLine>();
            }
        }
        
        public System.Data.Linq.Table<QuoteLine> QuoteLines
        {
            get
            {
                return this.GetTable<QuoteLine>();
            }
        }
        
        public System.Data.Linq.Table<CreditExchangeCreditLine> CreditExchangeCreditLines
        {
            get
            {
                return this.GetTable<CreditExchangeCreditLine>();
            }
        }
        
        public System.Data.Linq.Table<CreditExchangeInvoiceLine> CreditExchangeInvoiceLines
        {
            get
            {
                return this.GetTable<CreditExchangeInvoiceLine>();
            }
        }
        
        public System.Data.Linq.Table<Module> Modules
        {
            get
            {
                return this.GetTable<Module>();
            }
        }
        
        public System.Data.Linq.Table<InventoryBackOrder> InventoryBackOrders
        {
            get
            {
                return this.GetTable<InventoryBackOrder>();
            }
        }
        
        public System.Data.Linq.Table<CashUpReconNote> CashUpReconNotes
        {
            get
            {
                return this.GetTable<CashUpReconNote>();
            }
        }
        
        public System.Data.Linq.Table<CashUpReconNoPMRecord> CashUpReconNoPMRecords
        {
            get
            {
                return this.GetTable<CashUpReconNoPMRecord>();
            }
        }
        
        public System.Data.Linq.Table<FAAction> FAActions
        {
            get
            {
                return this.GetTable<FAAction>();
            }
        }
        
        public System.Data.Linq.Table<FAConfig> FAConfigs
        {
            get
            {
                return this.GetTable<FAConfig>();
            }
        }
        
        public System.Data.Linq.Table<TransfersIBTLine> TransfersIBTLines
        {
            get
            {
                return this.GetTable<TransfersIBTLine>();
            }
        }
        
        public System.Data.Linq.Table<Association> Associations
        {
            get
            {
                return this.GetTable<Association>();
            }
        }
        
        public System.Data.Linq.Table<AssociationMember> AssociationMembers
        {
            get
            {
                return this.GetTable<AssociationMember>();
            }
        }
        
        public System.Data.Linq.Table<AssociationInvConfig> AssociationInvConfigs
        {
            get
            {
                return this.GetTable<AssociationInvConfig>();
            }
        }
        
        public System.Data.Linq.Table<PFPayment> PFPayments
        {
            get
            {
                return this.GetTable<PFPayment>();
            }
        }
        
        public System.Data.Linq.Table<PFConfig> PFConfigs
        {
            get
            {
                return this.GetTable<PFConfig>();
            }
        }
        
        public System.Data.Linq.Table<InventoryBackOrderLine> InventoryBackOrderLines
        {
            get
            {
                return this.GetTable<InventoryBackOrderLine>();
            }
        }
        
        public System.Data.Linq.Table<PFQuoteReportInfo> PFQuoteReportInfos
        {
            get
            {
                return this.GetTable<PFQuoteReportInfo>();
            }
        }
        
        public System.Data.Linq.Table<PaymentTrans> PaymentTrans
        {
            get
            {
                return this.GetTable<PaymentTrans>();
            }
        }
        
        public System.Data.Linq.Table<InventoryBarcodeDuplicates> InventoryBarcodeDuplicates
        {
            get
            {
                return this.GetTable<InventoryBarcodeDuplicates>();
            }
        }
        
        public System.Data.Linq.Table<InventoryPartNumberDuplicates> InventoryPartNumberDuplicates
        {
            get
            {
                return this.GetTable<InventoryPartNumberDuplicates>();
            }
        }
        
        public System.Data.Linq.Table<LBConfig> LBConfigs
        {
            get
            {
                return this.GetTable<LBConfig>();
            }
        }
        
        public System.Data.Linq.Table<LBItem> LBItems
        {
            get
            {
                return this.GetTable<LBItem>();
            }
        }
        
        public System.Data.Linq.Table<LBPayment> LBPayments
        {
            get
            {
                return this.GetTable<LBPayment>();
            }
        }
        
        public System.Data.Linq.Table<LayByAgreement> LayByAgreements
        {
            get
            {
                return this.GetTable<LayByAgreement>();
            }
        }
        
        public System.Data.Linq.Table<InventoryVarCost> InventoryVarCosts
        {
            get
            {
                return this.GetTable<InventoryVarCost>();
            }
        }
        
        public System.Data.Linq.Table<LayByNotCancelledMB> LayByNotCancelledMBs
        {
            get
            {
                return this.GetTable<LayByNotCancelledMB>();
            }
        }
        
        public System.Data.Linq.Table<JobCardFirearm> JobCardFirearms
        {
            get
            {
                return this.GetTable<JobCardFirearm>();
            }
        }
        
        public System.Data.Linq.Table<FAGuardian> FAGuardians
        {
            get
            {
                return this.GetTable<FAGuardian>();
            }
        }
        
        public System.Data.Linq.Table<FAGuardianConf> FAGuardianConfs
        {
            get
            {
                return this.GetTable<FAGuardianConf>();
            }
        }
        
        public System.Data.Linq.Table<SupplierCommDoc> SupplierCommDocs
        {
            get
            {
                return this.GetTable<SupplierCommDoc>();
            }
        }
        
        public System.Data.Linq.Table<InventoryWishList> InventoryWishLists
        {
            get
            {
                return this.GetTable<InventoryWishList>();
            }
        }
        
        public System.Data.Linq.Table<FIREARMSALL> FIREARMSALLs
        {
            get
            {
                return this.GetTable<FIREARMSALL>();
            }
        }
        
        public System.Data.Linq.Table<InvROQ> InvROQs
        {
            get
            {
                return this.GetTable<InvROQ>();
            }
        }
        
        public System.Data.Linq.Table<CustFALicense> CustFALicenses
        {
            get
            {
                return this.GetTable<CustFALicense>();
            }
        }
        
        public System.Data.Linq.Table<FAAmmoCal> FAAmmoCals
        {
            get
            {
                return this.GetTable<FAAmmoCal>();
            }
        }
        
        public System.Data.Linq.Table<Customer> Customers
        {
            get
            {
                return this.GetTable<Customer>();
            }
        }
        
        public System.Data.Linq.Table<CustConsignment> CustConsignments
        {
            get
            {
                return this.GetTable<CustConsignment>();
            }
        }
        
        public System.Data.Linq.Table<Promotion> Promotions
        {
            get
            {
                return this.GetTable<Promotion>();
            }
        }
        
        public System.Data.Linq.Table<PromotionItem> PromotionItems
        {
            get
            {
                return this.GetTable<PromotionItem>();
            }
        }
        
        public System.Data.Linq.Table<PromotionSupplier> PromotionSuppliers
        {
            get
            {
                return this.GetTable<PromotionSupplier>();
            }
        }
        
        public System.Data.Linq.Table<InvoiceLineCon> InvoiceLineCons
        {
            get
            {
                return this.GetTable<InvoiceLineCon>();
            }
        }
        
        public System.Data.Linq.Table<InvoiceHeaderCon> InvoiceHeaderCons
        {
            get
            {
                return this.GetTable<InvoiceHeaderCon>();
            }
        }
        
        public System.Data.Linq.Table<SMSConfig> SMSConfigs
        {
            get
            {
                return this.GetTable<SMSConfig>();
            }
        }
        
        public System.Data.Linq.Table<WBGConfig> WBGConfigs
        {
            get
            {
                return this.GetTable<WBGConfig>();
            }
        }
        
        public System.Data.Linq.Table<WBGFirearm> WBGFirearms
        {
            get
            {
                return this.GetTable<WBGFirearm>();
            }
        }
        
        public System.Data.Linq.Table<WSUrl> WSUrls
        {
            get
            {
                return this.GetTable<WSUrl>();
            }
        }
        
        public System.Data.Linq.Table<StatsInvSuppCust> StatsInvSuppCusts
        {
            get
            {
                return this.GetTable<StatsInvSuppCust>();
            }
        }
        
        public System.Data.Linq.Table<SupplierItemsSupplied> SupplierItemsSupplieds
        {
            get
            {
                return this.GetTable<SupplierItemsSupplied>();
            }
        }
        
        public System.Data.Linq.Table<Notification> Notifications
        {
            get
            {
                return this.GetTable<Notification>();
            }
        }
        
        public System.Data.Linq.Table<FindduplicatesforInventoryAlia> FindduplicatesforInventoryAlias
        {
            get
            {
                return this.GetTable<FindduplicatesforInventoryAlia>();
            }
        }
        
        public System.Data.Linq.Table<CashUpSR> CashUpSRs
        {
            get
            {
                return this.GetTable<CashUpSR>();
            }
        }
        
        public System.Data.Linq.Table<StockTakeQ> StockTakeQs
        {
            get
            {
                return this.GetTable<StockTakeQ>();
            }
        }
        
        public System.Data.Linq.Table<StocktakeNotCounted> StocktakeNotCounteds
        {
            get
            {
                return this.GetTable<StocktakeNotCounted>();
            }
        }
        
        public System.Data.Linq.Table<SupplierIPHeader> SupplierIPHeaders
        {
            get
            {
                return this.GetTable<SupplierIPHeader>();
            }
        }
        
        public System.Data.Linq.Table<SupplierIPLine> SupplierIPLines
        {
            get
            {
                return this.GetTable<SupplierIPLine>();
            }
        }
        
        public System.Data.Linq.Table<SuppIncrementalPaymentsHeader> SuppIncrementalPaymentsHeaders
        {
            get
            {
                return this.GetTable<SuppIncrementalPaymentsHeader>();
            }
        }
        
        public System.Data.Linq.Table<SuppIncrementalPaymentsLine> SuppIncrementalPaymentsLines
        {
            get
            {
                return this.GetTable<SuppIncrementalPaymentsLine>();
            }
        }
        
        public System.Data.Linq.Table<Parameter> Parameters
        {
            get
            {
                return this.GetTable<Parameter>();
            }
        }
        
        public System.Data.Linq.Table<BranchUser> BranchUsers
        {
            get
            {
                return this.GetTable<BranchUser>();
            }
        }
        
        public System.Data.Linq.Table<StocktakeLocation> StocktakeLocations
        {
            get
            {
                return this.GetTable<StocktakeLocation>();
            }
        }
	}
}
#pragma warning restore 1591
