-- The tables that the library's LINQ to SQL entity classes map (generated from their Column attributes).
-- A table mapped by several classes gets the union of their columns. View-like classes without a key
-- (rpt*, *NotInCode*, OutstandingOrders, ...) are plain tables here.

CREATE TABLE [dbo].[Associations] (
    [AssId] Int IDENTITY(1,1) NOT NULL,
    [AssociationName] NVarChar(MAX) NOT NULL,
    [Address1] NVarChar(200) NOT NULL,
    [Address2] NVarChar(200) NOT NULL,
    [Address3] NVarChar(200) NOT NULL,
    [Address4] NVarChar(100) NOT NULL,
    [POCode] NVarChar(6) NOT NULL,
    [ContactPerson] NVarChar(50) NOT NULL,
    [Telephone] NVarChar(20) NOT NULL,
    [Cell] NVarChar(20) NOT NULL,
    [Email] NVarChar(100) NOT NULL,
    [DiscountPerc] Float NOT NULL,
    [LastDateFrom] DateTime NOT NULL,
    [LastDateTo] DateTime NOT NULL,
    [LastDatePaid] DateTime NOT NULL,
    [LastPaidAmount] Float NOT NULL,
    [Notes] NText NOT NULL,
    [NonStockSuppNumber] NVarChar(20) NOT NULL,
    [PaymentInterval] NVarChar(20) NOT NULL,
    PRIMARY KEY ([AssId])
)
GO
CREATE TABLE [dbo].[BranchUsers] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [UserID] Int NOT NULL,
    [Username] NVarChar(50) NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [Email] NVarChar(255) NOT NULL,
    [CellNumber] NVarChar(15) NOT NULL,
    [Department] NVarChar(100) NOT NULL,
    [WeekDayHoursFrom] Time NOT NULL,
    [WeekDayHoursTo] Time NOT NULL,
    [SaturdayFrom] Time NOT NULL,
    [SaturdayTo] Time NOT NULL,
    [SaturdayAvailable] Bit NOT NULL,
    [SundayFrom] Time NOT NULL,
    [SundayTo] Time NOT NULL,
    [SundayAvailable] Bit NOT NULL,
    [AfterHoursFrom] Time NOT NULL,
    [AfterHoursTo] Time NOT NULL,
    [AfterHoursAvailable] Bit NOT NULL,
    [IsActive] Bit NOT NULL,
    [AllowSupport] Bit NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[CCVHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CCVNumber] NVarChar(50) NULL,
    [GRVNumber] NVarChar(50) NULL,
    [CCVType] NVarChar(50) NULL,
    [SupInvNumber] NVarChar(50) NULL,
    [SupCreditNoteNo] NVarChar(50) NULL,
    [User] NVarChar(50) NULL,
    [CCVDate] DateTime NULL,
    [SupplierNumber] NVarChar(20) NULL,
    [SupplierName] NVarChar(MAX) NULL,
    [SupAccountNumber] NVarChar(50) NULL,
    [SAddress1] NVarChar(50) NULL,
    [SAddress2] NVarChar(50) NULL,
    [SAddress3] NVarChar(50) NULL,
    [SAddress4] NVarChar(50) NULL,
    [SAddressCode] NVarChar(50) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(MAX) NULL,
    [CAddress1] NVarChar(50) NULL,
    [CAddress2] NVarChar(50) NULL,
    [CAddress3] NVarChar(50) NULL,
    [CAddress4] NVarChar(50) NULL,
    [CAddressCode] NChar(10) NULL,
    [SubTotal] Float NULL,
    [Exclusive] Float NULL,
    [VAT] Float NULL,
    [Inclusive] Float NULL,
    [NoVat] Bit NULL,
    [SNotes] NText NULL,
    [CNotes] NText NULL,
    [GINRequired] Bit NULL,
    [DISPNoteRequired] Bit NULL,
    [DISPNotePrinted] Bit NULL,
    [TransactionClosed] Bit NULL,
    [PONumber] NVarChar(50) NULL,
    [IsConsignment] Bit NULL,
    [Posted] Bit NOT NULL,
    [Processed] Bit NOT NULL,
    [ProcessedDate] DateTime NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CCVSerials] (
    [PartNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [SerialNumber] NVarChar(50) NOT NULL,
    [CCVNumber] NVarChar(50) NULL,
    [FARegID] Int NOT NULL,
    PRIMARY KEY ([SerialNumber], [FARegID])
)
GO
CREATE TABLE [dbo].[CashUpReport] (
    [PeintDate] NVarChar(30) NULL,
    [user] NVarChar(50) NULL,
    [Chargeablle] Float NULL,
    [ExtendedWarranty] Float NULL,
    [No_Charge] Float NULL,
    [RepeatJob] Float NULL,
    [Warranty] Float NULL,
    [CashSales] Float NULL,
    [Cash] Float NULL,
    [Cheque] Float NULL,
    [Creditcard] Float NULL,
    [Voucher] Float NULL,
    [BankTransfer] Float NULL,
    [Total] Float NULL,
    [Account] Float NULL,
    [Tran1] NVarChar(50) NULL,
    [Tran2] NVarChar(50) NULL,
    [Tran3] NVarChar(50) NULL,
    [Tran4] NVarChar(50) NULL,
    [Tran5] NVarChar(50) NULL,
    [Tran6] NVarChar(50) NULL,
    [Receiptnumber] NVarChar(50) NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [CustomerName] NVarChar(50) NULL,
    [JobNumber] NVarChar(50) NULL,
    [PaymentType] NVarChar(50) NULL,
    [Ammount] NVarChar(50) NULL,
    [AccPayments] NVarChar(50) NULL,
    [CashP] Float NULL,
    [ChequeP] Float NULL,
    [CreditCardP] Float NULL,
    [VoucherP] Float NULL,
    [BankTransferP] Float NULL,
    [TillNo] NVarChar(8) NULL,
    [CashDrawer] NVarChar(255) NULL,
    [DateFrom] NVarChar(30) NULL,
    [DateTo] NVarChar(30) NULL,
    [CashCash] Float NULL,
    [CashAcc] Float NULL,
    [ChequeCash] Float NULL,
    [ChequeAcc] Float NULL,
    [CCCash] Float NULL,
    [CCAcc] Float NULL,
    [VoucherCAsh] Float NULL,
    [VoucherAcc] Float NULL,
    [TotalCash] Float NULL,
    [TotalAcc] Float NULL,
    [TotalCashable] Float NULL,
    [CreditNotes] Float NULL
)
GO
CREATE TABLE [dbo].[Codes] (
    [CodeType] NVarChar(30) NULL,
    [Code] NVarChar(30) NULL,
    [Active] Bit NULL,
    [CodeText] NVarChar(50) NULL,
    [CodeNo1] NVarChar(10) NULL,
    [CodeNo2] NVarChar(10) NULL,
    [CodeNo3] NVarChar(10) NULL,
    [ModDate] NVarChar(20) NULL,
    [CoreListTarget] Money NULL,
    [LinkGroup] NVarChar(255) NULL,
    [WebLinkID] NVarChar(30) NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CodeLinksTCal] (
    [InventoryType] NVarChar(100) NULL,
    [InventoryCategory] NVarChar(100) NULL,
    [InventoryCalibre] NVarChar(100) NULL
)
GO
CREATE TABLE [dbo].[CodeLinksWEB] (
    [CatID] Int NOT NULL,
    [CatName] NVarChar(50) NULL,
    [ParentID] Int NULL,
    [ParentName] NVarChar(50) NULL,
    PRIMARY KEY ([CatID])
)
GO
CREATE TABLE [dbo].[Consignments] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DocumentNo] NVarChar(50) NULL,
    [DocType] NVarChar(50) NULL,
    [TransDate] DateTime NULL,
    [PartNumber] NVarChar(50) NULL,
    [TransQty] Float NOT NULL,
    [UnitCostPrice] Float NOT NULL,
    [TransTotal] Float NOT NULL,
    [Destination] NVarChar(50) NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [InvCost] Float NOT NULL,
    [Paid] Bit NOT NULL,
    [ConsInvNo] NVarChar(50) NULL,
    [ConsInvDate] DateTime NULL,
    [IsInterBranch] Bit NOT NULL,
    [BranchCodeFrom] NVARCHAR(10) NULL,
    [BranchCodeTo] NVARCHAR(10) NULL,
    [AliasItemcode] NVARCHAR(100) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CreditExchangeHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CreditExchangeNumber] NVarChar(50) NOT NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [InvInvoiceDate] DateTime NULL,
    [PaymentType] NChar(20) NULL,
    [NewInvoiceNumber] NVarChar(50) NULL,
    [ExchInvDate] DateTime NULL,
    [UserName] NVarChar(50) NULL,
    [CreditExchangeDate] DateTime NULL,
    [CustomerNumber] NVarChar(50) NULL,
    [CustomerName] NVarChar(50) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [Salesman] NVarChar(50) NULL,
    [Notes] NText NULL,
    [NoVat] Bit NOT NULL,
    [IsWholeSale] Bit NOT NULL,
    [ExclusiveCred] Float NOT NULL,
    [VATCred] Float NOT NULL,
    [InclusiveCred] Float NOT NULL,
    [ExclusiveInv] Float NOT NULL,
    [VATInv] Float NOT NULL,
    [InclusiveInv] Float NOT NULL,
    [TotalExchange] Float NOT NULL,
    [Closed] Bit NOT NULL,
    [Invoiced] Bit NOT NULL,
    [PaymentMethod] NChar(10) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CreditNoteHeader] (
    [CreditNoteNumber] NVarChar(50) NOT NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [User] NVarChar(50) NULL,
    [CreditNoteDate] DateTime NULL,
    [CustomerNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [Inclusive] Float NULL,
    [Salesman] NVarChar(50) NULL
)
GO
CREATE TABLE [dbo].[CreditNoteLine] (
    [CNLineID] Int IDENTITY(1,1) NOT NULL,
    [CreditNoteNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(50) NULL,
    [Description] NVarChar(50) NULL,
    [InvoiceQty] Float NULL,
    [Quantity] Float NULL,
    [Unit Price] Float NULL,
    [Total] Float NULL,
    [CreditQty] Decimal(10,0) NULL,
    [Warehouse] NVarChar(50) NULL,
    [Serialnumber] NVarChar(50) NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    PRIMARY KEY ([CNLineID])
)
GO
CREATE TABLE [dbo].[CreditNoteSerials] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [SerialNumber] NVarChar(50) NULL,
    [CreditNoteNumber] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CustConsignments] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DocumentNo] NVarChar(50) NULL,
    [DocType] NVarChar(50) NULL,
    [TransDate] DateTime NULL,
    [PartNumber] NVarChar(50) NULL,
    [TransQty] Float NOT NULL,
    [UnitCostPrice] Float NOT NULL,
    [TransTotal] Float NOT NULL,
    [Destination] NVarChar(50) NULL,
    [CustomerNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [InvCost] Float NOT NULL,
    [ConsInvNo] NVarChar(50) NULL,
    [ConsInvDate] DateTime NULL,
    [AliasItemcode] NVarChar(100) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CustFALicense] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [CustomerNumber] NVarChar(50) NOT NULL,
    [LicenseNumber] NVarChar(50) NOT NULL,
    [Section] NVarChar(50) NOT NULL,
    [IssueDate] DateTime NOT NULL,
    [ExpiryDate] DateTime NOT NULL,
    [SerialNumber] NVarChar(50) NOT NULL,
    [FAType] NVarChar(100) NOT NULL,
    [FAMake] NVarChar(100) NOT NULL,
    [FAModel] NVarChar(50) NOT NULL,
    [FACalibre] NVarChar(150) NOT NULL,
    [BarrelSerialNumber] NVarChar(50) NOT NULL,
    [BarrelMake] NVarChar(100) NOT NULL,
    [ReceiverSerialNumber] NVarChar(50) NOT NULL,
    [ReceiverMake] NVarChar(100) NOT NULL,
    [FrameSerialNumber] NVarChar(50) NOT NULL,
    [FrameMake] NVarChar(100) NOT NULL,
    [IDNumber] NVarChar(50) NOT NULL,
    [CreateDate] DateTime NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[Customer] (
    [CustID] Int IDENTITY(1,1) NOT NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(100) NULL,
    [Initial] NVarChar(10) NULL,
    [CustomertFirstName] NVarChar(MAX) NULL,
    [Title] NVarChar(10) NULL,
    [Address1] NVarChar(MAX) NULL,
    [Address2] NVarChar(MAX) NULL,
    [Address3] NVarChar(MAX) NULL,
    [Address4] NVarChar(MAX) NULL,
    [AddressCode] NVarChar(30) NULL,
    [PostalAddress1] NVarChar(30) NULL,
    [PostalAddress2] NVarChar(30) NULL,
    [PostalAddress3] NVarChar(30) NULL,
    [PostalAddress4] NVarChar(30) NULL,
    [PostalAddressCode] NVarChar(30) NULL,
    [TelHomeCode] NVarChar(8) NULL,
    [TelHomeNumber] NVarChar(20) NULL,
    [TelWorkCode] NVarChar(8) NULL,
    [TelWorkNumber] NVarChar(20) NULL,
    [TelFaxCode] NVarChar(8) NULL,
    [TelFaxNumber] NVarChar(20) NULL,
    [TelCellNumber] NVarChar(20) NULL,
    [EmailAddress] NVarChar(100) NULL,
    [PriceCategory] NVarChar(30) NULL,
    [GeoLocation] NVarChar(30) NULL,
    [Alert] Bit NOT NULL,
    [Account] Bit NOT NULL,
    [AccountNumber] NVarChar(20) NULL,
    [Notes] NVarChar(MAX) NULL,
    [RefNo] NVarChar(30) NULL,
    [ExpiryDate] NVarChar(10) NULL,
    [Vatable] Bit NULL,
    [Hold] Bit NULL,
    [IdCoNo] NVarChar(30) NULL,
    [VatNumber] NVarChar(20) NULL,
    [BirthCoDate] NVarChar(30) NULL,
    [PrintProformaSerials] Bit NULL,
    [PrintInvoiceSerials] Bit NULL,
    [ChargeInterest] Bit NULL,
    [PrintStatement] Bit NULL,
    [CreditLimit] Float NULL,
    [CreateDate] NVarChar(25) NULL,
    [IsWholesale] Bit NULL,
    [BalanceThis01] Float NOT NULL,
    [BalanceThis02] Float NOT NULL,
    [BalanceThis03] Float NOT NULL,
    [BalanceThis04] Float NOT NULL,
    [BalanceThis05] Float NOT NULL,
    [BalanceThis06] Float NOT NULL,
    [BalanceThis07] Float NOT NULL,
    [BalanceThis08] Float NOT NULL,
    [BalanceThis09] Float NOT NULL,
    [BalanceThis10] Float NOT NULL,
    [BalanceThis11] Float NOT NULL,
    [BalanceThis12] Float NOT NULL,
    [BalanceThis13] Float NOT NULL,
    [BalanceLast01] Float NOT NULL,
    [BalanceLast02] Float NOT NULL,
    [BalanceLast03] Float NOT NULL,
    [BalanceLast04] Float NOT NULL,
    [BalanceLast05] Float NOT NULL,
    [BalanceLast06] Float NOT NULL,
    [BalanceLast07] Float NOT NULL,
    [BalanceLast08] Float NOT NULL,
    [BalanceLast09] Float NOT NULL,
    [BalanceLast10] Float NOT NULL,
    [BalanceLast11] Float NOT NULL,
    [BalanceLast12] Float NOT NULL,
    [BalanceLast13] Float NOT NULL,
    [SalesThis01] Float NOT NULL,
    [SalesThis02] Float NOT NULL,
    [SalesThis03] Float NOT NULL,
    [SalesThis04] Float NOT NULL,
    [SalesThis05] Float NOT NULL,
    [SalesThis06] Float NOT NULL,
    [SalesThis07] Float NOT NULL,
    [SalesThis08] Float NOT NULL,
    [SalesThis09] Float NOT NULL,
    [SalesThis10] Float NOT NULL,
    [SalesThis11] Float NOT NULL,
    [SalesThis12] Float NOT NULL,
    [SalesThis13] Float NOT NULL,
    [SalesLast01] Float NOT NULL,
    [SalesLast02] Float NOT NULL,
    [SalesLast03] Float NOT NULL,
    [SalesLast04] Float NOT NULL,
    [SalesLast05] Float NOT NULL,
    [SalesLast06] Float NOT NULL,
    [SalesLast07] Float NOT NULL,
    [SalesLast08] Float NOT NULL,
    [SalesLast09] Float NOT NULL,
    [SalesLast10] Float NOT NULL,
    [SalesLast11] Float NOT NULL,
    [SalesLast12] Float NOT NULL,
    [SalesLast13] Float NOT NULL,
    [SettlementTerms] SmallInt NULL,
    [PaymentTerms] SmallInt NULL,
    [Discount] SmallInt NULL,
    [LastCrDate] DateTime NULL,
    [LastCrAmount] Float NOT NULL,
    [CurrBalanceThis01] Float NOT NULL,
    [CurrBalanceThis02] Float NOT NULL,
    [CurrBalanceThis03] Float NOT NULL,
    [CurrBalanceThis04] Float NOT NULL,
    [CurrBalanceThis05] Float NOT NULL,
    [CurrBalanceThis06] Float NOT NULL,
    [CurrBalanceThis07] Float NOT NULL,
    [CurrBalanceThis08] Float NOT NULL,
    [CurrBalanceThis09] Float NOT NULL,
    [CurrBalanceThis10] Float NOT NULL,
    [CurrBalanceThis11] Float NOT NULL,
    [CurrBalanceThis12] Float NOT NULL,
    [CurrBalanceThis13] Float NOT NULL,
    [Ageing01] Float NOT NULL,
    [Ageing02] Float NOT NULL,
    [Ageing03] Float NOT NULL,
    [Ageing04] Float NOT NULL,
    [Ageing05] Float NOT NULL,
    [EMNotify] Bit NULL,
    [SMSNotify] Bit NULL,
    [CompanyRegNumber] NVarChar(50) NULL,
    [Salesman] NVarChar(50) NOT NULL,
    [CreditBalance] Float NOT NULL,
    [LegalDocsRequired] Bit NOT NULL,
    [LegalDocNumber] NVarChar(50) NOT NULL,
    [LegalDocExpiryDate] DateTime NOT NULL,
    [LegalActionTaken] Bit NOT NULL,
    [LegalActionDate] DateTime NOT NULL,
    [LegalActionStatus] NVarChar(50) NOT NULL,
    [LegalActionNotes] NVarChar(MAX) NULL,
    [LegalActionAmount] Float NOT NULL,
    [Signature] Image NULL,
    [SignPIN] NChar(10) NULL,
    [PINQuestion] NVarChar(MAX) NULL,
    [InterestDate] DateTime NULL,
    [StatementStatus] NVarChar(MAX) NULL,
    [EnforceCreditLimit] Bit NOT NULL,
    [IsActive] Bit NULL,
    [AlertMessage] NVarChar(MAX) NULL,
    [IsInternational] Bit NULL,
    [Currency] NChar(10) NULL,
    [BranchCode] NVarChar(50) NOT NULL,
    [Bank] NVarChar(50) NOT NULL,
    [AccountType] NVarChar(50) NOT NULL,
    [AccountHolder] NVarChar(50) NOT NULL,
    [BankAccountNumber] NVarChar(50) NOT NULL,
    [Province] NVarChar(50) NOT NULL,
    [City] NVarChar(50) NOT NULL,
    [Suburb] NVarChar(50) NOT NULL,
    [AllowConsignment] Bit NOT NULL,
    [AllowLoyalty] Bit NOT NULL,
    [AllowMarketing] Bit NOT NULL,
    [IsBranch] Bit NOT NULL,
    PRIMARY KEY ([CustID])
)
GO
CREATE TABLE [dbo].[CustomerCommDocs] (
    [DocID] UniqueIdentifier NOT NULL,
    [CommID] Int NULL,
    [DocName] NVarChar(MAX) NULL,
    [DocType] NVarChar(MAX) NULL,
    PRIMARY KEY ([DocID])
)
GO
CREATE TABLE [dbo].[CustomerCommunication] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [TelCellNumber] NVarChar(20) NULL,
    [EmailAddress] NVarChar(255) NULL,
    [CommDate] DateTime NULL,
    [TypeSMS] Bit NOT NULL,
    [TypeMAIL] Bit NOT NULL,
    [Subject] NVarChar(255) NULL,
    [Message] NText NULL,
    [Sender] NVarChar(50) NULL,
    [Attachment] NText NULL,
    [Type] NVarChar(MAX) NULL,
    [TempKey] NVarChar(MAX) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[AssociationMembers] (
    [AMId] Int IDENTITY(1,1) NOT NULL,
    [AssId] Int NOT NULL,
    [CustomerNumber] NVarChar(15) NOT NULL,
    [Name] NVarChar(50) NOT NULL,
    [Surname] NVarChar(50) NOT NULL,
    [CustID] NVarChar(20) NOT NULL,
    [Cell] NVarChar(12) NOT NULL,
    [Email] NVarChar(100) NOT NULL,
    [IsCust] Bit NOT NULL,
    [AllowDisc] Bit NOT NULL,
    [MemberNumber] NVarChar(20) NOT NULL,
    PRIMARY KEY ([AMId])
)
GO
CREATE TABLE [dbo].[AssociationInvConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [AssId] Int NOT NULL,
    [AssDivision] NVarChar(50) NOT NULL,
    [AssGroup] NVarChar(50) NOT NULL,
    [AssType] NVarChar(50) NOT NULL,
    [AssBrand] NVarChar(50) NOT NULL,
    [Perc] Float NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PFPayments] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [Client] NVarChar(50) NOT NULL,
    [JournalDate] DateTime NOT NULL,
    [ReceiptNumber] NVarChar(50) NOT NULL,
    [Amount] Float NOT NULL,
    [LoanAppID] Int NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    [JournalType] NVarChar(50) NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[PFConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [APIKey] NVarChar(MAX) NOT NULL,
    [PFSupplierAccount] NVarChar(50) NULL,
    [PFSupplierName] NVarChar(MAX) NULL,
    [PFCustomerAccount] NVarChar(50) NULL,
    [PFCustomerName] NVarChar(MAX) NULL,
    [RequiredDep] Float NOT NULL,
    [MinDep] Float NOT NULL,
    [MelvinixSupplierAccount] NVarChar(50) NOT NULL,
    [MelvinixSupplierName] NVarChar(MAX) NOT NULL,
    [PFStorage] Float NOT NULL,
    [MelvinixFee] Float NOT NULL,
    [PFEndPoint] NVarChar(MAX) NOT NULL,
    [EndPointBinding] NVarChar(MAX) NOT NULL,
    [PFProcFeeInvoice] Bit NOT NULL,
    [PFProcFeeJournal] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryParameters] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [EnableMinMarkUp] Bit NOT NULL,
    [MinMarkUpPerc] Float NOT NULL,
    [EnableMinGP] Bit NOT NULL,
    [MinGPPerc] Float NOT NULL,
    [AllowBelowZeroQty] Bit NOT NULL,
    [UserFieldB1] Bit NOT NULL,
    [UserFieldB2] Bit NOT NULL,
    [UserFieldB3] Bit NOT NULL,
    [UserFieldB4] Bit NOT NULL,
    [UserFieldB5] Bit NOT NULL,
    [UserFieldC1] NVarChar(MAX) NOT NULL,
    [UserFieldC2] NVarChar(MAX) NOT NULL,
    [UserFieldC3] NVarChar(MAX) NOT NULL,
    [UserFieldC4] NVarChar(MAX) NOT NULL,
    [UserFieldC5] NVarChar(MAX) NOT NULL,
    [UserFieldF1] Float NOT NULL,
    [UserFieldF2] Float NOT NULL,
    [UserFieldF3] Float NOT NULL,
    [UserFieldF4] Float NOT NULL,
    [UserFieldF5] Float NOT NULL,
    [AllowInterBranch] Bit NOT NULL,
    [AllowMasterBranch] Bit NOT NULL,
    [MasterConnectionString] NVarChar(MAX) NOT NULL,
    [MasterDatabaseName] NVarChar(50) NOT NULL,
    [MasterDNSUrl] NVarChar(MAX) NOT NULL,
    [InternalCostVariance] Bit NOT NULL,
    [ICVFinalDate] DateTime NOT NULL,
    [IgnoreICVMessage] Bit NOT NULL,
    [AllowInterBranchWebService] Bit NOT NULL,
    [AnaliseDateFrom] DateTime NOT NULL,
    [AllowZeroSelling] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[AmmoRegister] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TransType] NVarChar(50) NULL,
    [TransDate] DateTime NULL,
    [CustNo] NVarChar(50) NULL,
    [Names] NVarChar(MAX) NULL,
    [IDOrReg] NVarChar(50) NULL,
    [PhysicalAddress] NVarChar(MAX) NULL,
    [LicenseAuthPermitDate] DateTime NULL,
    [LicenseAuthPermitNo] NVarChar(50) NULL,
    [LicensedMake] NVarChar(50) NULL,
    [LicensedCalibre] NVarChar(50) NULL,
    [Quantity] Float NOT NULL,
    [DisposalReason] NVarChar(MAX) NULL,
    [Signature] Image NULL,
    [LicenseImage] Image NULL,
    [ItemCode] NVarChar(50) NULL,
    [TransactionNumber] NVarChar(50) NULL,
    [IsConsignment] Bit NULL,
    [Notes] NVarChar(MAX) NULL,
    [NewQty] Float NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[AccConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InitialDateSet] Bit NOT NULL,
    [InitialDate] DateTime NOT NULL,
    [PostInterval] Int NOT NULL,
    [AutoProcess] Bit NOT NULL,
    [ProcessInterval] Int NOT NULL,
    [EnableGiftCard] Bit NOT NULL,
    [GCControlAccount] NVarChar(50) NOT NULL,
    [GCInventryType] NVarChar(50) NOT NULL,
    [ConfigCompleted] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[AccountsPayable] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [PONumber] NVarChar(50) NULL,
    [PODate] DateTime NULL,
    [GRVNumber] NVarChar(255) NULL,
    [GRVDate] DateTime NULL,
    [SupInvNo] NVarChar(50) NULL,
    [SupInvDate] DateTime NOT NULL,
    [SupInvExl] Money NOT NULL,
    [SupInvVAT] Money NOT NULL,
    [SupInvTotal] Money NOT NULL,
    [InvDueDate] DateTime NULL,
    [DiscountDueDate] DateTime NULL,
    [DatePaid] DateTime NULL,
    [PaymentRef] NVarChar(50) NULL,
    [Cheque] Bit NOT NULL,
    [EFT] Bit NOT NULL,
    [Cash] Bit NOT NULL,
    [AmountPaid] Float NULL,
    [Balance] Money NULL,
    [PaidInFull] Bit NOT NULL,
    [OtherDebit] Money NULL,
    [OtherCredit] Money NULL,
    [IsInternational] Bit NOT NULL,
    [IntTotal] Float NULL,
    [ExchRate] Float NULL,
    [IntAmountPaid] Float NULL,
    [IntBalance] Float NULL,
    [IsImportCost] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ACCStoredData] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TType] NVarChar(50) NULL,
    [Reference] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[AuditTrail] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DateAndTime] DateTime NULL,
    [UserName] NVarChar(50) NULL,
    [FunctionType] NVarChar(50) NULL,
    [ActionType] NVarChar(50) NULL,
    [ObjectID] NVarChar(MAX) NULL,
    [ObjectType] NVarChar(50) NULL,
    [ObjectName] NVarChar(MAX) NULL,
    [OldValue] NVarChar(MAX) NULL,
    [NewValue] NVarChar(MAX) NULL,
    [HostName] NVarChar(50) NULL,
    [IPAddress] NVarChar(50) NULL,
    [Reason] NVarChar(MAX) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FABranchInfo] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [BranchCode] NVarChar(50) NULL,
    [DealerTradingName] NVarChar(MAX) NULL,
    [DealersLicense] NVarChar(20) NULL,
    [ResponsiblePerson] NVarChar(50) NULL,
    [RespPersonCell] NVarChar(13) NULL,
    [RespPersonID] NVarChar(13) NULL,
    [RespPersonDesignation] NVarChar(50) NULL,
    [DealerEMail] NVarChar(MAX) NULL,
    [DealerPlace] NVarChar(50) NULL,
    [DealerRegisteredName] NVarChar(150) NULL,
    [SAPSProvince] NVarChar(MAX) NULL,
    [SAPSArea] NVarChar(50) NULL,
    [SAPSStation] NVarChar(50) NULL,
    [SAPSAreaCode] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAMake] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Make] NVarChar(MAX) NOT NULL,
    [IsActive] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvSerialnumbersNOTInFAReg] (
    [ISID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(30) NULL,
    [Warehouse] NVarChar(30) NULL,
    [SerialNumber] NVarChar(30) NULL,
    [CostPrice] Float NULL,
    [OrderNumber] NVarChar(30) NULL,
    [GRVNumber] NVarChar(30) NULL,
    [Objectnumber] NVarChar(30) NULL,
    [AlternateSerialNumber] NVarChar(50) NULL,
    [TransactionClosed] Bit NULL,
    [Objecttype] NVarChar(30) NULL,
    [ObjectReceived] DateTime NULL,
    [ObjectDelivered] DateTime NULL,
    [SerialBarcodeImage] Image NULL,
    [Dispatched] Bit NULL,
    [DispDate] DateTime NULL,
    [FARegID] Int NULL,
    [TransStore] Bit NULL,
    [SellingPrice] Float NULL
)
GO
CREATE TABLE [dbo].[GRVDicountsLines] (
    [SupplierNumber] NVarChar(50) NULL,
    [GRVNumber] NVarChar(50) NULL,
    [DeliveryDate] DateTime NULL,
    [Total] Float NULL
)
GO
CREATE TABLE [dbo].[GRVDiscountsHeader] (
    [SupplierNumber] NVarChar(50) NULL,
    [GRVNumber] NVarChar(50) NULL,
    [DeliveryDate] DateTime NULL,
    [Discount] Float NULL
)
GO
CREATE TABLE [dbo].[SupplierJournalDiscounts] (
    [Supplier] NVarChar(50) NULL,
    [JournalDate] DateTime NULL,
    [Amount] Float NULL
)
GO
CREATE TABLE [dbo].[DepositInvConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DepositGroup] NVarChar(50) NOT NULL,
    [DepositType] NVarChar(50) NOT NULL,
    [DepositBrand] NVarChar(50) NOT NULL,
    [PercDeposit] Float NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DepositParametersInv] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [EnableMinimumDeposit] Bit NOT NULL,
    [MinimumDepositPerc] Float NOT NULL,
    [AllAccInvoices] Bit NOT NULL,
    [EnableAccInvoiceEmail] BIT NOT NULL,
    [EnableMoolahMemberComms] BIT NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Training_Book] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TrainingBook] NVarChar(50) NULL,
    [Description] NVarChar(MAX) NULL,
    [Serialized] Bit NULL,
    [Course_ID] Int NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Training_Booking] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TrainingNumber] NVarChar(15) NULL,
    [TrainingType] NVarChar(20) NULL,
    [Description] NVarChar(MAX) NULL,
    [Location] NVarChar(30) NULL,
    [Subject] NVarChar(30) NULL,
    [CustomerName] NVarChar(20) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerIDNo] NVarChar(15) NULL,
    [CustomerCell] NVarChar(15) NULL,
    [CustomerMail] NVarChar(50) NULL,
    [StartDate] DateTime NULL,
    [EndDate] DateTime NULL,
    [BookingTime] Time NULL,
    [Status] Bit NULL,
    [AllDay] Bit NULL,
    [Label] NVarChar(20) NULL,
    [ResourceID] Int NULL,
    [RecurrenceInfo] NVarChar(50) NULL,
    [ReminderInfo] NVarChar(50) NULL,
    [InvoiceRef] NVarChar(50) NULL,
    [QuotationRef] NVarChar(50) NULL,
    [Instructor] NVarChar(30) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Inventory] (
    [PartNumber] NVarChar(30) NULL,
    [Description] NVarChar(100) NULL,
    [Barcode] NVarChar(30) NULL,
    [InventoryGroup] NVarChar(30) NULL,
    [Active] Bit NULL,
    [InventoryType] NVarChar(30) NULL,
    [InventoryCategory] NVarChar(30) NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IsWholesale] Bit NOT NULL,
    [InventoryDivision] NVarChar(MAX) NULL,
    [Discontinued] Bit NULL,
    [Deleted] Bit NOT NULL,
    [OnOrderQty] Float NULL,
    [OnHandQty] Float NULL,
    [ReOrderPoint] Float NULL,
    [ReOrderQty] Float NULL,
    [StandardCost] Float NULL,
    [UnitPrice] Float NULL,
    [LastReceivedDate] DateTime NULL,
    [LastSellingDate] DateTime NULL,
    [Location] NVarChar(15) NULL,
    [Supplier] NVarChar(30) NULL,
    [NonStockItem] Bit NULL,
    [LastReceivedCost] Float NULL,
    [SpecialPrice] Float NULL,
    [SpecialPriceFromDate] DateTime NOT NULL,
    [SpecialPriceToDate] DateTime NOT NULL,
    [Notes] NText NULL,
    [LabourItem] Bit NULL,
    [Alert] Bit NULL,
    [Serialised] Bit NULL,
    [Standard] Bit NULL,
    [Category] Bit NULL,
    [LotSize] Bit NULL,
    [Quantity] Bit NULL,
    [SetAmt] Bit NULL,
    [Markup] Bit NULL,
    [InventoryGroupAlt2] NVarChar(30) NULL,
    [InventoryGroupAlt3] NVarChar(30) NULL,
    [AccountCode] NVarChar(30) NULL,
    [AltCode] NVarChar(30) NULL,
    [Unit] NVarChar(30) NULL,
    [Cloth] NVarChar(15) NULL,
    [Sise] NVarChar(15) NULL,
    [Colour] NVarChar(15) NULL,
    [CoreItem] Bit NULL,
    [BarcodeImage] Image NULL,
    [PrintPrice] Bit NULL,
    [WholesalePrice] Int NULL,
    [Clearance] Bit NULL,
    [Picture] Image NULL,
    [Imported] Bit NULL,
    [InternationalCost] Float NULL,
    [ImportDutyPercentage] Float NULL,
    [BOM] Bit NULL,
    [Metal] Bit NULL,
    [Wood] Bit NULL,
    [Other] Bit NULL,
    [TransportCostPerc] Int NULL,
    [Specifications] NText NULL,
    [LabourTime] SmallInt NULL,
    [Thumbnail] Image NULL,
    [MarkUpPerc] Decimal(18,2) NULL,
    [Counted] Float NULL,
    [PublishWeb] Bit NOT NULL,
    [WebPrice] Float NOT NULL,
    [WebUploaded] Bit NOT NULL,
    [WebActive] Bit NOT NULL,
    [LastWebOHQty] Int NOT NULL,
    [DateFromWeb] DateTime NOT NULL,
    [DateFromInv] DateTime NOT NULL,
    [CommissionPerc] Float NULL,
    [PayComm] Int NULL,
    [CommissionDateFrom] Date NULL,
    [CommissionDateTo] Date NULL,
    [NotTally] Bit NULL,
    [ConsOHQty] Float NOT NULL,
    [ConsOOQty] Float NOT NULL,
    [Posted] Bit NOT NULL,
    [TaxType] NVarChar(20) NOT NULL,
    [Units] Float NOT NULL,
    [FAAction] NVarChar(MAX) NOT NULL,
    [FAType] NVarChar(150) NOT NULL,
    [FACalibreCode] Int NOT NULL,
    [FAModel] NVarChar(150) NOT NULL,
    [LastActionDate] DateTime NULL,
    [MasterAction] Bit NOT NULL,
    [BarcodeChanged] Bit NOT NULL,
    [SellingChanged] Bit NOT NULL,
    [ItemcodeChanged] Bit NOT NULL,
    [ItemcodeFrom] NVarChar(100) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[WareHouse] (
    [WarehouseShortName] NVarChar(20) NOT NULL,
    [WareHouseName] NVarChar(30) NULL,
    [Address1] NVarChar(20) NULL,
    [Address2] NVarChar(20) NULL,
    [Address3] NVarChar(20) NULL,
    [Address4] NVarChar(20) NULL,
    [AddressCode] NVarChar(5) NULL,
    [PostalAddress1] NVarChar(20) NULL,
    [PostalAddress2] NVarChar(20) NULL,
    [PostalAddress3] NVarChar(20) NULL,
    [PostalAddress4] NVarChar(30) NULL,
    [PostalAddressCode] NVarChar(5) NULL,
    [TelCode] NVarChar(5) NULL,
    [TelNumber] NVarChar(10) NULL,
    [FaxCode] NVarChar(5) NULL,
    [FaxNumber] NVarChar(10) NULL,
    [CellNumber] NVarChar(10) NULL,
    [EmailAddress] NVarChar(50) NULL,
    [ContactName] NVarChar(30) NULL,
    [Alert] Bit NOT NULL,
    [Account] Bit NOT NULL,
    [AccountNumber] NVarChar(20) NULL,
    [Notes] NText NULL,
    [IsWorkshop] Bit NOT NULL,
    PRIMARY KEY ([WarehouseShortName])
)
GO
CREATE TABLE [dbo].[SupplierInvoiceHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierInvoiceNumber] NVarChar(50) NOT NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [SupplierName] NVarChar(MAX) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [ByUser] NVarChar(50) NULL,
    [InvoiceDate] DateTime NULL,
    [Exclusive] Float NOT NULL,
    [VAT] Float NOT NULL,
    [Inclusive] Float NOT NULL,
    [Notes] NText NULL,
    [Vatable] Bit NOT NULL,
    [Posted] Bit NOT NULL,
    [IsInternational] Bit NOT NULL,
    [Currency] NVarChar(20) NOT NULL,
    [ExchangeRate] Float NOT NULL,
    [Closed] Bit NOT NULL,
    [Paid] Bit NOT NULL,
    [DefaultExpenseAccount] NVarChar(50) NOT NULL,
    [FileID] UniqueIdentifier NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CashUpRecon] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CashUpDate] DateTime NOT NULL,
    [CashDrawer] NVarChar(MAX) NOT NULL,
    [Branch] NVarChar(50) NOT NULL,
    [CashFloat] Float NOT NULL,
    [Cash10cQty] Int NOT NULL,
    [Cash20cQty] Int NOT NULL,
    [Cash50cQty] Int NOT NULL,
    [CashR1Qty] Int NOT NULL,
    [CashR2Qty] Int NOT NULL,
    [CashR5Qty] Int NOT NULL,
    [CashR10Qty] Int NOT NULL,
    [CashR20Qty] Int NOT NULL,
    [CashR50Qty] Int NOT NULL,
    [CashR100Qty] Int NOT NULL,
    [CashR200Qty] Int NOT NULL,
    [Cash10cAmt] Float NOT NULL,
    [Cash20cAmt] Float NOT NULL,
    [Cash50cAmt] Float NOT NULL,
    [CashR1Amt] Float NOT NULL,
    [CashR2Amt] Float NOT NULL,
    [CashR5Amt] Float NOT NULL,
    [CashR10Amt] Float NOT NULL,
    [CashR20Amt] Float NOT NULL,
    [CashR50Amt] Float NOT NULL,
    [CashR100Amt] Float NOT NULL,
    [CashR200Amt] Float NOT NULL,
    [TotalCash] Float NOT NULL,
    [BankCash] Float NOT NULL,
    [Difference] Float NOT NULL,
    [CashUncapturedRefunds] Float NOT NULL,
    [CashUncapturedCashOut] Float NOT NULL,
    [CashReconciled] Bit NOT NULL,
    [CreditCardTransactions] NVarChar(MAX) NULL,
    [CreditCardTotal] Float NOT NULL,
    [CreditCardReconciled] Bit NULL,
    [CreditCardDifference] Float NOT NULL,
    [BankTransferTransactions] NVarChar(MAX) NULL,
    [BankTransferTotal] Float NOT NULL,
    [BankTransferReconciled] Bit NOT NULL,
    [BankTransferDifference] Float NOT NULL,
    [DrawerBalanced] Bit NOT NULL,
    [DrawerDIfference] Float NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[rptCustomerAgeingSub2] (
    [CustomerNumber] NVarChar(20) NULL,
    [SumOf120Days] Float NULL,
    [SumOf90Days] Float NULL,
    [SumOf60Days] Float NULL,
    [SumOf30Days] Float NULL,
    [SumOfCurrent] Float NULL,
    [SumOfPayments] Float NULL
)
GO
CREATE TABLE [dbo].[LegallyArmedLine] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[BranchConnection] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CustomerEmailAddress] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DefaultMSPSection] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FALocation] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FileDocTypeCategory] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LAApplicationType] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LAFAType] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LAMotivationTypeOption] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LAMotivationType] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LASupportiveDoc] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LegallyArmedSuppDocument] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[StockListTA] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Till] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UserCommission] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UserGroupAccess] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UserSignature] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ECOMClient] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ECOMConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ECOMOrderHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ECOMOrderLine] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ECOMPaymentInfo] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Folders] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAModel] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FACapture] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Job_Card_Product] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CashUpReconNote] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAAction] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LBConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LBItem] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LayByAgreement] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[rptSAP350A] (
    [ID] Int NOT NULL
)
GO
CREATE TABLE [dbo].[InventoryBarcodeDuplicates] (
    [ID] Int NOT NULL
)
GO
CREATE TABLE [dbo].[InventoryPartNumberDuplicates] (
    [ID] Int NOT NULL
)
GO
CREATE TABLE [dbo].[LayByNotCancelledMB] (
    [ID] Int NOT NULL
)
GO
CREATE TABLE [dbo].[CashUpReconNoPMRecord] (
    [ID] Int NOT NULL
)
GO
CREATE TABLE [dbo].[Payment] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Payment Type] NVarChar(50) NULL,
    [PaymentDate] DateTime NOT NULL,
    [Cashed Up] Bit NOT NULL,
    [BranchCode] NVarChar(50) NULL,
    [AmountDue] Float NULL,
    [BankTransfer] Float NULL,
    [CreditCard] Float NULL,
    [Cash] Float NULL,
    [Cheque] Float NULL,
    [Voucher] Float NULL,
    [Change] Float NULL,
    [Loyalty] Float NULL,
    [Account] Float NULL,
    [CashDrawer] NVarChar(50) NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [Receipt Number] NVarChar(50) NULL,
    [User] NVarChar(50) NULL,
    [TillNo] NVarChar(50) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(50) NULL,
    [CustomerAccount] NVarChar(50) NULL,
    [JobNumber] NVarChar(50) NULL,
    [VoucherNumber] NVarChar(50) NULL,
    [Reference] NVarChar(50) NULL,
    [Reconciled] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PaymentTrans] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Payment Type] NVarChar(50) NULL,
    [PaymentDate] DateTime NOT NULL,
    [Cashed Up] Bit NOT NULL,
    [BranchCode] NVarChar(50) NULL,
    [AmountDue] Float NULL,
    [BankTransfer] Float NULL,
    [CreditCard] Float NULL,
    [Cash] Float NULL,
    [Cheque] Float NULL,
    [Voucher] Float NULL,
    [Change] Float NULL,
    [Loyalty] Float NULL,
    [Account] Float NULL,
    [CashDrawer] NVarChar(50) NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [Receipt Number] NVarChar(50) NULL,
    [User] NVarChar(50) NULL,
    [TillNo] NVarChar(50) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(50) NULL,
    [CustomerAccount] NVarChar(50) NULL,
    [JobNumber] NVarChar(50) NULL,
    [VoucherNumber] NVarChar(50) NULL,
    [Reference] NVarChar(50) NULL,
    [Reconciled] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[OrderHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [OrderNumber] NVarChar(50) NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [SupplierName] NVarChar(100) NULL,
    [AccountNumber] NVarChar(20) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [User] NVarChar(50) NULL,
    [Type] NVarChar(50) NULL,
    [OrderDate] DateTime NOT NULL,
    [SubTotal] Float NOT NULL,
    [Discount] Float NOT NULL,
    [Exclusive] Float NOT NULL,
    [VAT] Float NOT NULL,
    [Inclusive] Float NOT NULL,
    [Notes] NText NULL,
    [GRV] Bit NOT NULL,
    [Closed] Bit NOT NULL,
    [WarehouseShortName] NVarChar(20) NULL,
    [NoVat] Bit NOT NULL,
    [PPO] Bit NOT NULL,
    [EDDate] DateTime NOT NULL,
    [Cancelled] Bit NOT NULL,
    [CancelReason] NVarChar(50) NULL,
    [IsInternational] Bit NOT NULL,
    [InternationalCost] Float NULL,
    [SCurrency] NVarChar(10) NULL,
    [Completed] Bit NOT NULL,
    [ExchRate] Float NOT NULL,
    [POPO] Bit NOT NULL,
    [GRVCount] Int NOT NULL,
    [StockList] NVarChar(50) NULL,
    [IsConsignment] Bit NULL,
    [UseAddr2] Bit NULL,
    [DiscountPerc] Float NOT NULL,
    [InternationalDiscount] Float NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[QuoteHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [QuoteNumber] NVarChar(50) NULL,
    [QuoteDate] DateTime NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(50) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [OrderNumber] NVarChar(50) NULL,
    [JobNumber] NVarChar(50) NULL,
    [InvoiceNumber] NVarChar(30) NULL,
    [User] NVarChar(50) NULL,
    [Inclusive] Float NOT NULL,
    [Accepted] Bit NOT NULL,
    [Invoiced] Bit NOT NULL,
    [TransactionClosed] Bit NOT NULL,
    [DNPrinted] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryBackOrder] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [BONumber] NVarChar(50) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(50) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [RequiredDate] DateTime NULL,
    [OrderUser] NVarChar(50) NULL,
    [Inclusive] Float NOT NULL,
    [Closed] Bit NOT NULL,
    [ClosedDate] DateTime NULL,
    [Cancelled] Bit NOT NULL,
    [CancelledBy] NVarChar(50) NULL,
    [Completed] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryBackOrderLine] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [BONumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [AliasItemcode] NVarChar(50) NULL,
    [SupplierID] Int NULL,
    [RequiredQty] Float NULL,
    [InvoiceQty] Float NULL,
    [ReceivedQty] Float NULL,
    [OutstandingQty] Float NULL,
    [Ordered] Bit NULL,
    [OrderPlaced] Bit NULL,
    [OrderPlacedDate] DateTime NULL,
    [PONumber] NVarChar(50) NULL,
    [ExpectedDate] DateTime NULL,
    [GRVed] Bit NULL,
    [GRVNumber] NVarChar(50) NULL,
    [GRVDate] DateTime NULL,
    [Invoiced] Bit NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [CustDelivered] Bit NULL,
    [DeliverDate] DateTime NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[GRVHeader] (
    [GRVID] Int IDENTITY(1,1) NOT NULL,
    [GRVNumber] NVarChar(50) NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [SupplierName] NVarChar(100) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [DeliveryDate] DateTime NULL,
    [InvoiceNo] NVarChar(50) NULL,
    [WarehouseShortName] NVarChar(20) NULL,
    [Exclusive] Float NULL,
    [VAT] Float NULL,
    [Inclusive] Float NULL,
    [DiscountPerc] Float NULL,
    [IsConsignment] Bit NULL,
    [PreGrv] Bit NULL,
    [ImportCostsDone] Bit NULL,
    PRIMARY KEY ([GRVID])
)
GO
CREATE TABLE [dbo].[TransfersIBTHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IBTNumber] NVarChar(50) NOT NULL,
    [IBTDate] DateTime NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(50) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [VATNumber] NVarChar(50) NULL,
    [OrderNumber] NVarChar(50) NULL,
    [VAT] Float NOT NULL,
    [Inclusive] Float NOT NULL,
    [IsConsignment] Bit NOT NULL,
    [Processed] Bit NOT NULL,
    [TransactionClosed] Bit NOT NULL,
    [TransactionCancelled] Bit NULL,
    [CancelReason] NVarChar(50) NULL,
    [BranchGRV] Bit NULL,
    [BranchGRVNumber] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TransfersIBTSerialNumbers] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IBTNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [SerialNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [FARegID] Int NULL,
    [IsFirearm] Bit NOT NULL,
    [Dispatched] Bit NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CCVLine] (
    [CCVLineID] Int IDENTITY(1,1) NOT NULL,
    [CCVNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [AliasItemcode] NVarChar(50) NULL,
    [WareHouse] NVarChar(50) NULL,
    [Quantity] Float NULL,
    [UnitPrice] Float NULL,
    [Total] Float NULL,
    [Dispatched] Bit NULL,
    [Received] Bit NULL,
    PRIMARY KEY ([CCVLineID])
)
GO
CREATE TABLE [dbo].[SerialTransaction] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Warehouse] NVarChar(50) NULL,
    [SerialNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [TransactionType] NVarChar(30) NULL,
    [TransactionNumber] NVarChar(50) NULL,
    [User] NVarChar(50) NULL,
    [TransDate] DateTime NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CodeLinksTB] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InventoryType] NVarChar(100) NULL,
    [InventoryBrand] NVarChar(100) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CodeLinksGT] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InventoryGroup] NVarChar(100) NULL,
    [InventoryType] NVarChar(100) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[transaction_numbers] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TransID] NVarChar(10) NULL,
    [Branch] NVarChar(50) NULL,
    [SequenceNo] Int NOT NULL,
    [Number] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[transaction_numbers_temp] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SequenceNo] NVarChar(50) NULL,
    [Branch] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LBPayment] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LayByID] Int NOT NULL,
    [JournalDate] DateTime NOT NULL,
    [JournalType] NVarChar(50) NULL,
    [ReceiptNumber] NVarChar(50) NULL,
    [Client] NVarChar(50) NULL,
    [Amount] Float NOT NULL,
    [ByUser] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ToDoNotes] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LinkIDKey] Int NOT NULL,
    [Notes] NText NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Training_Course] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TrainingType_ID] Int NOT NULL,
    [TrainingCourse] NVarChar(100) NULL,
    [Description] NVarChar(MAX) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Training_Type] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TrainingType] NVarChar(100) NULL,
    [Description] NVarChar(MAX) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DefaultPrinter] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [UserName] NVarChar(50) NULL,
    [CPUID] NVarChar(100) NULL,
    [DefaultPrinter] NVarChar(255) NULL,
    [ReceiptPrinter] NVarChar(255) NULL,
    [LabelPrinter] NVarChar(255) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[StockListInfo] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [StockList] NVarChar(50) NULL,
    [ListWarehouse] NVarChar(50) NULL,
    [Imported] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UserWarehouses] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [UserID] Int NOT NULL,
    [User] NVarChar(50) NULL,
    [WarehouseShortName] NVarChar(20) NULL,
    [Active] Bit NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UserGroup] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [GroupName] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UsersInGroup] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [GroupName] NVarChar(50) NULL,
    [UserName] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Title] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Title] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SupplierDebitNoteHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DebitNoteNumber] NVarChar(50) NOT NULL,
    [DebitNoteDate] DateTime NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [Inclusive] Float NOT NULL,
    [Closed] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Module] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(100) NULL,
    [Key] NVarChar(255) NULL,
    [Active] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PFFinanceItem] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LoanApplicationID] Int NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PFQuoteReportInfo] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [QuoteID] Int NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryVarCost] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(30) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryAliasWarehouse] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Alias] NVarChar(MAX) NOT NULL,
    [WareHouse] NVarChar(50) NULL,
    [OnHandQty] Int NOT NULL,
    [ConsOnHandQty] Int NULL,
    [KeepID] Int NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UserMessage] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [UserID] Int NOT NULL,
    [MessageID] Int NOT NULL,
    [MessageClass] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DefaultMessages] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [MessageSubClass] Int NOT NULL,
    [Message] NText NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TransferRequestHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TRNumber] NVarChar(50) NOT NULL,
    [FromBranchCode] NVarChar(50) NOT NULL,
    [RequestSent] Bit NULL,
    [Completed] Bit NOT NULL,
    [Cancelled] Bit NOT NULL,
    [CancelReason] NVarChar(50) NULL,
    [IBTCreated] Bit NULL,
    [IBTNumber] NVarChar(50) NULL,
    [IBTDate] DateTime NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[IWTHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IWTNumber] NVarChar(50) NULL,
    [IWTDate] DateTime NULL,
    [WarehouseFrom] NVarChar(50) NULL,
    [WarehouseTo] NVarChar(50) NULL,
    [Total] Float NULL,
    [Processed] Bit NOT NULL,
    [TransactionClosed] Bit NOT NULL,
    [IsFromStockList] Bit NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[IWTLine] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IWTNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [Description] NVarChar(MAX) NULL,
    [WarehouseFrom] NVarChar(50) NULL,
    [AvailableQty] Float NULL,
    [InvAvailQty] Float NULL,
    [ConsAvailQty] Float NULL,
    [TransferQty] Float NULL,
    [InvQty] Float NULL,
    [ConsQty] Float NULL,
    [UnitCost] Float NULL,
    [Total] Float NULL,
    [IsConsignment] Bit NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[IWTSerials] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IWTNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [SerialNumber] NVarChar(50) NULL,
    [FARegID] Int NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CashDisb] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DisbursementNo] NVarChar(50) NULL,
    [DisbDate] DateTime NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [PaymentNumber] NVarChar(50) NULL,
    [DisbAmount] Float NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CashDisbPays] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DisbursementNo] NVarChar(50) NULL,
    [SupInvNo] NVarChar(50) NULL,
    [RemitAmount] Float NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Divisions] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DefaultWareHouse] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FANotes] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SerialNumber] NVarChar(50) NULL,
    [Notes] NText NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAVerifyHistory] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [FARegID] Int NULL,
    [ItemCode] NVarChar(50) NULL,
    [SerialNumber] NVarChar(50) NULL,
    [VerifyDate] DateTime NULL,
    [VerifyPeriod] NVarChar(50) NULL,
    [VerifyType] NVarChar(50) NULL,
    [VerifyUser] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAVerifyPeriod] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [FAVerifyPeriod] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvoiceSerials] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [SerialNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [FARegID] Int NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ServiceDocket] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [SupplierName] NVarChar(100) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[StockListFull] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [StockList] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [Barcode] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [Location] NVarChar(50) NULL,
    [SupplierID] Int NULL,
    [ReqHandQty] Float NULL,
    [POrdered] Bit NULL,
    [Finalized] Bit NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SupplierCommunication] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [CommDate] DateTime NULL,
    [Sender] NVarChar(50) NULL,
    [Subject] NVarChar(255) NULL,
    [Message] NText NULL,
    [EmailAddress] NVarChar(255) NULL,
    [TelCellNumber] NVarChar(50) NULL,
    [Attachment] NVarChar(MAX) NULL,
    [TypeMAIL] Bit NULL,
    [TypeSMS] Bit NULL,
    [TempKey] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TermsCond] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DocName] NVarChar(50) NULL,
    [TANDC] NText NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UserEmails] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [UserID] Int NOT NULL,
    [UserEmail] NVarChar(255) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Files] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [FileData] VarBinary(MAX) NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[FIREARMSALL] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [REG] NVarChar(255) NULL,
    [DATE] NVarChar(255) NULL,
    [NAME] NVarChar(255) NULL,
    [ADDRESS] NVarChar(255) NULL,
    [IDNO] NVarChar(255) NULL,
    [TYPE] NVarChar(255) NULL,
    [MODEL] NVarChar(255) NULL,
    [CALIBRE] NVarChar(255) NULL,
    [SERNUM] NVarChar(255) NULL,
    [ETC] Float NULL,
    [Field11] NVarChar(255) NULL,
    [INVOICENO] NVarChar(20) NULL,
    [INVOICEDATE] NVarChar(255) NULL,
    [JOBNO] NVarChar(20) NULL,
    [JOBOPENDATE] NVarChar(255) NULL,
    [JOBDISPDATE] NVarChar(255) NULL,
    [DISPStatus] NVarChar(255) NULL,
    [OnHand] Bit NULL,
    [TransferEstate] Bit NULL,
    [StorageOnly] Bit NULL,
    [LastStockVerify] DateTime NULL,
    [UpdatedBy] NVarChar(20) NULL,
    [Location] NVarChar(30) NULL,
    [Verify] Bit NULL,
    [Dispatched] Bit NULL,
    [AwaitingLicense] Bit NULL,
    [AwaitingDel] Bit NULL,
    [DispatchDate] DateTime NULL,
    [RecName] NVarChar(MAX) NULL,
    [RecAddress] NVarChar(MAX) NULL,
    [RecIDNo] NVarChar(MAX) NULL,
    [ReceivedDate] DateTime NULL,
    [PINumber] NVarChar(50) NULL,
    [FAAction] NVarChar(50) NOT NULL,
    [FACalibreCode] Int NOT NULL,
    [FrameSerialNumber] NVarChar(255) NOT NULL,
    [FrameMake] NVarChar(255) NOT NULL,
    [FrameMakeFrame] NVarChar(255) NOT NULL,
    [ReceiverSerialNumber] NVarChar(255) NOT NULL,
    [ReceiverMake] NVarChar(255) NOT NULL,
    [LastActionDate] DateTime NOT NULL,
    [OnAuction] Bit NOT NULL,
    [SupplierNumber] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvROQ] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [ItemCode] NVarChar(50) NOT NULL,
    [IsAlias] Bit NOT NULL,
    [AliasItemCode] NVarChar(MAX) NOT NULL,
    [ROL] Int NOT NULL,
    [ROQ1] Int NOT NULL,
    [ROQ2] Int NOT NULL,
    [ROQ3] Int NOT NULL,
    [ROQ4] Int NOT NULL,
    [ROQ5] Int NOT NULL,
    [ROQ6] Int NOT NULL,
    [ROQ12] Int NOT NULL,
    [OverStock] Int NOT NULL,
    [LastDateProcessed] DateTime NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[FAAmmoCals] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [Itemcode] NVarChar(MAX) NOT NULL,
    [Barcode] NVarChar(50) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [FACal] NVarChar(50) NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[FAAmmoConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [AMMOGroup] NVarChar(50) NOT NULL,
    [AMMOType] NVarChar(50) NOT NULL,
    [AMMOBrand] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [UFASupplierEnable] Bit NOT NULL,
    [UFASupplierNumber] NVarChar(50) NOT NULL,
    [UFASupplierName] NVarChar(MAX) NOT NULL,
    [FAGroup] NVarChar(50) NOT NULL,
    [UFAItemcode] NVarChar(50) NOT NULL,
    [FADispatchInvoiceRequired] Bit NOT NULL,
    [CFRSupplierNumber] NVarChar(50) NOT NULL,
    [CFRSupplierName] NVarChar(MAX) NOT NULL,
    [UseSignPad] Bit NOT NULL,
    [UseSavedSignature] Bit NOT NULL,
    [Signature] Image NULL,
    [SignatureOn271] Bit NOT NULL,
    [EnableFAAmmo] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SupplierDebitNoteLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DebitNoteID] Int NOT NULL,
    [DebitNoteNumber] NVarChar(50) NOT NULL,
    [PartNumber] NVarChar(50) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [DebitQuantity] Float NOT NULL,
    [InvoiceQuantity] Float NOT NULL,
    [UnitPrice] Float NOT NULL,
    [Total] Float NOT NULL,
    [TAX] Float NOT NULL,
    [Warehouse] NVarChar(50) NOT NULL,
    [DefaultExpenseAccount] NVarChar(50) NOT NULL,
    [Posted] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SupplierInvoiceLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InvoiceID] Int NOT NULL,
    [SupplierInvoiceNumber] NVarChar(50) NOT NULL,
    [PartNumber] NVarChar(50) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [Quantity] Float NOT NULL,
    [UnitPrice] Float NOT NULL,
    [Total] Float NOT NULL,
    [TAX] Float NOT NULL,
    [Warehouse] NVarChar(50) NOT NULL,
    [DefaultExpenseAccount] NVarChar(50) NOT NULL,
    [Posted] Bit NOT NULL,
    [DebitQty] Float NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FADealerInfo] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DealerTradingName] NVarChar(150) NULL,
    [LICNO01] NVarChar(1) NULL,
    [LICNO02] NVarChar(1) NULL,
    [LICNO03] NVarChar(1) NULL,
    [LICNO04] NVarChar(1) NULL,
    [LICNO05] NVarChar(1) NULL,
    [LICNO06] NVarChar(1) NULL,
    [LICNO07] NVarChar(1) NULL,
    [LICNO08] NVarChar(1) NULL,
    [LICNO09] NVarChar(1) NULL,
    [LICNO10] NVarChar(1) NULL,
    [RespPerson] NVarChar(50) NULL,
    [RespPersonCell] NVarChar(13) NULL,
    [RespPersonID] NVarChar(13) NULL,
    [RespPersonDesignation] NVarChar(50) NULL,
    [DealerEMail] NVarChar(MAX) NULL,
    [DealerPlace] NVarChar(50) NULL,
    [DealerRegisteredName] NVarChar(150) NULL,
    [SAPSProvince] NVarChar(MAX) NULL,
    [SAPSArea] NVarChar(50) NULL,
    [SAPSStation] NVarChar(50) NULL,
    [SAPSAreaCode] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FACalibre] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CalibreCode] NVarChar(50) NULL,
    [Calibre] NVarChar(MAX) NULL,
    [FirearmType] NVarChar(MAX) NULL,
    [IsActive] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAType] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [FAType] NVarChar(MAX) NULL,
    [IsActive] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAStockTake] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [StockTakePeriod] NVarChar(50) NOT NULL,
    [CountDate] DateTime NOT NULL,
    [FARegID] Int NOT NULL,
    [SerialNumber] NVarChar(50) NOT NULL,
    [RegNumber] NVarChar(50) NOT NULL,
    [ItemCode] NVarChar(MAX) NOT NULL,
    [WareHouse] NVarChar(50) NOT NULL,
    [FAStatus] NVarChar(50) NOT NULL,
    [FAType] NVarChar(50) NOT NULL,
    [FAMake] NVarChar(50) NOT NULL,
    [FACalibre] NVarChar(MAX) NOT NULL,
    [Finalized] Bit NOT NULL,
    [IsStock] Bit NOT NULL,
    [WHOH] Int NOT NULL,
    [TotalOH] Int NOT NULL,
    [Location] NVarChar(50) NOT NULL,
    [NotFound] Bit NOT NULL,
    [LRC] Float NOT NULL,
    [VarianceCount] Int NOT NULL,
    [VarianceAmount] Float NOT NULL,
    [BranchCode] NVarChar(50) NOT NULL,
    [FinalizedDate] DateTime NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FIREARMSALLBackUp] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [REG] NVarChar(255) NULL,
    [DATE] NVarChar(255) NULL,
    [NAME] NVarChar(255) NULL,
    [ADDRESS] NVarChar(255) NULL,
    [IDNO] NVarChar(255) NULL,
    [TYPE] NVarChar(255) NULL,
    [MODEL] NVarChar(255) NULL,
    [CALIBRE] NVarChar(255) NULL,
    [SERNUM] NVarChar(255) NULL,
    [ETC] Float NULL,
    [Field11] NVarChar(255) NULL,
    [INVOICENO] NVarChar(20) NULL,
    [INVOICEDATE] NVarChar(255) NULL,
    [JOBNO] NVarChar(20) NULL,
    [JOBOPENDATE] NVarChar(255) NULL,
    [JOBDISPDATE] NVarChar(255) NULL,
    [DISPStatus] NVarChar(255) NULL,
    [OnHand] Bit NULL,
    [TransferEstate] Bit NULL,
    [StorageOnly] Bit NULL,
    [LastStockVerify] DateTime NULL,
    [UpdatedBy] NVarChar(20) NULL,
    [Location] NVarChar(30) NULL,
    [Verify] Bit NULL,
    [Dispatched] Bit NULL,
    [AwaitingLicense] Bit NULL,
    [AwaitingDel] Bit NULL,
    [DispatchDate] DateTime NULL,
    [RecName] NVarChar(MAX) NULL,
    [RecAddress] NVarChar(MAX) NULL,
    [RecIDNo] NVarChar(MAX) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FindduplicatesforInventoryAlias] (
    [AliasBarcode] NVarChar(50) NOT NULL,
    [Itemcode] NVarChar(MAX) NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [Alias] NVarChar(MAX) NOT NULL
)
GO
CREATE TABLE [dbo].[CashUpSR] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [BranchId] Int NOT NULL,
    [CUDate] Date NOT NULL,
    [Sales] Float NOT NULL,
    [AccPayments] Float NOT NULL,
    [RefundAndCredit] Float NOT NULL,
    [VouchersA] Float NOT NULL,
    [LoyaltyPaymentsA] Float NOT NULL,
    [FinPayments] Float NOT NULL,
    [TotalA] Float NOT NULL,
    [Cash] Float NOT NULL,
    [Card] Float NOT NULL,
    [BankEFT] Float NOT NULL,
    [Expenses] Float NOT NULL,
    [LoyaltyPaymentsB] Float NOT NULL,
    [VouchersB] Float NOT NULL,
    [TotalB] Float NOT NULL,
    [Variance] Float NOT NULL,
    [Completed] Bit NOT NULL,
    [Notes] NVarChar(MAX) NOT NULL,
    [ErrorNotes] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[StockTakeQ] (
    [StockTakePeriod] NChar(10) NOT NULL,
    [Barcode] NChar(30) NOT NULL,
    [Qty] Float NOT NULL,
    [Location] NChar(30) NOT NULL,
    [STDate] DateTime NULL,
    [Warehouse] NChar(50) NULL,
    [IsSecondCount] Bit NOT NULL,
    [SCQty] Float NULL,
    [FirstScanUser] NChar(20) NULL,
    [SecondScanUser] NChar(20) NULL,
    [IsSerialItem] Bit NOT NULL,
    [SerialNumber] NVarChar(50) NULL,
    [SerialStatus] NVarChar(50) NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    [MasterID] Int NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Processed] Bit NOT NULL,
    [SecCountDate] DateTime NULL,
    [SecCountProcessed] Bit NOT NULL,
    [SecCountSerialStatus] NVarChar(50) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [Bin] NVarChar(50) NOT NULL,
    [ScannedItemcode] NVarChar(50) NOT NULL,
    [LRCost] Float NOT NULL,
    [OnHand] Float NOT NULL,
    [IsImport] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FirearmRETApplicants] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LOID] Int NULL,
    [FID] Int NULL,
    [ApplicantIDNo] NVarChar(20) NULL,
    [ApplicantName] NVarChar(100) NULL,
    [ApplicantAddress1] NVarChar(100) NULL,
    [ApplicantEmail] NVarChar(100) NULL,
    [ApplicantCell] NVarChar(25) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [ImpID] Int NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FirearmRETFirearms] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LOID] Int NULL,
    [APLID] Int NULL,
    [RegNumber] NVarChar(255) NULL,
    [SerNumber] NVarChar(255) NULL,
    [Type] NVarChar(255) NULL,
    [Model] NVarChar(255) NULL,
    [Calibre] NVarChar(255) NULL,
    [DateReceived] DateTime NULL,
    [TransactionType] NVarChar(255) NULL,
    [InvoiceNumber] NVarChar(255) NULL,
    [InvoiceDate] DateTime NULL,
    [LegalOwnerLicenseNumber] NVarChar(255) NULL,
    [ApplicantLicenseNumber] NVarChar(255) NULL,
    [PurchasePrice] Float NULL,
    [PurchaseDate] DateTime NULL,
    [SellingPrice] Float NULL,
    [DispatchDate] DateTime NULL,
    [Magazines] Bit NULL,
    [MagQty] SmallInt NULL,
    [Swivel] Bit NULL,
    [Sling] Bit NULL,
    [Scope] Bit NULL,
    [ScopeType] NVarChar(30) NULL,
    [ScopeSerialNumber] NVarChar(30) NULL,
    [Riflebag] Bit NULL,
    [Silencer] Bit NULL,
    [Other] NVarChar(255) NULL,
    [ReceivedBy] NVarChar(30) NULL,
    [DispatchedBy] NVarChar(50) NULL,
    [TransactionCompleted] Bit NULL,
    [FARegID] Int NULL,
    [StorageRate] Float NULL,
    [StorageLocation] NVarChar(30) NULL,
    [CollectionDate] DateTime NULL,
    [StorageReason] NVarChar(100) NULL,
    [CustNotes] NText NULL,
    [JobNumber] NVarChar(20) NULL,
    [JobDate] DateTime NULL,
    [TransStore] Bit NULL,
    [ImpID] Int NULL,
    [ItemCode] NVarChar(MAX) NULL,
    [Storage] Bit NOT NULL,
    [FAAction] NVarChar(50) NOT NULL,
    [CalibreCode] Int NOT NULL,
    [FAMake] NVarChar(50) NOT NULL,
    [FrameSerialNumber] NVarChar(255) NOT NULL,
    [FrameMakeFrame] NVarChar(255) NOT NULL,
    [ReceiverSerialNumber] NVarChar(255) NOT NULL,
    [ReceiverMake] NVarChar(255) NOT NULL,
    [TraceNumber] Int NOT NULL,
    [FADescription] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FirearmRETLegalOwner] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LegalOwnerIDNo] NVarChar(30) NULL,
    [LegalOwnerName] NVarChar(100) NULL,
    [LegalOwnerAddress] NVarChar(255) NULL,
    [EstateReference] NVarChar(100) NULL,
    [ReceivedBy] NVarChar(30) NULL,
    [ReceiveDate] DateTime NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [ImpID] Int NULL,
    [SAID] Bit NOT NULL,
    [CurrentOwnerInitial] NVarChar(4) NOT NULL,
    [CurrentOwnerResidentialAddress2] NVarChar(MAX) NOT NULL,
    [CurrentOwnerResidentialPostalCode] NVarChar(4) NOT NULL,
    [CurrentOwnerPostalAddress1] NVarChar(MAX) NOT NULL,
    [CurrentOwnerPostalAddress2] NVarChar(50) NOT NULL,
    [CurrentOwnerPostalPostalCode] NVarChar(4) NOT NULL,
    [CurrentOwnerTelHome] NVarChar(20) NOT NULL,
    [CurrentOwnerTelWork] NVarChar(20) NOT NULL,
    [CurrentOwnerFax] NVarChar(20) NOT NULL,
    [CurrentOwnerCell] NVarChar(20) NOT NULL,
    [CurrentOwnerEmail] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FirearmRETRespPerson] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TraceNumber] Int NOT NULL,
    [LegalOwnerID] Int NOT NULL,
    [ResponsiblePersonFullName] NVarChar(MAX) NOT NULL,
    [ResponsiblePersonSAID] Bit NOT NULL,
    [ResponsiblePersonID] NVarChar(20) NOT NULL,
    [ResponsiblePersonResidentialAddress1] NVarChar(MAX) NOT NULL,
    [ResponsiblePersonResidentialAddress2] NVarChar(50) NOT NULL,
    [ResponsiblePersonResidentialPostalCode] NVarChar(4) NOT NULL,
    [ResponsiblePersonPostalAddress1] NVarChar(MAX) NOT NULL,
    [ResponsiblePersonPostalAddress2] NVarChar(50) NOT NULL,
    [ResponsiblePersonPostalPostalCode] NVarChar(4) NOT NULL,
    [ResponsiblePersonCell] NVarChar(10) NOT NULL,
    [ReasonForTransfer] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ImportCosts] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierName] NVarChar(255) NULL,
    [SupplierNumber] NVarChar(255) NULL,
    [GRVNumber] NVarChar(255) NULL,
    [TransDate] DateTime NULL,
    [SupInvNo] NVarChar(50) NULL,
    [SupInvDate] DateTime NULL,
    [SupInvExl] Money NULL,
    [SupInvVAT] Money NULL,
    [SupInvTotal] Money NULL,
    [InvDueDate] DateTime NULL,
    [AccPID] Int NULL,
    [SuppCurrency] NVarChar(255) NULL,
    [ExchRate] Float NULL,
    [ImportDuty] Money NULL,
    [ImportDutyPer] Float NULL,
    [TransportCost] Money NULL,
    [TransportCostPer] Float NULL,
    [OtherCost] Money NULL,
    [OtherCostPer] Float NULL,
    [ClearDestFees] Money NULL,
    [ClearDestFeesPer] Float NULL,
    [AdvoloremTax] Money NULL,
    [AdvoloremTaxPer] Float NULL,
    [StorageCost] Money NULL,
    [StorageCostPer] Float NULL,
    [TotalCost] Money NULL,
    [TotalCostPer] Float NULL,
    [GRVAmount] Money NULL,
    [InventoryUpdated] Bit NOT NULL,
    [IntTransportCost] Money NULL,
    [IntTransportCostPer] Float NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvColours] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [ColourDesc] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvSnapShot] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DateAndTime] DateTime NOT NULL,
    [StoredData] Image NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryAlias] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Itemcode] NVarChar(MAX) NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [Alias] NVarChar(MAX) NOT NULL,
    [AliasBarcode] NVarChar(50) NOT NULL,
    [OnHandQty] Float NOT NULL,
    [ConsOnHandQty] Float NOT NULL,
    [LastReceivedDate] DateTime NOT NULL,
    [LastSellingDate] DateTime NOT NULL,
    [AltCost] Float NOT NULL,
    [AltSelling] Float NOT NULL,
    [OnOrderQty] Float NOT NULL,
    [BarcodeChanged] Bit NOT NULL,
    [SellingChanged] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryAltNumbers] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(255) NULL,
    [AltBarcode] NVarChar(255) NULL,
    [AltPartNumber] NVarChar(255) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryAssemblies] (
    [AssID] Int IDENTITY(1,1) NOT NULL,
    [AssPartNumber] NVarChar(30) NULL,
    [PartNumber] NVarChar(30) NULL,
    [Description] NVarChar(255) NULL,
    [Qty] Float NULL,
    [Cost] Float NULL,
    [Total] Float NULL,
    [WareHouse] NVarChar(30) NULL,
    PRIMARY KEY ([AssID])
)
GO
CREATE TABLE [dbo].[InventoryBrandsNotInCodes] (
    [InventoryCategory] NVarChar(30) NULL
)
GO
CREATE TABLE [dbo].[InventoryCodesWH] (
    [PartNumber] NVarChar(30) NULL,
    [CodeText] NVarChar(50) NULL
)
GO
CREATE TABLE [dbo].[InventoryColour] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Itemcode] NVarChar(MAX) NOT NULL,
    [ColourCode] NVarChar(50) NOT NULL,
    [ColourDesc] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryGroupsNotInCodes] (
    [InventoryGroup] NVarChar(30) NULL
)
GO
CREATE TABLE [dbo].[InventoryImpCostHistory] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(50) NULL,
    [CurrentCost] Money NULL,
    [NewCost] Money NULL,
    [IntCost] Money NULL,
    [ExchRate] Float NULL,
    [ImportCostPerc] Float NULL,
    [TransDate] DateTime NULL,
    [UserName] NVarChar(30) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventorySerialNumber] (
    [ISID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(30) NULL,
    [Warehouse] NVarChar(30) NULL,
    [SerialNumber] NVarChar(30) NULL,
    [CostPrice] Float NULL,
    [OrderNumber] NVarChar(30) NULL,
    [GRVNumber] NVarChar(30) NULL,
    [Objectnumber] NVarChar(30) NULL,
    [AlternateSerialNumber] NVarChar(50) NULL,
    [TransactionClosed] Bit NULL,
    [Objecttype] NVarChar(30) NULL,
    [ObjectReceived] DateTime NULL,
    [ObjectDelivered] DateTime NULL,
    [SerialBarcodeImage] Image NULL,
    [Dispatched] Bit NULL,
    [DispDate] DateTime NULL,
    [FARegID] Int NULL,
    [TransStore] Bit NULL,
    [SellingPrice] Float NULL,
    [FADescription] NVARCHAR(MAX) NOT NULL,
    PRIMARY KEY ([ISID])
)
GO
CREATE TABLE [dbo].[InventorySerialTransfer] (
    [PartNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [SerialNumber] NVarChar(50) NULL,
    [TransferDate] DateTime NULL
)
GO
CREATE TABLE [dbo].[InventorySize] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Itemcode] NVarChar(MAX) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [SizeDesc] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryTransaction] (
    [Warehouse] NVarChar(50) NULL,
    [TransactionType] NVarChar(30) NULL,
    [TransactionNumber] NVarChar(30) NULL,
    [PartNumber] NVarChar(30) NULL,
    [Quantity] Float NULL,
    [UnitCostPrice] Float NULL,
    [UnitSellingPrice] Float NULL,
    [Reason] NVarChar(255) NULL,
    [User] NVarChar(30) NULL,
    [DateTime] NVarChar(30) NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Posted] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryTypesNotInCodes] (
    [InventoryType] NVarChar(30) NULL
)
GO
CREATE TABLE [dbo].[InventoryWarehouse] (
    [PartNumber] NVarChar(30) NULL,
    [WareHouse] NVarChar(30) NULL,
    [OnHandQty] Float NULL,
    [OnOrderQty] Float NULL,
    [LastReceivedCost] Float NULL,
    [Location] NVarChar(30) NULL,
    [Active] SmallInt NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CostThis01] Float NOT NULL,
    [CostThis02] Float NOT NULL,
    [CostThis03] Float NOT NULL,
    [CostThis04] Float NOT NULL,
    [CostThis05] Float NOT NULL,
    [CostThis06] Float NOT NULL,
    [CostThis07] Float NOT NULL,
    [CostThis08] Float NOT NULL,
    [CostThis09] Float NOT NULL,
    [CostThis10] Float NOT NULL,
    [CostThis11] Float NOT NULL,
    [CostThis12] Float NOT NULL,
    [CostThis13] Float NOT NULL,
    [QtyBuyThis01] Float NOT NULL,
    [QtyBuyThis02] Float NOT NULL,
    [QtyBuyThis03] Float NOT NULL,
    [QtyBuyThis04] Float NOT NULL,
    [QtyBuyThis05] Float NOT NULL,
    [QtyBuyThis06] Float NOT NULL,
    [QtyBuyThis07] Float NOT NULL,
    [QtyBuyThis08] Float NOT NULL,
    [QtyBuyThis09] Float NOT NULL,
    [QtyBuyThis10] Float NOT NULL,
    [QtyBuyThis11] Float NOT NULL,
    [QtyBuyThis12] Float NOT NULL,
    [QtyBuyThis13] Float NOT NULL,
    [QtyAdjustThis01] Float NOT NULL,
    [QtyAdjustThis02] Float NOT NULL,
    [QtyAdjustThis03] Float NOT NULL,
    [QtyAdjustThis04] Float NOT NULL,
    [QtyAdjustThis05] Float NOT NULL,
    [QtyAdjustThis06] Float NOT NULL,
    [QtyAdjustThis07] Float NOT NULL,
    [QtyAdjustThis08] Float NOT NULL,
    [QtyAdjustThis09] Float NOT NULL,
    [QtyAdjustThis10] Float NOT NULL,
    [QtyAdjustThis11] Float NOT NULL,
    [QtyAdjustThis12] Float NOT NULL,
    [QtyAdjustThis13] Float NOT NULL,
    [QtySellThis01] Float NOT NULL,
    [QtySellThis02] Float NOT NULL,
    [QtySellThis03] Float NOT NULL,
    [QtySellThis04] Float NOT NULL,
    [QtySellThis05] Float NOT NULL,
    [QtySellThis06] Float NOT NULL,
    [QtySellThis07] Float NOT NULL,
    [QtySellThis08] Float NOT NULL,
    [QtySellThis09] Float NOT NULL,
    [QtySellThis10] Float NOT NULL,
    [QtySellThis11] Float NOT NULL,
    [QtySellThis12] Float NOT NULL,
    [QtySellThis13] Float NOT NULL,
    [AmtSellThis01] Float NOT NULL,
    [AmtSellThis02] Float NOT NULL,
    [AmtSellThis03] Float NOT NULL,
    [AmtSellThis04] Float NOT NULL,
    [AmtSellThis05] Float NOT NULL,
    [AmtSellThis06] Float NOT NULL,
    [AmtSellThis07] Float NOT NULL,
    [AmtSellThis08] Float NOT NULL,
    [AmtSellThis09] Float NOT NULL,
    [AmtSellThis10] Float NOT NULL,
    [AmtSellThis11] Float NOT NULL,
    [AmtSellThis12] Float NOT NULL,
    [AmtSellThis13] Float NOT NULL,
    [CostLast] Float NOT NULL,
    [QtyBuyLast] Float NOT NULL,
    [QtyAdjustLast] Float NOT NULL,
    [QtySellLast] Float NOT NULL,
    [AmtSellLast] Float NOT NULL,
    [Deleted] Bit NOT NULL,
    [ReceivedLast01] Float NULL,
    [ReceivedLast02] Float NULL,
    [ReceivedLast03] Float NULL,
    [ReceivedLast04] Float NULL,
    [ReceivedLast05] Float NULL,
    [ReceivedLast06] Float NULL,
    [ReceivedLast07] Float NULL,
    [ReceivedLast08] Float NULL,
    [ReceivedLast09] Float NULL,
    [ReceivedLast10] Float NULL,
    [ReceivedLast11] Float NULL,
    [ReceivedLast12] Float NULL,
    [ReceivedThis01] Float NULL,
    [ReceivedThis02] Float NULL,
    [ReceivedThis03] Float NULL,
    [ReceivedThis04] Float NULL,
    [ReceivedThis05] Float NULL,
    [ReceivedThis06] Float NULL,
    [ReceivedThis07] Float NULL,
    [ReceivedThis08] Float NULL,
    [ReceivedThis09] Float NULL,
    [ReceivedThis10] Float NULL,
    [ReceivedThis11] Float NULL,
    [ReceivedThis12] Float NULL,
    [SalesLast01] Float NULL,
    [SalesLast02] Float NULL,
    [SalesLast03] Float NULL,
    [SalesLast04] Float NULL,
    [SalesLast05] Float NULL,
    [SalesLast06] Float NULL,
    [SalesLast07] Float NULL,
    [SalesLast08] Float NULL,
    [SalesLast09] Float NULL,
    [SalesLast10] Float NULL,
    [SalesLast11] Float NULL,
    [SalesLast12] Float NULL,
    [SalesThis01] Float NULL,
    [SalesThis02] Float NULL,
    [SalesThis03] Float NULL,
    [SalesThis04] Float NULL,
    [SalesThis05] Float NULL,
    [SalesThis06] Float NULL,
    [SalesThis07] Float NULL,
    [SalesThis08] Float NULL,
    [SalesThis09] Float NULL,
    [SalesThis10] Float NULL,
    [SalesThis11] Float NULL,
    [SalesThis12] Float NULL,
    [DateOHUpdated] DateTime NULL,
    [QtyBuyLast01] Float NOT NULL,
    [QtyBuyLast02] Float NOT NULL,
    [QtyBuyLast03] Float NOT NULL,
    [QtyBuyLast04] Float NOT NULL,
    [QtyBuyLast05] Float NOT NULL,
    [QtyBuyLast06] Float NOT NULL,
    [QtyBuyLast07] Float NOT NULL,
    [QtyBuyLast08] Float NOT NULL,
    [QtyBuyLast09] Float NOT NULL,
    [QtyBuyLast10] Float NOT NULL,
    [QtyBuyLast11] Float NOT NULL,
    [QtyBuyLast12] Float NOT NULL,
    [QtySellLast01] Float NOT NULL,
    [QtySellLast02] Float NOT NULL,
    [QtySellLast03] Float NOT NULL,
    [QtySellLast04] Float NOT NULL,
    [QtySellLast05] Float NOT NULL,
    [QtySellLast06] Float NOT NULL,
    [QtySellLast07] Float NOT NULL,
    [QtySellLast08] Float NOT NULL,
    [QtySellLast09] Float NOT NULL,
    [QtySellLast10] Float NOT NULL,
    [QtySellLast11] Float NOT NULL,
    [QtySellLast12] Float NOT NULL,
    [ConsOHQty] Float NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvoiceExtras] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InvoiceNumber] NVarChar(50) NOT NULL,
    [String1] NVarChar(MAX) NOT NULL,
    [String2] NVarChar(MAX) NOT NULL,
    [String3] NVarChar(MAX) NOT NULL,
    [String4] NVarChar(MAX) NOT NULL,
    [String5] NVarChar(MAX) NOT NULL,
    [String6] NVarChar(MAX) NOT NULL,
    [Number1] Float NOT NULL,
    [Number2] Float NOT NULL,
    [Number3] Float NOT NULL,
    [Number4] Float NOT NULL,
    [Number5] Float NOT NULL,
    [Number6] Float NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvoiceHeader] (
    [InvID] Int IDENTITY(1,1) NOT NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [OrderNumber] NVarChar(50) NULL,
    [JobNumber] NVarChar(50) NULL,
    [User] NVarChar(50) NULL,
    [InvoiceDate] DateTime NULL,
    [PaymentType] NVarChar(50) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(MAX) NULL,
    [AccountNumber] NVarChar(50) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [SubTotal] Decimal(18,2) NULL,
    [Discount] Decimal(18,2) NULL,
    [Exclusive] Decimal(18,2) NULL,
    [VAT] Decimal(18,2) NULL,
    [Inclusive] Decimal(18,2) NULL,
    [Notes] NText NULL,
    [TransactionClosed] Bit NOT NULL,
    [Warehouse] NVarChar(30) NULL,
    [Salesman] NVarChar(30) NULL,
    [NoVat] Bit NOT NULL,
    [Printed] Bit NOT NULL,
    [Reference] NVarChar(30) NULL,
    [DeliveryDate] DateTime NULL,
    [ReferenceDate] NVarChar(30) NULL,
    [DNPrinted] Bit NOT NULL,
    [UsrLck] NVarChar(30) NULL,
    [IsWholesale] Bit NOT NULL,
    [ClosedDate] DateTime NULL,
    [VATNumber] NVarChar(30) NULL,
    [Posted] Bit NULL,
    [Batched] Bit NULL,
    [Paid] Bit NULL,
    [Cancelled] Bit NULL,
    [CancelledBy] NVarChar(50) NULL,
    [Signature] Image NULL,
    [CommPaid] Bit NULL,
    [CommPaidFull] Bit NULL,
    [CommAmount1] Float NOT NULL,
    [CommAmount2] Float NOT NULL,
    [CommAmount3] Float NOT NULL,
    [CommAmount4] Float NOT NULL,
    [CommAmount5] Float NOT NULL,
    [CommPayable] Float NOT NULL,
    [Comm1Date] Date NULL,
    [Comm2Date] Date NULL,
    [Comm3Date] Date NULL,
    [Comm4Date] Date NULL,
    [Comm5Date] Date NULL,
    [CommCredits] Float NULL,
    [CustPaidInFull] Int NULL,
    [AmountPaid] Float NULL,
    [Balance] Float NULL,
    [IsInternational] Bit NULL,
    [Currency] NChar(10) NULL,
    [ExchangeRate] Float NULL,
    [IntSubTotal] Decimal(18,2) NULL,
    [IntDiscount] Decimal(18,2) NULL,
    [IntExclusive] Decimal(18,2) NULL,
    [IntVAT] Decimal(18,2) NULL,
    [IntInclusive] Decimal(18,2) NULL,
    [UseAddr2] Bit NULL,
    [DiscountPerc] Float NOT NULL,
    [Rounding] Float NOT NULL,
    [DepositPaid] Bit NOT NULL,
    [Deposit] Float NOT NULL,
    [IsConsignment] Bit NOT NULL,
    PRIMARY KEY ([InvID])
)
GO
CREATE TABLE [dbo].[InvoiceHeaderCons] (
    [InvID] Int IDENTITY(1,1) NOT NULL,
    [ConsInvoiceNumber] NVarChar(50) NOT NULL,
    [Reference] NVarChar(50) NOT NULL,
    [ReferenceDate] DateTime NULL,
    [UserCreate] NVarChar(50) NOT NULL,
    [InvoiceDate] DateTime NULL,
    [CustomerNumber] NVarChar(20) NOT NULL,
    [CustomerName] NVarChar(MAX) NOT NULL,
    [Address1] NVarChar(50) NOT NULL,
    [Address2] NVarChar(50) NOT NULL,
    [Address3] NVarChar(50) NOT NULL,
    [Address4] NVarChar(50) NOT NULL,
    [AddressCode] NVarChar(50) NOT NULL,
    [SubTotal] Decimal(18,2) NOT NULL,
    [Discount] Decimal(18,2) NOT NULL,
    [Exclusive] Decimal(18,2) NOT NULL,
    [VAT] Decimal(18,2) NOT NULL,
    [Inclusive] Decimal(18,2) NOT NULL,
    [Notes] NText NOT NULL,
    [TransactionClosed] Bit NOT NULL,
    [ClosedDate] DateTime NULL,
    [VATNumber] NVarChar(30) NOT NULL,
    [Posted] Bit NOT NULL,
    [Cancelled] Bit NOT NULL,
    [CancelledBy] NVarChar(50) NOT NULL,
    [Vatable] Bit NOT NULL,
    [IsWholesale] Bit NOT NULL,
    PRIMARY KEY ([InvID])
)
GO
CREATE TABLE [dbo].[InvoiceLine] (
    [ILineID] Int IDENTITY(1,1) NOT NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [Description] NVarChar(50) NULL,
    [Quantity] Float NULL,
    [UnitPrice] Float NULL,
    [Total] Float NULL,
    [Discount] Float NULL,
    [Discounted Total] Float NULL,
    [CostPrice] Float NULL,
    [LastReceivedCost] Float NULL,
    [Warehouse] NVarChar(255) NULL,
    [CreditQty] Decimal(10,2) NULL,
    [Serialnumber] NChar(50) NULL,
    [IntUnitPrice] Float NULL,
    [IntTotal] Float NULL,
    [IntDiscountedTotal] Float NULL,
    [IsConsignment] Bit NOT NULL,
    [InvQty] Float NULL,
    [ConsQty] Float NULL,
    [TAX] Float NOT NULL,
    [UnitQty] Float NOT NULL,
    [PriceByUnit] Float NOT NULL,
    [Units] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    [IsPromotion] Bit NOT NULL,
    [PromPerc] Float NOT NULL,
    [IsLoyaltyDiscount] Bit NOT NULL,
    [LoyaltyDiscountAmount] Float NOT NULL,
    [AccrualPomotionId] NVarChar(5) NOT NULL,
    PRIMARY KEY ([ILineID])
)
GO
CREATE TABLE [dbo].[InvoiceLineCons] (
    [LineID] Int IDENTITY(1,1) NOT NULL,
    [ConsInvoiceNumber] NVarChar(50) NOT NULL,
    [PartNumber] NVarChar(30) NOT NULL,
    [Description] NVarChar(100) NOT NULL,
    [Quantity] Float NULL,
    [UnitPrice] Float NULL,
    [Total] Float NULL,
    [LastReceivedCost] Float NULL,
    [Warehouse] NVarChar(255) NULL,
    [CreditQty] Decimal(10,2) NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    PRIMARY KEY ([LineID])
)
GO
CREATE TABLE [dbo].[InvoicelinePartNotInInventory] (
    [PartNumber] NVarChar(30) NULL,
    [Description] NVarChar(50) NULL,
    [Warehouse] NVarChar(255) NULL,
    [ClosedDate] DateTime NULL
)
GO
CREATE TABLE [dbo].[JobCard] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [JobNumber] NVarChar(50) NULL,
    [DateTime] DateTime NULL,
    [JobCardType] NVarChar(100) NOT NULL,
    [Fault] NVarChar(MAX) NULL,
    [Remarks] NVarChar(MAX) NULL,
    [OrderNumber] NVarChar(50) NULL,
    [BillType] NVarChar(100) NULL,
    [JobCardStatus] NVarChar(100) NULL,
    [Technician] NVarChar(20) NULL,
    [Status] NVarChar(15) NULL,
    [Priority] SmallInt NULL,
    [Location] NVarChar(100) NULL,
    [CompleteDate] DateTime NULL,
    [CustomerNumber] NVarChar(50) NULL,
    [Fault Code] NVarChar(MAX) NULL,
    [Technician Notes] NVarChar(250) NULL,
    [Customer Notes] NText NULL,
    [Notes] NText NULL,
    [Alert] Bit NOT NULL,
    [LabourCode] NVarChar(50) NULL,
    [LabourDescription] NVarChar(50) NULL,
    [LabourHours] Float NULL,
    [LabourRate] Float NULL,
    [LabourTotalCost] Float NULL,
    [CustomerName] NVarChar(MAX) NULL,
    [Address1] NVarChar(MAX) NULL,
    [Address2] NVarChar(MAX) NULL,
    [Address3] NVarChar(MAX) NULL,
    [Address4] NVarChar(MAX) NULL,
    [AddressCode] NVarChar(50) NULL,
    [TelHomeCode] NVarChar(50) NULL,
    [TelHomeNumber] NVarChar(50) NULL,
    [TelWorkCode] NVarChar(50) NULL,
    [TelWorkNumber] NVarChar(50) NULL,
    [TelFaxCode] NVarChar(50) NULL,
    [TelFaxNumber] NVarChar(50) NULL,
    [TelCellNumber] NVarChar(50) NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [QuoteNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [IRISConditionCode] NVarChar(100) NULL,
    [IRISSymptomCode] NVarChar(3) NULL,
    [IRISSectionCode] NVarChar(3) NULL,
    [IRISDefectCode] NVarChar(3) NULL,
    [IRISRepairCode] NVarChar(3) NULL,
    [Promotion] NVarChar(30) NULL,
    [UsrLck] NVarChar(30) NULL,
    [IsFromInvoice] Bit NOT NULL,
    [InvoiceImported] Bit NOT NULL,
    [Magazines] Bit NOT NULL,
    [MagQty] SmallInt NULL,
    [Swivel] Bit NOT NULL,
    [Sling] Bit NOT NULL,
    [Scope] Bit NOT NULL,
    [ScopeType] NVarChar(30) NULL,
    [ScopeSerialNumber] NVarChar(30) NULL,
    [Riflebag] Bit NOT NULL,
    [Silencer] Bit NOT NULL,
    [Other] NVarChar(255) NULL,
    [Signature] Image NULL,
    [CustReqDate] DateTime NULL,
    [ExpComDate] DateTime NULL,
    [CreateUser] NVarChar(20) NULL,
    [CollectDate] DateTime NULL,
    [CollectSignature] Image NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Journal] (
    [JournalKey] Int IDENTITY(1,1) NOT NULL,
    [Client] NVarChar(50) NULL,
    [JournalDate] DateTime NULL,
    [JournalDesc] NVarChar(MAX) NULL,
    [Reference] NVarChar(50) NULL,
    [Amount] Float NULL,
    [RefInv] NVarChar(MAX) NULL,
    [Reason] NVarChar(MAX) NULL,
    [IntAmount] Float NULL,
    [Balance] Float NULL,
    [Posted] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    [CreatedByUser] Bit NOT NULL,
    PRIMARY KEY ([JournalKey])
)
GO
CREATE TABLE [dbo].[JournalLegal] (
    [JournalKey] Int IDENTITY(1,1) NOT NULL,
    [Client] NVarChar(50) NULL,
    [JournalDate] DateTime NULL,
    [JournalDesc] NVarChar(50) NULL,
    [Reference] NVarChar(50) NULL,
    [Amount] Float NULL,
    [RefInv] NVarChar(25) NULL,
    [Reason] NVarChar(MAX) NULL,
    [Balance] Float NULL,
    [Posted] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    [CreatedByUser] Bit NOT NULL,
    PRIMARY KEY ([JournalKey])
)
GO
CREATE TABLE [dbo].[LBNonPayerAgreement] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [ReferenceNumber] NVarChar(50) NOT NULL,
    [TransactionDate] DateTime NOT NULL,
    [LBNumber] NVarChar(50) NOT NULL,
    [Amount] Float NOT NULL,
    [Verified] Bit NOT NULL,
    [LastPaymentDate] DateTime NOT NULL,
    [Daysoutstanding] Int NOT NULL,
    [AmountPaid] Float NOT NULL,
    [OutstandingAmount] Float NOT NULL,
    [Notes] NVarChar(MAX) NOT NULL,
    [CustomerNumber] NVarChar(50) NOT NULL,
    [CustContacted] Bit NOT NULL,
    [CustNotifiedCancellation] Bit NOT NULL,
    [LBCancelled] Bit NOT NULL,
    [CancelledBy] NVarChar(50) NOT NULL,
    [PaymentRecon] Bit NOT NULL,
    [FinalPayment] Float NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[LBNonPayerAgreementToPay] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [ReferenceNumber] NVarChar(50) NOT NULL,
    [TransactionDate] DateTime NOT NULL,
    [LBNumber] NVarChar(50) NOT NULL,
    [Amount] Float NOT NULL,
    [Verified] Bit NOT NULL,
    [IsPayed] Bit NOT NULL,
    [PaymentRecon] Bit NOT NULL,
    [FinalPayment] Float NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[Parameters] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LogoLabels] Image NULL,
    [Label1Name] NVarChar(50) NULL,
    [Label1Height] Int NOT NULL,
    [Label1Width] Int NOT NULL,
    [TradingName] NVarChar(50) NULL,
    [RegisteredName] NVarChar(50) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [PostalAddress1] NVarChar(50) NULL,
    [PostalAddress2] NVarChar(50) NULL,
    [PostalAddress3] NVarChar(50) NULL,
    [PostalAddress4] NVarChar(50) NULL,
    [PostalAddressCode] NVarChar(50) NULL,
    [TelWorkCode] NVarChar(50) NULL,
    [TelWorkNumber] NVarChar(50) NULL,
    [TelFaxCode] NVarChar(50) NULL,
    [TelFaxNumber] NVarChar(50) NULL,
    [TelCellNumber] NVarChar(50) NULL,
    [ContactName] NVarChar(50) NULL,
    [EmailAddress] NVarChar(50) NULL,
    [VATPercentage] Float NULL,
    [VATNumber] NVarChar(50) NULL,
    [RegistrationNumber] NVarChar(50) NULL,
    [Notes] NText NULL,
    [JobNumberPrefix] NVarChar(50) NULL,
    [JobNumberStart] Int NULL,
    [JobCardPriority] Int NULL,
    [CustomerNumberPrefix] NVarChar(50) NULL,
    [CustomerNumberStart] Int NULL,
    [SupplierNumberPrefix] NVarChar(50) NULL,
    [SupplierNumberStart] Int NULL,
    [OrderNumberPrefix] NVarChar(50) NULL,
    [OrderNumberStart] Int NULL,
    [GRVNumberPrefix] NVarChar(50) NULL,
    [GRVNumberStart] Int NULL,
    [InvoiceNumberPrefix] NVarChar(50) NULL,
    [InvoiceNumberStart] Int NULL,
    [ReceiptNumberPrefix] NVarChar(50) NULL,
    [ReceiptNumberStart] Int NULL,
    [QuoteNumberPrefix] NVarChar(50) NULL,
    [QuoteNumberStart] Int NULL,
    [NSNPrefix] NVarChar(50) NULL,
    [NSNStart] Int NULL,
    [RSNPrefix] NVarChar(50) NULL,
    [RSNNumber] Int NULL,
    [LabourCostPerHour] Float NULL,
    [Accpac] SmallInt NULL,
    [Pastel5] SmallInt NULL,
    [Pastel7] SmallInt NULL,
    [Other] SmallInt NULL,
    [CreditNumberPrefix] NVarChar(50) NULL,
    [CreditNumberStart] Int NULL,
    [IBTInPrefix] NVarChar(50) NULL,
    [IBTInStart] Int NULL,
    [IBTOutPrefix] NVarChar(50) NULL,
    [IBTOutStart] Int NULL,
    [WarehouseTransferPrefix] NVarChar(50) NULL,
    [WarehouseTransferStart] Int NULL,
    [Period] SmallInt NULL,
    [IRIS] Bit NULL,
    [DebitNoteNumberPrefix] NVarChar(50) NULL,
    [DebitNoteNumberStart] Int NULL,
    [ExchangeNumberPrefix] NVarChar(30) NULL,
    [ExchangeNumberStart] Int NULL,
    [ServiceDocketNumberPrefix] NVarChar(30) NULL,
    [ServiceDocketNumberStart] Int NULL,
    [TrainingNumberPrefix] NVarChar(30) NULL,
    [TrainingNumberStart] Int NULL,
    [LegalyArmedPrefix] NVarChar(10) NULL,
    [LegalyArmedStart] Int NULL,
    [AccountName] NVarChar(50) NULL,
    [BankName] NVarChar(50) NULL,
    [BranchCode] NVarChar(50) NULL,
    [AccountType] NVarChar(50) NULL,
    [AccountHolder] NVarChar(50) NULL,
    [AccountNumber] NVarChar(50) NULL,
    [EMSmtpServer] NVarChar(50) NULL,
    [EMSmtpPort] NVarChar(50) NULL,
    [EMEnableSSL] Bit NULL,
    [EMAuthRequired] Bit NULL,
    [EMUserName] NVarChar(50) NULL,
    [EMPassword] NVarChar(50) NULL,
    [EMMailFrom] NVarChar(50) NULL,
    [EMBody] NText NULL,
    [EMSubject] NVarChar(50) NULL,
    [SMSUserName] NVarChar(50) NULL,
    [SMSPassWord] NVarChar(50) NULL,
    [SMSAPIID] NVarChar(50) NULL,
    [SMSMessage] NText NULL,
    [MAILSTD] NText NULL,
    [MAIL30] NText NULL,
    [MAIL60] NText NULL,
    [MAIL90] NText NULL,
    [PaymentNumberPrefix] NVarChar(255) NULL,
    [PaymentNumberStart] Int NULL,
    [DisbursementNumberPrefix] NVarChar(255) NULL,
    [DisbursementNumberStart] Int NULL,
    [Logo] Image NULL,
    [SalesAcc] NChar(10) NULL,
    [PurchAcc] NChar(10) NULL,
    [NumberPeriodsThis] Int NULL,
    [NumberPeriodsLast] Int NULL,
    [PerAccessedThis] Int NULL,
    [PerAccessedLast] Int NULL,
    [PerStartThis01] DateTime NULL,
    [PerStartThis02] DateTime NULL,
    [PerStartThis03] DateTime NULL,
    [PerStartThis04] DateTime NULL,
    [PerStartThis05] DateTime NULL,
    [PerStartThis06] DateTime NULL,
    [PerStartThis07] DateTime NULL,
    [PerStartThis08] DateTime NULL,
    [PerStartThis09] DateTime NULL,
    [PerStartThis10] DateTime NULL,
    [PerStartThis11] DateTime NULL,
    [PerStartThis12] DateTime NULL,
    [PerStartThis13] DateTime NULL,
    [PerStartLast01] DateTime NULL,
    [PerStartLast02] DateTime NULL,
    [PerStartLast03] DateTime NULL,
    [PerStartLast04] DateTime NULL,
    [PerStartLast05] DateTime NULL,
    [PerStartLast06] DateTime NULL,
    [PerStartLast07] DateTime NULL,
    [PerStartLast08] DateTime NULL,
    [PerStartLast09] DateTime NULL,
    [PerStartLast10] DateTime NULL,
    [PerStartLast11] DateTime NULL,
    [PerStartLast12] DateTime NULL,
    [PerStartLast13] DateTime NULL,
    [PerEndThis01] DateTime NULL,
    [PerEndThis02] DateTime NULL,
    [PerEndThis03] DateTime NULL,
    [PerEndThis04] DateTime NULL,
    [PerEndThis05] DateTime NULL,
    [PerEndThis06] DateTime NULL,
    [PerEndThis07] DateTime NULL,
    [PerEndThis08] DateTime NULL,
    [PerEndThis09] DateTime NULL,
    [PerEndThis10] DateTime NULL,
    [PerEndThis11] DateTime NULL,
    [PerEndThis12] DateTime NULL,
    [PerEndThis13] DateTime NULL,
    [PerEndLast01] DateTime NULL,
    [PerEndLast02] DateTime NULL,
    [PerEndLast03] DateTime NULL,
    [PerEndLast04] DateTime NULL,
    [PerEndLast05] DateTime NULL,
    [PerEndLast06] DateTime NULL,
    [PerEndLast07] DateTime NULL,
    [PerEndLast08] DateTime NULL,
    [PerEndLast09] DateTime NULL,
    [PerEndLast10] DateTime NULL,
    [PerEndLast11] DateTime NULL,
    [PerEndLast12] DateTime NULL,
    [PerEndLast13] DateTime NULL,
    [TaxInclusiveRetail] Int NULL,
    [TaxInclusiveWholesale] Int NULL,
    [CashCustAccount] NChar(10) NULL,
    [FirearmsInvGroup] NVarChar(MAX) NOT NULL,
    [UsedFirearmItemCode] NVarChar(50) NOT NULL,
    [CCVNumberPrefix] NChar(10) NULL,
    [CCVNumberStart] Int NULL,
    [GINNumberPrefix] NChar(10) NULL,
    [GINNumberStart] Int NULL,
    [EnableCreditBalCheck] Int NOT NULL,
    [EnableGenSignatures] Int NOT NULL,
    [EnableFirearmSignatures] Int NOT NULL,
    [IsShowDB] Int NOT NULL,
    [StatementDay] Int NULL,
    [MAIL120] NText NULL,
    [InterestRunDate] DateTime NULL,
    [InterestRate] Float NOT NULL,
    [InternalSupplier] NVarChar(50) NULL,
    [BOrderPrefix] NChar(10) NULL,
    [BOrderStart] Int NULL,
    [LastYearEnd] DateTime NULL,
    [ConsPrefix] NChar(10) NULL,
    [ConsStart] Int NULL,
    [FBranchCode] NChar(10) NULL,
    [IsMaster] Bit NULL,
    [TradingName2] NVarChar(50) NULL,
    [RegisteredName2] NVarChar(50) NULL,
    [Address12] NVarChar(50) NULL,
    [Address22] NVarChar(50) NULL,
    [Address32] NVarChar(50) NULL,
    [Address42] NVarChar(50) NULL,
    [AddressCode2] NVarChar(50) NULL,
    [PostalAddress12] NVarChar(50) NULL,
    [PostalAddress22] NVarChar(50) NULL,
    [PostalAddress32] NVarChar(50) NULL,
    [PostalAddress42] NVarChar(50) NULL,
    [PostalAddressCode2] NVarChar(50) NULL,
    [TelWorkCode2] NVarChar(50) NULL,
    [TelWorkNumber2] NVarChar(50) NULL,
    [TelFaxCode2] NVarChar(50) NULL,
    [TelFaxNumber2] NVarChar(50) NULL,
    [TelCellNumber2] NVarChar(50) NULL,
    [ContactName2] NVarChar(50) NULL,
    [EmailAddress2] NVarChar(MAX) NULL,
    [Logo2] Image NULL,
    [Rounding] Float NOT NULL,
    [CustDefaultAccount] Bit NOT NULL,
    [NotifyInterval] Int NOT NULL,
    [EnableNotify] Bit NOT NULL,
    [AccBookingNumberPrefix] NChar(10) NULL,
    [AccBookingNumberStart] Int NULL,
    [QuoteHeader] NVarChar(50) NOT NULL,
    [UserFieldS1] NVarChar(50) NULL,
    [UserFieldS2] NVarChar(50) NULL,
    [UserFieldS3] NVarChar(50) NULL,
    [UserFieldS4] NVarChar(50) NULL,
    [UserFieldS5] NVarChar(50) NULL,
    [UserFieldS6] NVarChar(50) NULL,
    [UserFieldS7] NVarChar(50) NULL,
    [UserFieldB1] Bit NOT NULL,
    [UserFieldB2] Bit NOT NULL,
    [UserFieldB3] Bit NOT NULL,
    [UserFieldB4] Bit NOT NULL,
    [UserFieldB5] Bit NOT NULL,
    [UserFieldF1] Float NOT NULL,
    [UserFieldF2] Float NOT NULL,
    [UserFieldF3] Float NOT NULL,
    [UserFieldF4] Float NOT NULL,
    [UserFieldF5] Float NOT NULL,
    [UserFieldB6] Bit NOT NULL,
    [UserFieldB7] Bit NOT NULL,
    [UserFieldB8] Bit NOT NULL,
    [UserFieldB9] Bit NOT NULL,
    [UserField10] Bit NOT NULL,
    [UserFieldB11] Bit NOT NULL,
    [UserFieldB12] Bit NOT NULL,
    [UserFieldB13] Bit NOT NULL,
    [UserFieldB14] Bit NOT NULL,
    [UserFieldB15] Bit NOT NULL,
    [TransferRequestNumberPrefix] NChar(10) NULL,
    [TransferRequestNumberStart] Int NOT NULL,
    [GCNumberPrefix] NVarChar(10) NOT NULL,
    [GCNumberStart] Int NOT NULL,
    [AllowOpenInvoiceFinance] Bit NOT NULL,
    [EnforceCustDetail] Bit NOT NULL,
    [CustConsPrefix] NVarChar(10) NOT NULL,
    [CustConsStart] Int NOT NULL,
    [BlockInvoiceCustBlocked] Bit NOT NULL,
    [LicensePayload] NVarChar(MAX) NULL,
    [LicenseSignature] NVarChar(MAX) NULL,
    [LicenseAPI] NVarChar(MAX) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[MSPReport] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Brand] NVarChar(255) NULL,
    [DivCode] NVarChar(255) NULL,
    [SectionName] NVarChar(255) NULL,
    [Sequence] Int NULL,
    [Sales] Int NULL,
    [Cost] Int NULL,
    [SOH] Int NULL,
    [FromDate] NVarChar(20) NULL,
    [ToDate] NVarChar(20) NULL,
    [Department] NVarChar(255) NULL,
    [Transactions] Float NULL,
    [TSales] Float NULL,
    [TCost] Float NULL,
    [TSOH] Float NULL,
    [FriendlyName] NVarChar(255) NULL,
    [WHS] Bit NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[MSPSections] (
    [SectionID] Int IDENTITY(1,1) NOT NULL,
    [DivCode] NVarChar(100) NULL,
    [SectionName] NVarChar(100) NULL,
    [Sequence] Int NULL,
    PRIMARY KEY ([SectionID])
)
GO
CREATE TABLE [dbo].[MSPSectionBrands] (
    [BrandID] Int IDENTITY(1,1) NOT NULL,
    [SectionID] Int NOT NULL,
    [InventoryCategory] NVarChar(255) NULL,
    PRIMARY KEY ([BrandID], [SectionID])
)
GO
CREATE TABLE [dbo].[MSPSectionGroup] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SectionID] Int NULL,
    [InventoryGroup] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LBNonPayerBonusToPay] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [ReferenceNumber] NVarChar(50) NOT NULL,
    [TransactionDate] DateTime NOT NULL,
    [LBNumber] NVarChar(50) NOT NULL,
    [Amount] Float NOT NULL,
    [Verified] Bit NOT NULL,
    [IsPayed] Bit NOT NULL,
    [PaymentRecon] Bit NOT NULL,
    [FinalPayment] Float NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[LBNonPayersRecon] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [DateCreated] DateTime NOT NULL,
    [ReferenceNumber] NVarChar(50) NOT NULL,
    [ReconAmount] Float NOT NULL,
    [NonPayerVerified] Bit NOT NULL,
    [AgreementsVerified] Bit NOT NULL,
    [BonusVerified] Bit NOT NULL,
    [FinalizedAmount] Float NOT NULL,
    [UnfinalizedAmount] Float NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[LBNonPayerAgreementAssets] (
    [id] Int NOT NULL,
    [LBNumber] NVarChar(50) NOT NULL,
    [ItemCode] NVarChar(MAX) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [SerialNumber] NVarChar(50) NOT NULL,
    [IsFirearm] Bit NOT NULL,
    [FirearmDispatched] Bit NOT NULL,
    [LicenseIssued] Bit NOT NULL,
    [Is534Available] Bit NOT NULL,
    [ClientInformedOfCancellation] Bit NOT NULL,
    [Is534Submitted] Bit NOT NULL,
    [IsLicenseCancelled] Bit NOT NULL,
    [DateCancellationSubmitted] DateTime NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[AccExportConfig] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [ExportName] NVarChar(50) NOT NULL,
    [VATDescription] NVarChar(MAX) NOT NULL,
    [ExportAccount] NVarChar(50) NOT NULL,
    [ExportDesc] NVarChar(50) NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[SalesPersonCreditByYMDH] (
    [RDate] DateTime NULL,
    [RYEAR] Int NULL,
    [RMonth] Int NULL,
    [RDay] Int NULL,
    [RHour] Int NULL,
    [TotalCredit] Float NULL,
    [Salesman] NVarChar(50) NULL,
    [IsWholeSale] Bit NOT NULL
)
GO
CREATE TABLE [dbo].[InvSizes] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [SizeDescr] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[OrderLine] (
    [OLineID] Int IDENTITY(1,1) NOT NULL,
    [OrderNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(50) NULL,
    [Description] NVarChar(MAX) NULL,
    [Quantity] Float NULL,
    [IntPrice] Float NULL,
    [IntTotal] Float NULL,
    [Price] Float NULL,
    [Total] Float NULL,
    [MovementQty] Float NULL,
    [Warehouse] NVarChar(255) NULL,
    [GRVComplete] Bit NOT NULL,
    [GRVQty] Float NULL,
    [InventoryType] NVarChar(50) NULL,
    [BOQty] Float NULL,
    [BONumber] NVarChar(50) NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    [OnHandQty] Float NOT NULL,
    [STRatio] Float NOT NULL,
    [InvDaysRatio] Float NOT NULL,
    [OverStock] Float NOT NULL,
    [ROL] Float NOT NULL,
    [ROQ] Float NOT NULL,
    PRIMARY KEY ([OLineID])
)
GO
CREATE TABLE [dbo].[GRVLine] (
    [GLineID] Int IDENTITY(1,1) NOT NULL,
    [GRVNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(50) NULL,
    [Description] NVarChar(MAX) NULL,
    [BackOrder] Float NULL,
    [Qty] Float NULL,
    [Price] Float NULL,
    [Total] Float NULL,
    [Warehouse] NVarChar(255) NULL,
    [InventoryType] NVarChar(MAX) NULL,
    [ShortSupply] Bit NULL,
    [NotONotR] Bit NULL,
    [BOQty] Float NULL,
    [BONumber] NVarChar(50) NULL,
    [Discount] Float NOT NULL,
    [DiscountedTotal] Float NOT NULL,
    [LastReceivedCost] Float NOT NULL,
    [CurrentMarkup] Float NOT NULL,
    [CurrentSelling] Float NOT NULL,
    [SuggestedRetail] Float NOT NULL,
    [IsFromPO] Bit NOT NULL,
    [CurrentOnHand] Float NOT NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    PRIMARY KEY ([GLineID])
)
GO
CREATE TABLE [dbo].[JobCardFirearms] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [JobNumber] NVarChar(50) NULL,
    [Location] NVarChar(100) NULL,
    [SerialNumber] NVarChar(50) NOT NULL,
    [ProductType] NVarChar(100) NOT NULL,
    [Make] NVarChar(100) NULL,
    [Model] NVarChar(100) NOT NULL,
    [Calibre] NVarChar(MAX) NOT NULL,
    [CalibreCode] Int NOT NULL,
    [Magazines] Bit NOT NULL,
    [MagQty] SmallInt NULL,
    [Swivel] Bit NOT NULL,
    [Sling] Bit NOT NULL,
    [Scope] Bit NOT NULL,
    [ScopeType] NVarChar(100) NULL,
    [ScopeSerialNumber] NVarChar(30) NULL,
    [Riflebag] Bit NOT NULL,
    [Silencer] Bit NOT NULL,
    [Other] NVarChar(MAX) NULL,
    [OwnerLicenseNumber] NVarChar(50) NOT NULL,
    [LicenseIssueDate] DateTime NULL,
    [LicenseExpiryDate] DateTime NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAGuardian] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [CustomerNumber] NVarChar(50) NOT NULL,
    [Salesman] NVarChar(50) NOT NULL,
    [CreateDate] DateTime NOT NULL,
    [MailSent] Bit NOT NULL,
    [PolicyAccepted] Bit NOT NULL,
    [OptionSelected] NVarChar(2) NOT NULL,
    [CommID] Int NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[FAGuardianConf] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [FAG_Emailaddress] NVarChar(MAX) NOT NULL,
    [FAG_ContactPerson] NVarChar(50) NOT NULL,
    [MailToClientCC] Bit NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[SupplierCommDocs] (
    [DocID] UniqueIdentifier NOT NULL,
    [CommID] Int NULL,
    [DocName] NVarChar(MAX) NULL,
    [DocType] NVarChar(MAX) NULL,
    PRIMARY KEY ([DocID])
)
GO
CREATE TABLE [dbo].[InventoryWishList] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [ItemCode] NVarChar(50) NOT NULL,
    [Barcode] NVarChar(50) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [FromBranchID] Int NOT NULL,
    [InvGroup] NVarChar(MAX) NOT NULL,
    [InvType] NVarChar(MAX) NOT NULL,
    [InvBrand] NVarChar(MAX) NOT NULL,
    [InvCalibre] NVarChar(MAX) NOT NULL,
    [IsAlias] Bit NOT NULL,
    [LRCost] Float NOT NULL,
    [Selling] Float NOT NULL,
    [Alias] NVarChar(MAX) NOT NULL,
    [AliasBarcode] NVarChar(50) NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [Processed] Bit NOT NULL,
    [CreateDate] DateTime NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[FileDocTypeIndex] (
    [DocTypeIndexID] Int IDENTITY(1,1) NOT NULL,
    [DocTypeID] Int NOT NULL,
    [IndexDesc] NVarChar(MAX) NOT NULL,
    [ValueType] Int NOT NULL,
    [TempValue] NVarChar(50) NULL,
    PRIMARY KEY ([DocTypeIndexID])
)
GO
CREATE TABLE [dbo].[FileDocTypes] (
    [DocTypeID] Int IDENTITY(1,1) NOT NULL,
    [CatID] Int NOT NULL,
    [DocType] NVarChar(50) NOT NULL,
    [DocTypeDesc] NVarChar(MAX) NULL,
    [DefaultFolder] NVarChar(MAX) NULL,
    PRIMARY KEY ([DocTypeID])
)
GO
CREATE TABLE [dbo].[FileIndexDescriptions] (
    [IndexDescription] NVarChar(50) NOT NULL,
    [MaxLength] Int NOT NULL,
    PRIMARY KEY ([IndexDescription])
)
GO
CREATE TABLE [dbo].[FileMetaData] (
    [FileID] UniqueIdentifier NOT NULL,
    [KeyValue] NVarChar(50) NOT NULL,
    [ValueType] Int NULL,
    [ShortText] NVarChar(250) NULL,
    [LongText] NVarChar(MAX) NULL,
    [DateTimeValue] DateTime NULL,
    [IntegerValue] BigInt NULL,
    [FloatValue] Float NULL,
    [Boolean] Bit NULL,
    [Binary] VarBinary(MAX) NULL,
    PRIMARY KEY ([FileID], [KeyValue])
)
GO
CREATE TABLE [dbo].[FirearmDispatch] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SerialNumber] NVarChar(100) NULL,
    [RegisterNumber] NVarChar(20) NULL,
    [Type] NVarChar(100) NULL,
    [Model] NVarChar(100) NULL,
    [Calibre] NVarChar(100) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(255) NULL,
    [Address1] NVarChar(255) NULL,
    [Address2] NVarChar(255) NULL,
    [Address3] NVarChar(255) NULL,
    [Address4] NVarChar(255) NULL,
    [AddressCode] NVarChar(255) NULL,
    [CustomerID] NVarChar(20) NULL,
    [InvoiceNumber] NVarChar(20) NULL,
    [InvoiceDate] NVarChar(50) NULL,
    [DispatchDate] DateTime NULL,
    [OwnerFALicenseNo] NVarChar(255) NULL,
    [LIssuedate] DateTime NULL,
    [LExpiryDate] DateTime NULL,
    [Magazines] Bit NULL,
    [MagQty] SmallInt NULL,
    [Swivel] Bit NULL,
    [Sling] Bit NULL,
    [Scope] Bit NULL,
    [ScopeType] NVarChar(30) NULL,
    [ScopeSerialNumber] NVarChar(30) NULL,
    [Riflebag] Bit NULL,
    [Silencer] Bit NULL,
    [Other] NVarChar(255) NULL,
    [DispatchedBy] NVarChar(50) NULL,
    [FARegID] Int NULL,
    [TempLicense] Bit NULL,
    [Signature] Image NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Notifications] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [FromBranch] NVarChar(10) NOT NULL,
    [DateCreate] Date NOT NULL,
    [CreatedByUser] NVarChar(50) NOT NULL,
    [AttendByDate] DateTime NOT NULL,
    [ForUser] NVarChar(100) NOT NULL,
    [NotificationType] NVarChar(50) NOT NULL,
    [TransactionNumber] NVarChar(50) NOT NULL,
    [Attended] Bit NOT NULL,
    [AttendedBy] NVarChar(50) NOT NULL,
    [DateFinalized] DateTime NOT NULL,
    [Itemcode] NVarChar(MAX) NOT NULL,
    [AliasItemcode] NVarChar(MAX) NOT NULL,
    [Barcode] NVarChar(50) NOT NULL,
    [LinkedID] Int NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[NumberPool] (
    [NUMBERTYPE] NChar(10) NOT NULL,
    [Num1] NChar(20) NOT NULL,
    [Num2] NChar(20) NOT NULL,
    [Num3] NChar(20) NOT NULL,
    [Num4] NChar(20) NOT NULL,
    [Num5] NChar(20) NOT NULL,
    [Num6] NChar(20) NOT NULL,
    [Num7] NChar(20) NOT NULL,
    [Num8] NChar(20) NOT NULL,
    [Num9] NChar(20) NOT NULL,
    [Num10] NChar(20) NOT NULL,
    [Num11] NChar(20) NOT NULL,
    [Num12] NChar(20) NOT NULL,
    [Num13] NChar(20) NOT NULL,
    [Num14] NChar(20) NOT NULL,
    [Num15] NChar(20) NOT NULL,
    [Num16] NChar(20) NOT NULL,
    [Num17] NChar(20) NOT NULL,
    [Num18] NChar(20) NOT NULL,
    [Num19] NChar(20) NOT NULL,
    [Num20] NChar(20) NOT NULL,
    [Num21] NChar(20) NOT NULL,
    [Num22] NChar(20) NOT NULL,
    [Num23] NChar(20) NOT NULL,
    [Num24] NChar(20) NOT NULL,
    [Num25] NChar(20) NOT NULL,
    [Num26] NChar(20) NOT NULL,
    [Num27] NChar(20) NOT NULL,
    [Num28] NChar(20) NOT NULL,
    [Num29] NChar(20) NOT NULL,
    [Num30] NChar(20) NOT NULL,
    PRIMARY KEY ([NUMBERTYPE])
)
GO
CREATE TABLE [dbo].[OrderLineBO] (
    [OLBOID] Int IDENTITY(1,1) NOT NULL,
    [OrderNumber] NVarChar(50) NOT NULL,
    [PartNumber] NVarChar(50) NOT NULL,
    [BOQty] Float NOT NULL,
    [BONumber] NVarChar(50) NOT NULL,
    [PONotified] Bit NOT NULL,
    [GRVNotified] Bit NOT NULL,
    PRIMARY KEY ([OLBOID])
)
GO
CREATE TABLE [dbo].[OutstandingOrders] (
    [OrderNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(50) NULL,
    [Description] NVarChar(MAX) NULL,
    [Quantity] Float NULL,
    [GRVQty] Float NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [OrderDate] DateTime NOT NULL,
    [Price] Float NULL
)
GO
CREATE TABLE [dbo].[PFFinance] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CustomerNumber] NVarChar(50) NOT NULL,
    [CustomerName] NVarChar(MAX) NOT NULL,
    [InvoiceNumber] NVarChar(50) NOT NULL,
    [ApplicationDate] DateTime NULL,
    [QuoteGUID] UniqueIdentifier NULL,
    [QuoteAccepted] Bit NOT NULL,
    [QuoteStatus] NVarChar(MAX) NOT NULL,
    [QuoteApproved] Bit NOT NULL,
    [QuoteRejectReason] NVarChar(MAX) NOT NULL,
    [LoanApplicationID] Int NOT NULL,
    [LoanAmount] Float NOT NULL,
    [DepositoPaid] Bit NOT NULL,
    [DepositoAmount] Float NOT NULL,
    [DepositoReceiptNumber] NVarChar(50) NOT NULL,
    [LoanTerms] Int NOT NULL,
    [LoanFirstDate] DateTime NULL,
    [Installment] Float NOT NULL,
    [PFAmount] Float NOT NULL,
    [PFAmountPaid] Bit NOT NULL,
    [PFDatePaid] DateTime NULL,
    [IDDocUploaded] Bit NOT NULL,
    [IDDocFileGUID] UniqueIdentifier NULL,
    [ProofOfAddressUploaded] Bit NOT NULL,
    [ProofOfAddressFileGUID] UniqueIdentifier NULL,
    [SignedQuoteUploaded] Bit NOT NULL,
    [QuoteFileGUID] UniqueIdentifier NULL,
    [SignedContractUploaded] Bit NOT NULL,
    [ContractFileGUID] UniqueIdentifier NULL,
    [SettlementRequested] Bit NOT NULL,
    [SettlementAmount] Float NOT NULL,
    [SettlementDate] DateTime NULL,
    [SettlementPaidByCust] Bit NOT NULL,
    [SettlementPaidToFin] Bit NOT NULL,
    [LoanPaidInFullConfirmed] Bit NOT NULL,
    [AllowItemRelease] Bit NOT NULL,
    [ItemsReleased] Bit NOT NULL,
    [ReleasedDate] DateTime NOT NULL,
    [ContractCancelled] Bit NOT NULL,
    [ContractCancelDate] DateTime NULL,
    [ContractCancelReason] NVarChar(MAX) NOT NULL,
    [ContractCancelPenalty] Bit NOT NULL,
    [ContractCancelPenaltyAmount] Float NOT NULL,
    [InvoiceUploaded] Bit NOT NULL,
    [LoanAppStatus] NVarChar(50) NOT NULL,
    [MonthlyGrossIncome] Float NOT NULL,
    [Expenses] Float NOT NULL,
    [CreditRepayments] Float NOT NULL,
    [MaintenanceDependents] Float NOT NULL,
    [DiscretionaryIncome] Float NOT NULL,
    [PayslipReceived] Bit NOT NULL,
    [BankStatementReceived] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PMPCons1] (
    [PartNumber] NVarChar(50) NULL,
    [GRVQty] Float NULL,
    [INVQty] Float NULL,
    [CredQty] Float NULL,
    [SupplierNumber] NVarChar(50) NULL
)
GO
CREATE TABLE [dbo].[POPORef] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [PONumber] NVarChar(255) NULL,
    [GRVNumber] NVarChar(255) NULL,
    [SupInvNo] NVarChar(255) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuppIncrementalPaymentsHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierNumber] NVarChar(50) NOT NULL,
    [SupplierName] NVarChar(MAX) NOT NULL,
    [CreateDate] DateTime NULL,
    [Exclusive] Float NOT NULL,
    [VAT] Float NOT NULL,
    [Inclusive] Float NOT NULL,
    [IsConsignment] Bit NOT NULL,
    [Paid] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuppIncrementalPaymentsLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SuppIPHeaderID] Int NOT NULL,
    [Itemcode] NVarChar(50) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [AliasItemcode] NVarChar(MAX) NOT NULL,
    [GRVQty] Float NOT NULL,
    [CCVQty] Float NOT NULL,
    [IBTQty] Float NOT NULL,
    [SalesQty] Float NOT NULL,
    [POOH] Float NOT NULL,
    [OHQty] Float NOT NULL,
    [Cost] Float NOT NULL,
    [QtyToInvoice] Float NOT NULL,
    [TotalCost] Float NOT NULL,
    [GRVDate] DateTime NULL,
    [GRVNumber] NVarChar(50) NOT NULL,
    [LastInvoiceDate] DateTime NULL,
    [LastIBTDate] DateTime NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ProcessingLocks] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierRefresh] Bit NOT NULL,
    [LastSupplierRefreshDate] DateTime NOT NULL,
    [SupplierRefreshUser] NVarChar(50) NOT NULL,
    [CustomerRefresh] Bit NOT NULL,
    [LastCustomerRefresh] DateTime NOT NULL,
    [CustomerRefreshUser] NVarChar(50) NOT NULL,
    [StatementRun] Bit NOT NULL,
    [LastStatementRun] DateTime NOT NULL,
    [StatementRunUser] NVarChar(50) NOT NULL,
    [AccountingUpdate] Bit NOT NULL,
    [LastAccountingUpdate] DateTime NOT NULL,
    [AccountingUpdateUser] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Product] (
    [Serial Number] NVarChar(30) NOT NULL,
    [ISNumber] NVarChar(30) NULL,
    [Model] NVarChar(30) NULL,
    [ProductType] NVarChar(30) NULL,
    [Barcode] NVarChar(30) NULL,
    [Supplier] NVarChar(30) NULL,
    [InvoiceNumber] NVarChar(30) NULL,
    [DateOfPurchase] NVarChar(30) NULL,
    [POPConfirmed] NVarChar(15) NULL,
    [Alert] Bit NOT NULL,
    [Notes] NText NULL,
    [Contract] Bit NOT NULL,
    [Customernumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(50) NULL,
    [UnitCharge] Bit NOT NULL,
    [MinimumRental] Float NULL,
    [StartReading] Int NULL,
    [LastReading] Int NULL,
    [Units1] Int NULL,
    [Units2] Int NULL,
    [Units3] Int NULL,
    [Units4] Int NULL,
    [UnitCharge1] Float NULL,
    [UnitCharge2] Float NULL,
    [UnitCharge3] Float NULL,
    [UnitCharge4] Float NULL,
    [DateFrom] NVarChar(10) NULL,
    [DateTo] NVarChar(10) NULL,
    [ProductGroup] NVarChar(30) NULL,
    [upsize_ts] rowversion NULL,
    PRIMARY KEY ([Serial Number])
)
GO
CREATE TABLE [dbo].[Promotions] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [PromotionID] NVarChar(4) NOT NULL,
    [BillingPartnerID] NVarChar(4) NOT NULL,
    [QualifyingPartnerID] NVarChar(4) NOT NULL,
    [CalcMethod] NVarChar(4) NOT NULL,
    [BonusFactor] Decimal(10,2) NOT NULL,
    [ConversionRate] Decimal(10,2) NOT NULL,
    [Status] NVarChar(4) NOT NULL,
    [TierID] NVarChar(4) NOT NULL,
    [EnrolSource] NVarChar(4) NOT NULL,
    [BeginDate] Date NOT NULL,
    [EndDate] Date NOT NULL,
    [ProductCodes] NVarChar(MAX) NOT NULL,
    [BillingPartnerName] NVarChar(MAX) NOT NULL,
    [QualifyingPartnerName] NVarChar(MAX) NOT NULL,
    [CalcMethodDescription] NVarChar(MAX) NOT NULL,
    [StatusDescription] NVarChar(MAX) NOT NULL,
    [PromotionDescription] NVarChar(MAX) NOT NULL,
    [InProcess] Bit NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[PromotionItems] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [PromId] Int NOT NULL,
    [ItemCode] NVarChar(MAX) NOT NULL,
    [AliasItemCode] NVarChar(MAX) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [Supplier] NVarChar(50) NOT NULL,
    [Marketing] Bit NOT NULL,
    [CampaignID] NVarChar(50) NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[PromotionSupplier] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [PromId] Int NOT NULL,
    [ItemCode] NVarChar(MAX) NOT NULL,
    [AliasItemCode] NVarChar(MAX) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [Supplier] NVarChar(50) NOT NULL,
    [InvoiceNumber] NVarChar(50) NOT NULL,
    [InvoiceDate] DateTime NULL,
    [Quantity] Float NULL,
    [UnitPrice] Float NULL,
    [Total] Float NULL,
    [MBUnits] Int NULL,
    [Recon] Bit NOT NULL,
    [ReconRef] NVarChar(50) NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[RecurringInvoices] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InvoiceType] NVarChar(50) NOT NULL,
    [Reference] NVarChar(MAX) NOT NULL,
    [ProcessMode] NVarChar(50) NOT NULL,
    [PeriodType] NVarChar(50) NOT NULL,
    [PeriodValue] Int NOT NULL,
    [StartDate] DateTime NULL,
    [DateLastProcessed] DateTime NULL,
    [DiscountPercentage] Float NOT NULL,
    [Note] NVarChar(MAX) NOT NULL,
    [EndDate] DateTime NULL,
    [TimesProcessed] Int NOT NULL,
    [ActiveUser] NVarChar(50) NOT NULL,
    [Processing] Bit NOT NULL,
    [CustListRequired] Bit NOT NULL,
    [NonCustProcessMethod] NVarChar(50) NOT NULL,
    [Active] Bit NOT NULL,
    [AllowCatchUp] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[RecurringInvoiceLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [RecurringInvoiceID] Int NOT NULL,
    [ItemCode] NVarChar(MAX) NOT NULL,
    [UseInventoryDesc] Bit NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [Suffix] NVarChar(50) NOT NULL,
    [SuffixIncrement] NVarChar(50) NOT NULL,
    [Qty] Float NOT NULL,
    [UnitPrice] Float NOT NULL,
    [DiscountPerc] Float NOT NULL,
    [UsePreviousPrice] Bit NOT NULL,
    [AllowIncrease] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[RecurringInvoicesClientList] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [RecurringInvoiceID] Int NOT NULL,
    [CustomerNumber] NVarChar(50) NOT NULL,
    [CustomerName] NVarChar(MAX) NOT NULL,
    [DiscountPercentage] Float NOT NULL,
    [UseAddress2] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SMSConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SMSAPIKey] NVarChar(MAX) NOT NULL,
    [SMSAPIID] NVarChar(MAX) NOT NULL,
    [SMSUserName] NVarChar(50) NOT NULL,
    [SMSPassword] NVarChar(50) NOT NULL,
    [ISP] NVarChar(50) NOT NULL,
    [TokenDate] DateTime NOT NULL,
    [Token] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LegalyArmed] (
    [LegalyArmedNumber] NVarChar(50) NULL,
    [CaseNumber] NVarChar(50) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(50) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [IDNumber] NVarChar(50) NULL,
    [Client] NVarChar(40) NULL,
    [Status] NVarChar(50) NULL,
    [Type] NVarChar(MAX) NULL,
    [InvoiceNumber] NVarChar(20) NULL,
    [OpenedBy] NVarChar(25) NULL,
    [Handguns] Int NULL,
    [Rifles] Int NULL,
    [Shotguns] Int NULL,
    [Restricted] Int NULL,
    [Other] Int NULL,
    [TargetDate] DateTime NULL,
    [StatusDate] DateTime NULL,
    [DateOpened] DateTime NULL,
    [Closed] Bit NOT NULL,
    [Notes] NText NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Motivator] NVarChar(50) NOT NULL,
    [DateToMotivator] DateTime NULL,
    [DateClosed] DateTime NULL,
    [Opened] Bit NOT NULL,
    [Motivate] Bit NOT NULL,
    [WIP] Bit NOT NULL,
    [MTCheck1] Bit NOT NULL,
    [MTCheck2] Bit NOT NULL,
    [MT1Descr] NVarChar(MAX) NULL,
    [MT2Descr] NVarChar(MAX) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[MessageClass] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [MessageClass] NVarChar(255) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[MessageClassBridge] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [MessageClassID] Int NOT NULL,
    [MessageSubClass] NVarChar(255) NOT NULL,
    PRIMARY KEY ([ID], [MessageClassID])
)
GO
CREATE TABLE [dbo].[MSPBrandGroups] (
    [GroupID] Int IDENTITY(1,1) NOT NULL,
    [BrandID] Int NOT NULL,
    [SectionID] Int NULL,
    [InventoryGroup] NVarChar(255) NULL,
    PRIMARY KEY ([GroupID], [BrandID])
)
GO
CREATE TABLE [dbo].[StatsInvSuppCust] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [TransDate] DateTime NOT NULL,
    [InvStockVal] Float NOT NULL,
    [SuppAgeing] Float NOT NULL,
    [CustAgeing] Float NOT NULL,
    [SuppAgeingWS] Float NOT NULL,
    [SuppAgeingBR] Float NOT NULL,
    [CustAgeingWS] Float NOT NULL,
    [CustAgeingBR] Float NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[StockTake] (
    [StockTakePeriod] NChar(10) NOT NULL,
    [PartNumber] NVarChar(30) NOT NULL,
    [Barcode] NVarChar(50) NULL,
    [Description] NVarChar(100) NULL,
    [OnHandQty] Int NOT NULL,
    [CountQty] Int NOT NULL,
    [Variance] Int NOT NULL,
    [Location] NVarChar(30) NOT NULL,
    [StandardCost] Float NOT NULL,
    [LastReceivedCost] Float NOT NULL,
    [STDate] DateTime NULL,
    [Warehouse] NVarChar(50) NOT NULL,
    [InvGroup] NVarChar(50) NOT NULL,
    [InvType] NVarChar(50) NOT NULL,
    [InvBrand] NVarChar(50) NOT NULL,
    [Finalized] Int NULL,
    [SecCountQty] Int NOT NULL,
    [SecVariance] Int NOT NULL,
    [QtyINAfter] Int NOT NULL,
    [QtyOUTAfter] Int NOT NULL,
    [FinalizedDate] DateTime NULL,
    [FinalizedQty] Int NOT NULL,
    [FinalizedOHQty] Int NOT NULL,
    [FinalizedVar] Int NOT NULL,
    [IsSerialItem] Bit NOT NULL,
    [SerialNumber] NVarChar(50) NULL,
    [SerialStatus] NVarChar(50) NULL,
    [ConsOnHandQty] Int NULL,
    [FinalizedConsQty] Int NOT NULL,
    [FinalizedConsOHQty] Int NOT NULL,
    [FinalizedConsVar] Int NOT NULL,
    [QtyConsINAfter] Int NOT NULL,
    [QtyConsOUTAfter] Int NOT NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[StockTakeFinal] (
    [StockTakePeriod] NChar(10) NOT NULL,
    [PartNumber] NVarChar(30) NOT NULL,
    [Qty] Int NOT NULL,
    [Location] NVarChar(30) NOT NULL,
    [Description] NVarChar(40) NULL,
    [STDate] DateTime NULL,
    [Warehouse] NVarChar(50) NULL,
    PRIMARY KEY ([StockTakePeriod], [PartNumber], [Location])
)
GO
CREATE TABLE [dbo].[StocktakePeriod] (
    [Period] NChar(10) NOT NULL,
    [DateFrom] DateTime NULL,
    [DateTo] DateTime NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[StockTakeT] (
    [Barcode] NChar(30) NOT NULL,
    [Qty] Int NOT NULL,
    [Location] NChar(30) NOT NULL,
    [STDate] DateTime NULL,
    [Warehouse] NChar(50) NULL,
    [Transfered] Bit NOT NULL,
    PRIMARY KEY ([Barcode], [Location])
)
GO
CREATE TABLE [dbo].[StockTakeTransfer] (
    [PartNumber] NVarChar(30) NOT NULL,
    [Barcode] NVarChar(50) NULL,
    [Description] NVarChar(40) NULL,
    [OnHandQty] Int NOT NULL,
    [CountQty] Int NOT NULL,
    [Location] NVarChar(30) NOT NULL,
    [StandardCost] Float NOT NULL,
    [LastReceivedCost] Float NOT NULL,
    [STDate] DateTime NULL,
    [Warehouse] NVarChar(50) NOT NULL,
    [InvGroup] NVarChar(50) NOT NULL,
    [InvType] NVarChar(50) NOT NULL,
    [InvBrand] NVarChar(50) NOT NULL,
    [Finalized] Int NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    [StockList] NVarChar(50) NULL,
    PRIMARY KEY ([PartNumber], [Location])
)
GO
CREATE TABLE [dbo].[StocktakeLocations] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Location] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[StocktakeNotCounted] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [STPeriodID] Int NOT NULL,
    [MasterID] Int NOT NULL,
    [PartNumber] NVarChar(30) NOT NULL,
    [Barcode] NVarChar(50) NOT NULL,
    [Description] NVarChar(100) NOT NULL,
    [OnHandQty] Int NOT NULL,
    [StandardCost] Float NOT NULL,
    [LastReceivedCost] Float NOT NULL,
    [TotalCost] Float NOT NULL,
    [Warehouse] NVarChar(50) NOT NULL,
    [InvGroup] NVarChar(50) NOT NULL,
    [InvType] NVarChar(50) NOT NULL,
    [InvBrand] NVarChar(50) NOT NULL,
    [IsSerialItem] Bit NOT NULL,
    [SerialNumber] NVarChar(50) NOT NULL,
    [SerialStatus] NVarChar(50) NOT NULL,
    [ConsOnHandQty] Int NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    [SetToZero] Bit NOT NULL,
    [CSheetFinalized] Bit NOT NULL,
    [LastActionDate] DateTime NULL,
    [Warning] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Supplier] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierNumber] NVarChar(20) NOT NULL,
    [SupplierName] NVarChar(MAX) NULL,
    [Address1] NVarChar(35) NULL,
    [Address2] NVarChar(35) NULL,
    [Address3] NVarChar(35) NULL,
    [Address4] NVarChar(35) NULL,
    [AddressCode] NVarChar(35) NULL,
    [PostalAddress1] NVarChar(35) NULL,
    [PostalAddress2] NVarChar(35) NULL,
    [PostalAddress3] NVarChar(35) NULL,
    [PostalAddress4] NVarChar(35) NULL,
    [PostalAddressCode] NVarChar(35) NULL,
    [TelCode] NVarChar(15) NULL,
    [TelNumber] NVarChar(20) NULL,
    [FaxCode] NVarChar(10) NULL,
    [FaxNumber] NVarChar(20) NULL,
    [CellNumber] NVarChar(20) NULL,
    [EmailAddress] NVarChar(70) NULL,
    [ContactName] NVarChar(30) NULL,
    [Alert] Bit NOT NULL,
    [Account] Bit NOT NULL,
    [AccountNumber] NVarChar(20) NULL,
    [Notes] NText NULL,
    [Vatable] Bit NOT NULL,
    [Reference] NVarChar(30) NULL,
    [ExpiryDate] NVarChar(30) NULL,
    [SupplierType] NVarChar(30) NULL,
    [IsInternational] Bit NOT NULL,
    [SCurrency] NVarChar(10) NULL,
    [Deleted] Bit NOT NULL,
    [BalanceThis01] Float NULL,
    [BalanceThis02] Float NULL,
    [BalanceThis03] Float NULL,
    [BalanceThis04] Float NULL,
    [BalanceThis05] Float NULL,
    [BalanceThis06] Float NULL,
    [BalanceThis07] Float NULL,
    [BalanceThis08] Float NULL,
    [BalanceThis09] Float NULL,
    [BalanceThis10] Float NULL,
    [BalanceThis11] Float NULL,
    [BalanceThis12] Float NULL,
    [BalanceThis13] Float NULL,
    [BalanceLast01] Float NULL,
    [BalanceLast02] Float NULL,
    [BalanceLast03] Float NULL,
    [BalanceLast04] Float NULL,
    [BalanceLast05] Float NULL,
    [BalanceLast06] Float NULL,
    [BalanceLast07] Float NULL,
    [BalanceLast08] Float NULL,
    [BalanceLast09] Float NULL,
    [BalanceLast10] Float NULL,
    [BalanceLast11] Float NULL,
    [BalanceLast12] Float NULL,
    [BalanceLast13] Float NULL,
    [SalesThis01] Float NULL,
    [SalesThis02] Float NULL,
    [SalesThis03] Float NULL,
    [SalesThis04] Float NULL,
    [SalesThis05] Float NULL,
    [SalesThis06] Float NULL,
    [SalesThis07] Float NULL,
    [SalesThis08] Float NULL,
    [SalesThis09] Float NULL,
    [SalesThis10] Float NULL,
    [SalesThis11] Float NULL,
    [SalesThis12] Float NULL,
    [SalesThis13] Float NULL,
    [SalesLast01] Float NULL,
    [SalesLast02] Float NULL,
    [SalesLast03] Float NULL,
    [SalesLast04] Float NULL,
    [SalesLast05] Float NULL,
    [SalesLast06] Float NULL,
    [SalesLast07] Float NULL,
    [SalesLast08] Float NULL,
    [SalesLast09] Float NULL,
    [SalesLast10] Float NULL,
    [SalesLast11] Float NULL,
    [SalesLast12] Float NULL,
    [SalesLast13] Float NULL,
    [SettlementTerms] Float NULL,
    [PaymentTerms] Float NULL,
    [TradeDiscount] Float NULL,
    [LastCrDate] DateTime NULL,
    [LastCrAmount] Float NULL,
    [OpenItem] Bit NULL,
    [CreditLimit] Int NULL,
    [CurrBalanceThis01] Float NULL,
    [CurrBalanceThis02] Float NULL,
    [CurrBalanceThis03] Float NULL,
    [CurrBalanceThis04] Float NULL,
    [CurrBalanceThis05] Float NULL,
    [CurrBalanceThis06] Float NULL,
    [CurrBalanceThis07] Float NULL,
    [CurrBalanceThis08] Float NULL,
    [CurrBalanceThis09] Float NULL,
    [CurrBalanceThis10] Float NULL,
    [CurrBalanceThis11] Float NULL,
    [CurrBalanceThis12] Float NULL,
    [CurrBalanceThis13] Float NULL,
    [Ageing01] Float NULL,
    [Ageing02] Float NULL,
    [Ageing03] Float NULL,
    [Ageing04] Float NULL,
    [Ageing05] Float NULL,
    [UpdatedOn] NVarChar(19) NULL,
    [NonStockSupplier] Bit NOT NULL,
    [VATNumber] NVarChar(50) NULL,
    [RegNumber] NVarChar(50) NULL,
    [BankName] NVarChar(50) NULL,
    [BankAccountType] NVarChar(50) NULL,
    [BankAccountName] NVarChar(50) NULL,
    [BankAccountNumber] NVarChar(50) NULL,
    [PaymentMethod] NVarChar(50) NULL,
    [BranchCode] NVarChar(10) NULL,
    [MonthEnd] Int NULL,
    [CODDiscount] Float NULL,
    [LeadTime] Float NULL,
    [FARLicense] NVarChar(50) NULL,
    [PaymentTerms2] NVarChar(20) NOT NULL,
    [IsBranch] Bit NOT NULL,
    [AllowIncrementalPayments] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SupplierIPHeader] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [SupplierNumber] NVarChar(50) NOT NULL,
    [TransDate] DateTime NOT NULL,
    [TransactionNumber] NVarChar(50) NOT NULL,
    [Exclusive] Float NOT NULL,
    [VAT] Float NOT NULL,
    [Inclusive] Float NOT NULL,
    [Saved] Bit NOT NULL,
    [Processed] Float NOT NULL,
    [Paid] Bit NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[SupplierIPLine] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [IPHeaderID] Int NOT NULL,
    [GRVNumber] NVarChar(50) NOT NULL,
    [PartNumber] NVarChar(MAX) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [GRVQty] Float NOT NULL,
    [POOnHand] Float NOT NULL,
    [CurrentOnHand] Float NOT NULL,
    [QtyOut] Float NOT NULL,
    [QtyIn] Float NOT NULL,
    [InvoiceQty] Float NOT NULL,
    [Cost] Float NOT NULL,
    [TotalCost] Float NOT NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[SupplierItemsSupplied] (
    [PartNumber] NVarChar(50) NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [DeliveryDate] DateTime NULL
)
GO
CREATE TABLE [dbo].[SupplierJournal] (
    [JournalKey] Int IDENTITY(1,1) NOT NULL,
    [Supplier] NVarChar(50) NULL,
    [JournalDate] DateTime NULL,
    [JournalDesc] NVarChar(100) NULL,
    [Reference] NVarChar(50) NULL,
    [Amount] Float NULL,
    [RefInv] NVarChar(50) NULL,
    [InvDate] DateTime NULL,
    [PaidInFull] Bit NOT NULL,
    [Reason] NVarChar(MAX) NULL,
    [JournalType] NVarChar(50) NULL,
    [AccBalance] Float NULL,
    [Posted] Bit NOT NULL,
    [ByUser] NVarChar(50) NOT NULL,
    [CreatedByUser] Bit NOT NULL,
    PRIMARY KEY ([JournalKey])
)
GO
CREATE TABLE [dbo].[SupplierJournalStatementFinal] (
    [JournalDesc] NVarChar(100) NULL,
    [DBAmount] Float NULL,
    [CRAmount] Float NULL,
    [REF] NVarChar(50) NULL,
    [SuppInvDate] Date NULL,
    [Supplier] NVarChar(50) NULL
)
GO
CREATE TABLE [dbo].[SupplierPayable] (
    [SupplierNumber] NVarChar(50) NULL,
    [SupplierName] NVarChar(MAX) NULL,
    [SupInvTotal] Money NULL,
    [SumOfAmountPaid] Float NULL,
    [SumOfOtherDebit] Money NULL,
    [SumOfOtherCredit] Money NULL,
    [SumOfInternationalCost] Decimal(38,2) NULL,
    [SCurrency] NVarChar(10) NULL,
    [AvgOfExchRate] Float NULL,
    [IsInternational] Bit NOT NULL,
    [NonStockSupplier] Bit NOT NULL
)
GO
CREATE TABLE [dbo].[SupplierPayableInvoices] (
    [SupplierNumber] NVarChar(50) NULL,
    [PONumber] NVarChar(50) NULL,
    [GRVNumber] NVarChar(255) NULL,
    [SupInvNo] NVarChar(50) NULL,
    [SupInvTotal] Money NOT NULL,
    [Balance] Money NULL,
    [SupInvDate] DateTime NOT NULL,
    [AmountPaid] Float NULL,
    [Closed] Bit NULL,
    [PaidInFull] Bit NOT NULL,
    [OtherDebit] Money NULL,
    [OtherCredit] Money NULL,
    [IsInternational] Bit NULL,
    [IntInclusive] Decimal(18,2) NULL,
    [SCurrency] NVarChar(10) NULL,
    [ExchRate] Float NULL,
    [ID] Int NOT NULL
)
GO
CREATE TABLE [dbo].[TemporaryCustTransactions] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TempID] Int NOT NULL,
    [CustSurname] NVarChar(MAX) NULL,
    [CustName] NVarChar(MAX) NULL,
    [TransactionReference] NVarChar(50) NULL,
    [CustIDNo] NVarChar(MAX) NULL,
    [TransactionType] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TemporaryCustomer] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [ReferenceComp] NVarChar(50) NULL,
    [CustSurname] NVarChar(50) NULL,
    [CustName] NVarChar(50) NULL,
    [CustMail] NVarChar(MAX) NULL,
    [CustIDNo] NVarChar(MAX) NULL,
    [CreationDate] Date NULL,
    [IsCustomer] Bit NULL,
    [CustNo] NVarChar(50) NULL,
    [CustCellNo] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[QuoteLine] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [QuoteNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [Description] NVarChar(MAX) NULL,
    [Quantity] Float NULL,
    [UnitPrice] Float NULL,
    [Total] Float NULL,
    [Discount] Float NULL,
    [DiscountedTotal] Float NULL,
    [CostPrice] Float NULL,
    [LastReceivedCost] Float NULL,
    [Warehouse] NVarChar(50) NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    [Barcode] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CreditExchangeCreditLine] (
    [CNLineID] Int IDENTITY(1,1) NOT NULL,
    [CreditExchangeNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(50) NULL,
    [Description] NVarChar(50) NULL,
    [InvoiceQty] Float NULL,
    [Quantity] Float NULL,
    [UnitPrice] Float NULL,
    [Total] Float NULL,
    [CreditQty] Decimal(10,0) NULL,
    [Warehouse] NVarChar(50) NULL,
    [Serialnumber] NVarChar(50) NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    PRIMARY KEY ([CNLineID])
)
GO
CREATE TABLE [dbo].[CreditExchangeInvoiceLine] (
    [ILineID] Int IDENTITY(1,1) NOT NULL,
    [CreditExchangeNumber] NVarChar(50) NULL,
    [PartNumber] NVarChar(30) NULL,
    [Description] NVarChar(50) NULL,
    [Quantity] Float NULL,
    [UnitPrice] Float NULL,
    [Total] Float NULL,
    [Discount] Float NULL,
    [DiscountedTotal] Float NULL,
    [Warehouse] NVarChar(255) NULL,
    [Serialnumber] NChar(50) NULL,
    [IsConsignment] Bit NOT NULL,
    [InvQty] Float NULL,
    [ConsQty] Float NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ILineID])
)
GO
CREATE TABLE [dbo].[ToDoTable] (
    [IdKey] Int IDENTITY(1,1) NOT NULL,
    [SenderName] NVarChar(50) NULL,
    [DateTime] DateTime NULL,
    [Priority] NVarChar(25) NULL,
    [RecName] NVarChar(50) NULL,
    [TargetDate] DateTime NULL,
    [Notes] NText NULL,
    [CompletedDate] DateTime NULL,
    [CompletedNotes] NText NULL,
    [Type] NVarChar(20) NULL,
    [TransNumber] NVarChar(20) NULL,
    [Name] NVarChar(50) NULL,
    [CompleteFlag] Bit NOT NULL,
    [Closed] Bit NOT NULL,
    [New] Bit NOT NULL,
    [Subject] NVarChar(255) NULL,
    [Recipients] NText NULL,
    [Task] Bit NOT NULL,
    [Notice] Bit NOT NULL,
    [IsGroup] Bit NOT NULL,
    [Group] NVarChar(255) NULL,
    [Reminder] Bit NOT NULL,
    [ReminderInterval] SmallInt NULL,
    [LastReminded] DateTime NULL,
    [LinkIDKey] Int NULL,
    [PersonalNotes] NText NULL,
    [ReminderStopped] Bit NOT NULL,
    [ReminderDateStart] DateTime NULL,
    [ReminderDateEnd] DateTime NULL,
    [Replied] Bit NOT NULL,
    [RepliedByRec] Bit NOT NULL,
    [RepliedBySender] Bit NOT NULL,
    [ReplyDate] DateTime NULL,
    [ClosedByRec] Bit NOT NULL,
    [ClosedBySender] Bit NOT NULL,
    [Status] SmallInt NULL,
    [ResponseRequired] Bit NOT NULL,
    [CustSupNum] NChar(20) NULL,
    [ID] Int NOT NULL,
    PRIMARY KEY ([IdKey])
)
GO
CREATE TABLE [dbo].[Training] (
    [TrainingNumber] NVarChar(50) NULL,
    [BookNumber] NVarChar(50) NULL,
    [CustomerNumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(50) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [IDNumber] NVarChar(50) NULL,
    [Student] NVarChar(40) NULL,
    [TrainingType] NVarChar(50) NULL,
    [UseOfHandgun] Bit NOT NULL,
    [UseOfRifle] Bit NOT NULL,
    [UseOfShotgun] Bit NOT NULL,
    [UseOfHandMachineCarbine] Bit NOT NULL,
    [UseOfFirearmsInTacticalDuty] Bit NOT NULL,
    [LegalTraining] Bit NOT NULL,
    [OP] Bit NOT NULL,
    [ID] Bit NOT NULL,
    [TC] Bit NOT NULL,
    [PC] Bit NOT NULL,
    [TM] Bit NOT NULL,
    [FSO] Bit NOT NULL,
    [TSP] Bit NOT NULL,
    [CI] Bit NOT NULL,
    [CC] Bit NOT NULL,
    [CCC] Bit NOT NULL,
    [OFDate] DateTime NULL,
    [IDDate] NVarChar(50) NULL,
    [TCDate] NVarChar(50) NULL,
    [PCDate] NVarChar(50) NULL,
    [TMDate] NVarChar(50) NULL,
    [FSODate] NVarChar(50) NULL,
    [TSPDate] NVarChar(50) NULL,
    [CIDate] NVarChar(50) NULL,
    [CCDate] NVarChar(50) NULL,
    [CCCDate] NVarChar(50) NULL,
    [OFUser] NVarChar(50) NULL,
    [IDUser] NVarChar(50) NULL,
    [TCUser] NVarChar(50) NULL,
    [PCUser] NVarChar(50) NULL,
    [TMUser] NVarChar(50) NULL,
    [FSOUser] NVarChar(50) NULL,
    [TSPUser] NVarChar(50) NULL,
    [CIUser] NVarChar(50) NULL,
    [CCUser] NVarChar(50) NULL,
    [CCCUser] NVarChar(50) NULL,
    [Instructor] NVarChar(50) NULL,
    [InvoiceNo] NVarChar(50) NULL,
    [Moderated] Bit NOT NULL,
    [ModeratedNotes] NVarChar(50) NULL,
    [Verified] Bit NOT NULL,
    [VerifiedNotes] NVarChar(50) NULL
)
GO
CREATE TABLE [dbo].[TransferRequestLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TRNumber] NVarChar(50) NOT NULL,
    [BranchCode] NVarChar(50) NOT NULL,
    [PartNumber] NVarChar(50) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [QTyRequest] Float NOT NULL,
    [QtyIBTransfered] Float NOT NULL,
    [UnitCost] Float NOT NULL,
    [Total] Float NOT NULL,
    [SerialItem] Bit NOT NULL,
    [Warehouse] NVarChar(MAX) NOT NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TransfersIBTLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IBTNumber] NVarChar(50) NOT NULL,
    [PartNumber] NVarChar(50) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [OHAvailable] Float NOT NULL,
    [OHTransQty] Float NOT NULL,
    [ConsOHAvailable] Float NOT NULL,
    [ConsTransQty] Float NOT NULL,
    [UnitCost] Float NOT NULL,
    [Total] Float NOT NULL,
    [MarkUpPerc] Float NOT NULL,
    [MarkUpTotal] Float NOT NULL,
    [SerialItem] Bit NOT NULL,
    [SerailNumber] NVarChar(MAX) NOT NULL,
    [Warehouse] NVarChar(MAX) NOT NULL,
    [TAX] Float NOT NULL,
    [IsAlias] Bit NOT NULL,
    [Colour] NVarChar(50) NOT NULL,
    [Size] NVarChar(50) NOT NULL,
    [AliasItemcode] NVarChar(50) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Users] (
    [UserID] Int IDENTITY(1,1) NOT NULL,
    [Username] NVarChar(50) NOT NULL,
    [Password] NVarChar(50) NULL,
    [Surname] NVarChar(50) NULL,
    [Initial] NVarChar(50) NULL,
    [Firstname] NVarChar(50) NULL,
    [Title] NVarChar(50) NULL,
    [Active] Bit NOT NULL,
    [Technician] Bit NOT NULL,
    [UserMaintenance] Bit NOT NULL,
    [MaintenancePriceCategory] Bit NOT NULL,
    [MaintenanceProductType] Bit NOT NULL,
    [MaintenanceGeographicalLocation] Bit NOT NULL,
    [MaintenanceJobStatus] Bit NOT NULL,
    [MaintenanceInventoryGroup] Bit NOT NULL,
    [MaintenanceFaultCode] Bit NOT NULL,
    [JobCardsNewJobCard] Bit NOT NULL,
    [JobCardsAmendJobCard] Bit NOT NULL,
    [JobCardsAssignJobToTech] Bit NOT NULL,
    [JobCardsIssuePartsToJob] Bit NOT NULL,
    [JobCardsJobCardMaster] Bit NOT NULL,
    [JobCardsChangeBillingType] Bit NOT NULL,
    [JobCardsTechnicianOverride] Bit NOT NULL,
    [JobCardsInvoice] Bit NOT NULL,
    [JobCardsQuotation] Bit NOT NULL,
    [CustomerMaintenance] Bit NOT NULL,
    [CustomerStatus] Bit NOT NULL,
    [CustomerAccountInfo] Bit NOT NULL,
    [CustomerMaster] Bit NOT NULL,
    [InventoryMaintenance] Bit NOT NULL,
    [InventoryAmendCostPrice] Bit NOT NULL,
    [InventoryStockAdjustment] Bit NOT NULL,
    [InventoryChangeSellingPrice] Bit NOT NULL,
    [SupplierMaintenance] Bit NOT NULL,
    [SupplierStatus] Bit NOT NULL,
    [SupplierAccountInfo] Bit NOT NULL,
    [SupplierMaster] Bit NOT NULL,
    [PurchaseOrderNew] Bit NOT NULL,
    [PurchaseOrderAmend] Bit NOT NULL,
    [PurchaseOrderMaxValue] Int NULL,
    [GRVNew] Bit NOT NULL,
    [GRVAmend] Bit NOT NULL,
    [InvoiceNew] Bit NOT NULL,
    [InvoiceAmend] Bit NOT NULL,
    [InvoiceDiscount] Bit NOT NULL,
    [InvoiceMax] Int NULL,
    [InvoicePriceOverride] Bit NOT NULL,
    [CreditNote] Bit NOT NULL,
    [Payment] Bit NOT NULL,
    [PaymentCashUp] Bit NOT NULL,
    [Notes] NText NULL,
    [ProductMaintenance] Bit NOT NULL,
    [ChangeDatabaseLocation] Bit NOT NULL,
    [CompanyInformation] Bit NOT NULL,
    [PaymentOverride] Bit NOT NULL,
    [TechniciansCost] Float NULL,
    [AccountOverride] Bit NOT NULL,
    [DefaultWarehouse] NVarChar(50) NULL,
    [MaintenanceWarehouse] NVarChar(50) NULL,
    [MaintenanceLoanUnits] NVarChar(50) NULL,
    [WarehouseTransfer] NVarChar(50) NULL,
    [IBTIn] Bit NOT NULL,
    [IBTOut] Bit NOT NULL,
    [Salesman] Bit NOT NULL,
    [EMail] NVarChar(255) NULL,
    [IsSupervisor] Bit NOT NULL,
    [SuperPassword] NVarChar(50) NULL,
    [IsMaster] Bit NOT NULL,
    [FACAccess] Bit NULL,
    [FACSuperVisor] Bit NULL,
    [FACPassword] NVarChar(50) NULL,
    [POSUser] Bit NOT NULL,
    [SystemConfig] Bit NOT NULL,
    [SystemMaintenance] Bit NOT NULL,
    [LegalyArmed] Bit NOT NULL,
    [Training] Bit NOT NULL,
    [Accounting] Bit NOT NULL,
    [JobCard] Bit NOT NULL,
    [Stocktake] Bit NOT NULL,
    [LabelPrinting] Bit NOT NULL,
    [CustomerLegal] Bit NOT NULL,
    [POSOnly] Bit NOT NULL,
    [CommissionPerc] Float NULL,
    [LastCommPaid] Date NULL,
    [ExternalSalesman] Bit NOT NULL,
    [CellNumber] NChar(15) NULL,
    [EnableCommStruct] Bit NOT NULL,
    [SalesTarget1] Float NOT NULL,
    [SalesTarget2] Float NOT NULL,
    [SalesTarget3] Float NOT NULL,
    [CommissionPerc1] Float NOT NULL,
    [CommissionPerc2] Float NOT NULL,
    [CommissionPerc3] Float NOT NULL,
    [QuotePriceOverride] Bit NOT NULL,
    [QuoteAllowDiscount] Bit NOT NULL,
    [AllowAccountJournals] Bit NOT NULL,
    [AllowAuditReports] Bit NOT NULL,
    [RepSalesBySupp] Bit NOT NULL,
    [AllowCustBlock] Bit NOT NULL,
    [AllowLateLoyaltyDiscount] Bit NOT NULL,
    [InvMerchandiser] Bit NOT NULL,
    [AllowAIUpload] Bit NOT NULL,
    PRIMARY KEY ([UserID], [Username])
)
GO
CREATE TABLE [dbo].[VoucherConfig] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [URL] NVarChar(MAX) NOT NULL,
    [CreateDebtorsInvoice] Bit NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[WBGConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [APIKey] NVarChar(MAX) NOT NULL,
    [WGGSupplierAccount] NVarChar(50) NOT NULL,
    [WGGSupplierName] NVarChar(MAX) NOT NULL,
    [WGGCustomerAccount] NVarChar(50) NOT NULL,
    [WGGCustomerName] NVarChar(MAX) NOT NULL,
    [AuctionFee] Float NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[WBGFirearms] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [FARegID] Int NOT NULL,
    [PartNumber] NVarChar(MAX) NOT NULL,
    [Description] NVarChar(MAX) NOT NULL,
    [Cost] Decimal(18,2) NOT NULL,
    [ReservedPrice] Decimal(18,2) NOT NULL,
    [AuctionPrice] Decimal(18,2) NOT NULL,
    [AuctionFee] Decimal(18,2) NOT NULL,
    [SerialNumber] NVarChar(30) NOT NULL,
    [RegisterNumber] NVarChar(50) NOT NULL,
    [Type] NVarChar(100) NOT NULL,
    [Make] NVarChar(100) NOT NULL,
    [Model] NVarChar(100) NOT NULL,
    [Calibre] NVarChar(100) NOT NULL,
    [ByUser] NVarChar(20) NOT NULL,
    [Status] NVarChar(20) NOT NULL,
    [DateAdded] DateTime NOT NULL,
    [CustomerNumber] NVarChar(20) NOT NULL,
    [CustomerName] NVarChar(255) NOT NULL,
    [Address1] NVarChar(255) NOT NULL,
    [Address2] NVarChar(255) NOT NULL,
    [Address3] NVarChar(255) NOT NULL,
    [Address4] NVarChar(255) NOT NULL,
    [AddressCode] NVarChar(255) NOT NULL,
    [CustomerID] NVarChar(20) NOT NULL,
    [CustomerCell] NVarChar(20) NOT NULL,
    [CustomerEmail] NVarChar(MAX) NOT NULL,
    [IsCustInMelvinix] Bit NOT NULL,
    [Invoiced] Bit NOT NULL,
    [InvoiceNumber] NVarChar(20) NOT NULL,
    [InvoiceDate] DateTime NOT NULL,
    [AuctionSold] Bit NOT NULL,
    [AuctionDate] DateTime NOT NULL,
    [AuctionReference] NVarChar(50) NOT NULL,
    [Completed] Bit NOT NULL,
    [Closed] Bit NOT NULL,
    [OrderNumber] NVarChar(50) NOT NULL,
    [AuctionRemoved] Bit NOT NULL,
    [RemoveDate] DateTime NOT NULL,
    [Cancelled] Bit NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[WSUrls] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [GiftcardURL] NVarChar(MAX) NOT NULL,
    [InventoryURL] NVarChar(MAX) NOT NULL,
    [BranchwebServiceLocal] NVarChar(MAX) NOT NULL,
    [BranchwebServiceNet] NVarChar(MAX) NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[SalesPersonCreditByYMD] (
    [RDate] DateTime NULL,
    [RYEAR] Int NULL,
    [RMonth] Int NULL,
    [RDay] Int NULL,
    [TotalCredit] Float NULL,
    [Salesman] NVarChar(50) NULL,
    [IsWholeSale] Bit NOT NULL
)
GO
CREATE TABLE [dbo].[SalesPersonCreditByYM] (
    [RDate] DateTime NULL,
    [RYEAR] Int NULL,
    [RMonth] Int NULL,
    [TotalCredit] Float NULL,
    [Salesman] NVarChar(50) NULL,
    [IsWholeSale] Bit NOT NULL
)
GO
CREATE TABLE [dbo].[SalesPersonSalesByYM] (
    [RDate] DateTime NULL,
    [RYear] Int NULL,
    [RMonth] Int NULL,
    [Total] Decimal(38,2) NULL,
    [Salesman] NVarChar(30) NULL,
    [IsWholesale] Bit NOT NULL
)
GO
CREATE TABLE [dbo].[SalesPersonSalesByYMD] (
    [RDate] DateTime NULL,
    [RYear] Int NULL,
    [RMonth] Int NULL,
    [RDay] Int NULL,
    [Total] Decimal(38,2) NULL,
    [Salesman] NVarChar(30) NULL,
    [IsWholesale] Bit NOT NULL
)
GO
CREATE TABLE [dbo].[SalesPersonSalesByYMDH] (
    [RDate] DateTime NULL,
    [RYear] Int NULL,
    [RMonth] Int NULL,
    [RDay] Int NULL,
    [RHour] Int NULL,
    [Total] Decimal(38,2) NULL,
    [Salesman] NVarChar(30) NULL,
    [IsWholesale] Bit NOT NULL
)
GO
CREATE TABLE [dbo].[rptMSPComb] (
    [DivCode] NVarChar(100) NULL,
    [SectionName] NVarChar(100) NULL,
    [Sequence] Int NULL,
    [InventoryGroup] NVarChar(50) NULL,
    [InventoryCategory] NVarChar(30) NULL,
    [Sales] Float NULL,
    [Cost] Float NULL,
    [ClosedDate] DateTime NULL,
    [TransactionClosed] Bit NOT NULL,
    [IsWholesale] Bit NOT NULL,
    [CreditQty] Decimal(10,2) NULL,
    [InvoiceNumber] NVarChar(50) NULL,
    [Discounted Total] Float NULL
)
GO
CREATE TABLE [dbo].[rptMSPCombCredits] (
    [DivCode] NVarChar(100) NULL,
    [SectionName] NVarChar(100) NULL,
    [Sequence] Int NULL,
    [InventoryGroup] NVarChar(50) NULL,
    [InventoryCategory] NVarChar(30) NULL,
    [IsWholeSale] Bit NOT NULL,
    [Total] Float NULL,
    [CreditCost] Float NULL,
    [CreditNoteNumber] NVarChar(50) NOT NULL,
    [CreditNoteDate] DateTime NULL
)
GO
CREATE TABLE [dbo].[InventoryGroupList] (
    [InventoryGroup] NVarChar(30) NULL
)
GO
CREATE TABLE [dbo].[InvGroupsNotInMSP] (
    [InventoryGroup] NVarChar(30) NULL
)
GO
CREATE TABLE [dbo].[GroupWarehouse] (
    [Code] NVarChar(30) NULL,
    [DefaultWareHouse] NVarChar(100) NULL
)
GO
CREATE TABLE [dbo].[rptMSP1] (
    [DivCode] NVarChar(100) NULL,
    [SectionName] NVarChar(100) NULL,
    [Sequence] Int NULL,
    [InventoryGroup] NVarChar(255) NULL,
    [InventoryCategory] NVarChar(255) NULL,
    [Sales] Float NULL,
    [Cost] Float NULL,
    [ClosedDate] DateTime NULL,
    [TransactionClosed] Bit NOT NULL,
    [WHS] Bit NOT NULL
)
GO
CREATE TABLE [dbo].[rptCustomerAgeing] (
    [CustomerNumber] NVarChar(20) NULL,
    [Customer] NVarChar(111) NULL,
    [120Days] Float NULL,
    [90Days] Float NULL,
    [60Days] Float NULL,
    [30Days] Float NULL,
    [Current] Float NULL,
    [BranchCode] NVarChar(50) NOT NULL
)
GO
CREATE TABLE [dbo].[JobCardGeneralRepair] (
    [ID] Int NOT NULL
)
GO
