-- The tables that the library's LINQ to SQL entity classes map (generated from their Column attributes).
-- A table mapped by several classes gets the union of their columns. A view-like class that no library code
-- writes is a view where its name and columns make plain what it selects; the others (rpt*, ...) are plain tables.
-- A NOT NULL column outside the key defaults to 0 or an empty string, as the raw-SQL inserts that leave it out need.

CREATE TABLE [dbo].[Associations] (
    [AssId] Int IDENTITY(1,1) NOT NULL,
    [AssociationName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Address1] NVarChar(200) NOT NULL DEFAULT N'',
    [Address2] NVarChar(200) NOT NULL DEFAULT N'',
    [Address3] NVarChar(200) NOT NULL DEFAULT N'',
    [Address4] NVarChar(100) NOT NULL DEFAULT N'',
    [POCode] NVarChar(6) NOT NULL DEFAULT N'',
    [ContactPerson] NVarChar(50) NOT NULL DEFAULT N'',
    [Telephone] NVarChar(20) NOT NULL DEFAULT N'',
    [Cell] NVarChar(20) NOT NULL DEFAULT N'',
    [Email] NVarChar(100) NOT NULL DEFAULT N'',
    [DiscountPerc] Float NOT NULL DEFAULT 0,
    [LastDateFrom] DateTime NOT NULL,
    [LastDateTo] DateTime NOT NULL,
    [LastDatePaid] DateTime NOT NULL,
    [LastPaidAmount] Float NOT NULL DEFAULT 0,
    [Notes] NText NOT NULL DEFAULT N'',
    [NonStockSuppNumber] NVarChar(20) NOT NULL DEFAULT N'',
    [PaymentInterval] NVarChar(20) NOT NULL DEFAULT N'',
    PRIMARY KEY ([AssId])
)
GO
CREATE TABLE [dbo].[BranchUsers] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [UserID] Int NOT NULL DEFAULT 0,
    [Username] NVarChar(50) NOT NULL DEFAULT N'',
    [Name] NVarChar(50) NOT NULL DEFAULT N'',
    [Email] NVarChar(255) NOT NULL DEFAULT N'',
    [CellNumber] NVarChar(15) NOT NULL DEFAULT N'',
    [Department] NVarChar(100) NOT NULL DEFAULT N'',
    [WeekDayHoursFrom] Time NOT NULL,
    [WeekDayHoursTo] Time NOT NULL,
    [SaturdayFrom] Time NOT NULL,
    [SaturdayTo] Time NOT NULL,
    [SaturdayAvailable] Bit NOT NULL DEFAULT 0,
    [SundayFrom] Time NOT NULL,
    [SundayTo] Time NOT NULL,
    [SundayAvailable] Bit NOT NULL DEFAULT 0,
    [AfterHoursFrom] Time NOT NULL,
    [AfterHoursTo] Time NOT NULL,
    [AfterHoursAvailable] Bit NOT NULL DEFAULT 0,
    [IsActive] Bit NOT NULL DEFAULT 0,
    [AllowSupport] Bit NOT NULL DEFAULT 0,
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
    [Posted] Bit NOT NULL DEFAULT 0,
    [Processed] Bit NOT NULL DEFAULT 0,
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
    [TransQty] Float NOT NULL DEFAULT 0,
    [UnitCostPrice] Float NOT NULL DEFAULT 0,
    [TransTotal] Float NOT NULL DEFAULT 0,
    [Destination] NVarChar(50) NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [InvCost] Float NOT NULL DEFAULT 0,
    [Paid] Bit NOT NULL DEFAULT 0,
    [ConsInvNo] NVarChar(50) NULL,
    [ConsInvDate] DateTime NULL,
    [IsInterBranch] Bit NOT NULL DEFAULT 0,
    [BranchCodeFrom] NVARCHAR(10) NULL,
    [BranchCodeTo] NVARCHAR(10) NULL,
    [AliasItemcode] NVARCHAR(100) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CreditExchangeHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CreditExchangeNumber] NVarChar(50) NOT NULL DEFAULT N'',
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
    [NoVat] Bit NOT NULL DEFAULT 0,
    [IsWholeSale] Bit NOT NULL DEFAULT 0,
    [ExclusiveCred] Float NOT NULL DEFAULT 0,
    [VATCred] Float NOT NULL DEFAULT 0,
    [InclusiveCred] Float NOT NULL DEFAULT 0,
    [ExclusiveInv] Float NOT NULL DEFAULT 0,
    [VATInv] Float NOT NULL DEFAULT 0,
    [InclusiveInv] Float NOT NULL DEFAULT 0,
    [TotalExchange] Float NOT NULL DEFAULT 0,
    [Closed] Bit NOT NULL DEFAULT 0,
    [Invoiced] Bit NOT NULL DEFAULT 0,
    [PaymentMethod] NChar(10) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
-- CreditNoteHeader as CreditNoteHeader.cs maps it (HistoryModel's eight-column mapping is a subset).
CREATE TABLE [dbo].[CreditNoteHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CreditNoteNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [InvoiceNumber] NVarChar(50) NULL,
    [JobNumber] NVarChar(50) NULL,
    [OrderNumber] NVarChar(50) NULL,
    [User] NVarChar(50) NULL,
    [CreditNoteDate] DateTime NULL,
    [CustomerNumber] NVarChar(50) NULL,
    [CustomerName] NVarChar(100) NULL,
    [AccountNumber] NVarChar(50) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [Salesman] NVarChar(50) NULL,
    [Notes] NText NULL,
    [NoVat] Bit NOT NULL DEFAULT 0,
    [Printed] Bit NOT NULL DEFAULT 0,
    [IsWholeSale] Bit NOT NULL DEFAULT 0,
    [SubTotal] Float NOT NULL DEFAULT 0,
    [Exclusive] Float NOT NULL DEFAULT 0,
    [VAT] Float NULL,
    [Inclusive] Float NULL,
    [UseAddr2] Bit NULL,
    [Posted] Bit NOT NULL DEFAULT 0,
    [Rounding] Float NOT NULL DEFAULT 0,
    [IsConsignment] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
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
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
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
    [TransQty] Float NOT NULL DEFAULT 0,
    [UnitCostPrice] Float NOT NULL DEFAULT 0,
    [TransTotal] Float NOT NULL DEFAULT 0,
    [Destination] NVarChar(50) NULL,
    [CustomerNumber] NVarChar(50) NULL,
    [Warehouse] NVarChar(50) NULL,
    [InvCost] Float NOT NULL DEFAULT 0,
    [ConsInvNo] NVarChar(50) NULL,
    [ConsInvDate] DateTime NULL,
    [AliasItemcode] NVarChar(100) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CustFALicense] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [CustomerNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [LicenseNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Section] NVarChar(50) NOT NULL DEFAULT N'',
    [IssueDate] DateTime NOT NULL,
    [ExpiryDate] DateTime NOT NULL,
    [SerialNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [FAType] NVarChar(100) NOT NULL DEFAULT N'',
    [FAMake] NVarChar(100) NOT NULL DEFAULT N'',
    [FAModel] NVarChar(50) NOT NULL DEFAULT N'',
    [FACalibre] NVarChar(150) NOT NULL DEFAULT N'',
    [BarrelSerialNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [BarrelMake] NVarChar(100) NOT NULL DEFAULT N'',
    [ReceiverSerialNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [ReceiverMake] NVarChar(100) NOT NULL DEFAULT N'',
    [FrameSerialNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [FrameMake] NVarChar(100) NOT NULL DEFAULT N'',
    [IDNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [CreateDate] DateTime NOT NULL,
    PRIMARY KEY ([Id])
)
GO
-- Customer's bank, branch, salesman and area columns stay NULL when a walk-in customer is made
-- (TrainingLinq.InsertNewCust sets none of them), so they allow it here; so does AllowConsignment, a bool? in Customer.cs.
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
    [Alert] Bit NOT NULL DEFAULT 0,
    [Account] Bit NOT NULL DEFAULT 0,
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
    [BalanceThis01] Float NOT NULL DEFAULT 0,
    [BalanceThis02] Float NOT NULL DEFAULT 0,
    [BalanceThis03] Float NOT NULL DEFAULT 0,
    [BalanceThis04] Float NOT NULL DEFAULT 0,
    [BalanceThis05] Float NOT NULL DEFAULT 0,
    [BalanceThis06] Float NOT NULL DEFAULT 0,
    [BalanceThis07] Float NOT NULL DEFAULT 0,
    [BalanceThis08] Float NOT NULL DEFAULT 0,
    [BalanceThis09] Float NOT NULL DEFAULT 0,
    [BalanceThis10] Float NOT NULL DEFAULT 0,
    [BalanceThis11] Float NOT NULL DEFAULT 0,
    [BalanceThis12] Float NOT NULL DEFAULT 0,
    [BalanceThis13] Float NOT NULL DEFAULT 0,
    [BalanceLast01] Float NOT NULL DEFAULT 0,
    [BalanceLast02] Float NOT NULL DEFAULT 0,
    [BalanceLast03] Float NOT NULL DEFAULT 0,
    [BalanceLast04] Float NOT NULL DEFAULT 0,
    [BalanceLast05] Float NOT NULL DEFAULT 0,
    [BalanceLast06] Float NOT NULL DEFAULT 0,
    [BalanceLast07] Float NOT NULL DEFAULT 0,
    [BalanceLast08] Float NOT NULL DEFAULT 0,
    [BalanceLast09] Float NOT NULL DEFAULT 0,
    [BalanceLast10] Float NOT NULL DEFAULT 0,
    [BalanceLast11] Float NOT NULL DEFAULT 0,
    [BalanceLast12] Float NOT NULL DEFAULT 0,
    [BalanceLast13] Float NOT NULL DEFAULT 0,
    [SalesThis01] Float NOT NULL DEFAULT 0,
    [SalesThis02] Float NOT NULL DEFAULT 0,
    [SalesThis03] Float NOT NULL DEFAULT 0,
    [SalesThis04] Float NOT NULL DEFAULT 0,
    [SalesThis05] Float NOT NULL DEFAULT 0,
    [SalesThis06] Float NOT NULL DEFAULT 0,
    [SalesThis07] Float NOT NULL DEFAULT 0,
    [SalesThis08] Float NOT NULL DEFAULT 0,
    [SalesThis09] Float NOT NULL DEFAULT 0,
    [SalesThis10] Float NOT NULL DEFAULT 0,
    [SalesThis11] Float NOT NULL DEFAULT 0,
    [SalesThis12] Float NOT NULL DEFAULT 0,
    [SalesThis13] Float NOT NULL DEFAULT 0,
    [SalesLast01] Float NOT NULL DEFAULT 0,
    [SalesLast02] Float NOT NULL DEFAULT 0,
    [SalesLast03] Float NOT NULL DEFAULT 0,
    [SalesLast04] Float NOT NULL DEFAULT 0,
    [SalesLast05] Float NOT NULL DEFAULT 0,
    [SalesLast06] Float NOT NULL DEFAULT 0,
    [SalesLast07] Float NOT NULL DEFAULT 0,
    [SalesLast08] Float NOT NULL DEFAULT 0,
    [SalesLast09] Float NOT NULL DEFAULT 0,
    [SalesLast10] Float NOT NULL DEFAULT 0,
    [SalesLast11] Float NOT NULL DEFAULT 0,
    [SalesLast12] Float NOT NULL DEFAULT 0,
    [SalesLast13] Float NOT NULL DEFAULT 0,
    [SettlementTerms] SmallInt NULL,
    [PaymentTerms] SmallInt NULL,
    [Discount] SmallInt NULL,
    [LastCrDate] DateTime NULL,
    [LastCrAmount] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis01] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis02] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis03] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis04] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis05] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis06] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis07] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis08] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis09] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis10] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis11] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis12] Float NOT NULL DEFAULT 0,
    [CurrBalanceThis13] Float NOT NULL DEFAULT 0,
    [Ageing01] Float NOT NULL DEFAULT 0,
    [Ageing02] Float NOT NULL DEFAULT 0,
    [Ageing03] Float NOT NULL DEFAULT 0,
    [Ageing04] Float NOT NULL DEFAULT 0,
    [Ageing05] Float NOT NULL DEFAULT 0,
    [EMNotify] Bit NULL,
    [SMSNotify] Bit NULL,
    [CompanyRegNumber] NVarChar(50) NULL,
    [Salesman] NVarChar(50) NULL,
    [CreditBalance] Float NOT NULL DEFAULT 0,
    [LegalDocsRequired] Bit NOT NULL DEFAULT 0,
    [LegalDocNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [LegalDocExpiryDate] DateTime NOT NULL,
    [LegalActionTaken] Bit NOT NULL DEFAULT 0,
    [LegalActionDate] DateTime NOT NULL,
    [LegalActionStatus] NVarChar(50) NOT NULL DEFAULT N'',
    [LegalActionNotes] NVarChar(MAX) NULL,
    [LegalActionAmount] Float NOT NULL DEFAULT 0,
    [Signature] Image NULL,
    [SignPIN] NChar(10) NULL,
    [PINQuestion] NVarChar(MAX) NULL,
    [InterestDate] DateTime NULL,
    [StatementStatus] NVarChar(MAX) NULL,
    [EnforceCreditLimit] Bit NOT NULL DEFAULT 0,
    [IsActive] Bit NULL,
    [AlertMessage] NVarChar(MAX) NULL,
    [IsInternational] Bit NULL,
    [Currency] NChar(10) NULL,
    [BranchCode] NVarChar(50) NULL,
    [Bank] NVarChar(50) NULL,
    [AccountType] NVarChar(50) NULL,
    [AccountHolder] NVarChar(50) NULL,
    [BankAccountNumber] NVarChar(50) NULL,
    [Province] NVarChar(50) NULL,
    [City] NVarChar(50) NULL,
    [Suburb] NVarChar(50) NULL,
    [AllowConsignment] Bit NULL,
    [AllowLoyalty] Bit NOT NULL DEFAULT 0,
    [AllowMarketing] Bit NOT NULL DEFAULT 0,
    [IsBranch] Bit NOT NULL DEFAULT 0,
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
    [TypeSMS] Bit NOT NULL DEFAULT 0,
    [TypeMAIL] Bit NOT NULL DEFAULT 0,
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
    [AssId] Int NOT NULL DEFAULT 0,
    [CustomerNumber] NVarChar(15) NOT NULL DEFAULT N'',
    [Name] NVarChar(50) NOT NULL DEFAULT N'',
    [Surname] NVarChar(50) NOT NULL DEFAULT N'',
    [CustID] NVarChar(20) NOT NULL DEFAULT N'',
    [Cell] NVarChar(12) NOT NULL DEFAULT N'',
    [Email] NVarChar(100) NOT NULL DEFAULT N'',
    [IsCust] Bit NOT NULL DEFAULT 0,
    [AllowDisc] Bit NOT NULL DEFAULT 0,
    [MemberNumber] NVarChar(20) NOT NULL DEFAULT N'',
    PRIMARY KEY ([AMId])
)
GO
CREATE TABLE [dbo].[AssociationInvConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [AssId] Int NOT NULL DEFAULT 0,
    [AssDivision] NVarChar(50) NOT NULL DEFAULT N'',
    [AssGroup] NVarChar(50) NOT NULL DEFAULT N'',
    [AssType] NVarChar(50) NOT NULL DEFAULT N'',
    [AssBrand] NVarChar(50) NOT NULL DEFAULT N'',
    [Perc] Float NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PFPayments] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [Client] NVarChar(50) NOT NULL DEFAULT N'',
    [JournalDate] DateTime NOT NULL,
    [ReceiptNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Amount] Float NOT NULL DEFAULT 0,
    [LoanAppID] Int NOT NULL DEFAULT 0,
    [ByUser] NVarChar(50) NOT NULL DEFAULT N'',
    [JournalType] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[PFConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [APIKey] NVarChar(MAX) NOT NULL DEFAULT N'',
    [PFSupplierAccount] NVarChar(50) NULL,
    [PFSupplierName] NVarChar(MAX) NULL,
    [PFCustomerAccount] NVarChar(50) NULL,
    [PFCustomerName] NVarChar(MAX) NULL,
    [RequiredDep] Float NOT NULL DEFAULT 0,
    [MinDep] Float NOT NULL DEFAULT 0,
    [MelvinixSupplierAccount] NVarChar(50) NOT NULL DEFAULT N'',
    [MelvinixSupplierName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [PFStorage] Float NOT NULL DEFAULT 0,
    [MelvinixFee] Float NOT NULL DEFAULT 0,
    [PFEndPoint] NVarChar(MAX) NOT NULL DEFAULT N'',
    [EndPointBinding] NVarChar(MAX) NOT NULL DEFAULT N'',
    [PFProcFeeInvoice] Bit NOT NULL DEFAULT 0,
    [PFProcFeeJournal] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryParameters] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [EnableMinMarkUp] Bit NOT NULL DEFAULT 0,
    [MinMarkUpPerc] Float NOT NULL DEFAULT 0,
    [EnableMinGP] Bit NOT NULL DEFAULT 0,
    [MinGPPerc] Float NOT NULL DEFAULT 0,
    [AllowBelowZeroQty] Bit NOT NULL DEFAULT 0,
    [UserFieldB1] Bit NOT NULL DEFAULT 0,
    [UserFieldB2] Bit NOT NULL DEFAULT 0,
    [UserFieldB3] Bit NOT NULL DEFAULT 0,
    [UserFieldB4] Bit NOT NULL DEFAULT 0,
    [UserFieldB5] Bit NOT NULL DEFAULT 0,
    [UserFieldC1] NVarChar(MAX) NOT NULL DEFAULT N'',
    [UserFieldC2] NVarChar(MAX) NOT NULL DEFAULT N'',
    [UserFieldC3] NVarChar(MAX) NOT NULL DEFAULT N'',
    [UserFieldC4] NVarChar(MAX) NOT NULL DEFAULT N'',
    [UserFieldC5] NVarChar(MAX) NOT NULL DEFAULT N'',
    [UserFieldF1] Float NOT NULL DEFAULT 0,
    [UserFieldF2] Float NOT NULL DEFAULT 0,
    [UserFieldF3] Float NOT NULL DEFAULT 0,
    [UserFieldF4] Float NOT NULL DEFAULT 0,
    [UserFieldF5] Float NOT NULL DEFAULT 0,
    [AllowInterBranch] Bit NOT NULL DEFAULT 0,
    [AllowMasterBranch] Bit NOT NULL DEFAULT 0,
    [MasterConnectionString] NVarChar(MAX) NOT NULL DEFAULT N'',
    [MasterDatabaseName] NVarChar(50) NOT NULL DEFAULT N'',
    [MasterDNSUrl] NVarChar(MAX) NOT NULL DEFAULT N'',
    [InternalCostVariance] Bit NOT NULL DEFAULT 0,
    [ICVFinalDate] DateTime NOT NULL,
    [IgnoreICVMessage] Bit NOT NULL DEFAULT 0,
    [AllowInterBranchWebService] Bit NOT NULL DEFAULT 0,
    [AnaliseDateFrom] DateTime NOT NULL,
    [AllowZeroSelling] Bit NOT NULL DEFAULT 0,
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
    [Quantity] Float NOT NULL DEFAULT 0,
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
    [InitialDateSet] Bit NOT NULL DEFAULT 0,
    [InitialDate] DateTime NOT NULL,
    [PostInterval] Int NOT NULL DEFAULT 0,
    [AutoProcess] Bit NOT NULL DEFAULT 0,
    [ProcessInterval] Int NOT NULL DEFAULT 0,
    [EnableGiftCard] Bit NOT NULL DEFAULT 0,
    [GCControlAccount] NVarChar(50) NOT NULL DEFAULT N'',
    [GCInventryType] NVarChar(50) NOT NULL DEFAULT N'',
    [ConfigCompleted] Bit NOT NULL DEFAULT 0,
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
    [SupInvExl] Money NOT NULL DEFAULT 0,
    [SupInvVAT] Money NOT NULL DEFAULT 0,
    [SupInvTotal] Money NOT NULL DEFAULT 0,
    [InvDueDate] DateTime NULL,
    [DiscountDueDate] DateTime NULL,
    [DatePaid] DateTime NULL,
    [PaymentRef] NVarChar(50) NULL,
    [Cheque] Bit NOT NULL DEFAULT 0,
    [EFT] Bit NOT NULL DEFAULT 0,
    [Cash] Bit NOT NULL DEFAULT 0,
    [AmountPaid] Float NULL DEFAULT 0,
    [Balance] Money NULL,
    [PaidInFull] Bit NOT NULL DEFAULT 0,
    [OtherDebit] Money NULL DEFAULT 0,
    [OtherCredit] Money NULL DEFAULT 0,
    [IsInternational] Bit NOT NULL DEFAULT 0,
    [IntTotal] Float NULL,
    [ExchRate] Float NULL,
    [IntAmountPaid] Float NULL,
    [IntBalance] Float NULL,
    [IsImportCost] Bit NOT NULL DEFAULT 0,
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
    [Make] NVarChar(MAX) NOT NULL DEFAULT N'',
    [IsActive] Bit NOT NULL DEFAULT 0,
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
    [DepositGroup] NVarChar(50) NOT NULL DEFAULT N'',
    [DepositType] NVarChar(50) NOT NULL DEFAULT N'',
    [DepositBrand] NVarChar(50) NOT NULL DEFAULT N'',
    [PercDeposit] Float NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DepositParametersInv] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [EnableMinimumDeposit] Bit NOT NULL DEFAULT 0,
    [MinimumDepositPerc] Float NOT NULL DEFAULT 0,
    [AllAccInvoices] Bit NOT NULL DEFAULT 0,
    [EnableAccInvoiceEmail] BIT NOT NULL DEFAULT 0,
    [EnableMoolahMemberComms] BIT NOT NULL DEFAULT 0,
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
    [IsWholesale] Bit NOT NULL DEFAULT 0,
    [InventoryDivision] NVarChar(MAX) NULL,
    [Discontinued] Bit NULL,
    [Deleted] Bit NOT NULL DEFAULT 0,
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
    [PublishWeb] Bit NOT NULL DEFAULT 0,
    [WebPrice] Float NOT NULL DEFAULT 0,
    [WebUploaded] Bit NOT NULL DEFAULT 0,
    [WebActive] Bit NOT NULL DEFAULT 0,
    [LastWebOHQty] Int NOT NULL DEFAULT 0,
    [DateFromWeb] DateTime NOT NULL,
    [DateFromInv] DateTime NOT NULL,
    [CommissionPerc] Float NULL,
    [PayComm] Int NULL,
    [CommissionDateFrom] Date NULL,
    [CommissionDateTo] Date NULL,
    [NotTally] Bit NULL,
    [ConsOHQty] Float NOT NULL DEFAULT 0,
    [ConsOOQty] Float NOT NULL DEFAULT 0,
    [Posted] Bit NOT NULL DEFAULT 0,
    [TaxType] NVarChar(20) NOT NULL DEFAULT N'',
    [Units] Float NOT NULL DEFAULT 0,
    [FAAction] NVarChar(MAX) NOT NULL DEFAULT N'',
    [FAType] NVarChar(150) NOT NULL DEFAULT N'',
    [FACalibreCode] Int NOT NULL DEFAULT 0,
    [FAModel] NVarChar(150) NOT NULL DEFAULT N'',
    [LastActionDate] DateTime NULL,
    [MasterAction] Bit NOT NULL DEFAULT 0,
    [BarcodeChanged] Bit NOT NULL DEFAULT 0,
    [SellingChanged] Bit NOT NULL DEFAULT 0,
    [ItemcodeChanged] Bit NOT NULL DEFAULT 0,
    [ItemcodeFrom] NVarChar(100) NOT NULL DEFAULT N'',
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
    [Alert] Bit NOT NULL DEFAULT 0,
    [Account] Bit NOT NULL DEFAULT 0,
    [AccountNumber] NVarChar(20) NULL,
    [Notes] NText NULL,
    [IsWorkshop] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([WarehouseShortName])
)
GO
CREATE TABLE [dbo].[SupplierInvoiceHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierInvoiceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [SupplierNumber] NVarChar(50) NULL,
    [SupplierName] NVarChar(MAX) NULL,
    [Address1] NVarChar(50) NULL,
    [Address2] NVarChar(50) NULL,
    [Address3] NVarChar(50) NULL,
    [Address4] NVarChar(50) NULL,
    [AddressCode] NVarChar(50) NULL,
    [ByUser] NVarChar(50) NULL,
    [InvoiceDate] DateTime NULL,
    [Exclusive] Float NOT NULL DEFAULT 0,
    [VAT] Float NOT NULL DEFAULT 0,
    [Inclusive] Float NOT NULL DEFAULT 0,
    [Notes] NText NULL,
    [Vatable] Bit NOT NULL DEFAULT 0,
    [Posted] Bit NOT NULL DEFAULT 0,
    [IsInternational] Bit NOT NULL DEFAULT 0,
    [Currency] NVarChar(20) NOT NULL DEFAULT N'',
    [ExchangeRate] Float NOT NULL DEFAULT 0,
    [Closed] Bit NOT NULL DEFAULT 0,
    [Paid] Bit NOT NULL DEFAULT 0,
    [DefaultExpenseAccount] NVarChar(50) NOT NULL DEFAULT N'',
    [FileID] UniqueIdentifier NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CashUpRecon] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CashUpDate] DateTime NOT NULL,
    [CashDrawer] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Branch] NVarChar(50) NOT NULL DEFAULT N'',
    [CashFloat] Float NOT NULL DEFAULT 0,
    [Cash10cQty] Int NOT NULL DEFAULT 0,
    [Cash20cQty] Int NOT NULL DEFAULT 0,
    [Cash50cQty] Int NOT NULL DEFAULT 0,
    [CashR1Qty] Int NOT NULL DEFAULT 0,
    [CashR2Qty] Int NOT NULL DEFAULT 0,
    [CashR5Qty] Int NOT NULL DEFAULT 0,
    [CashR10Qty] Int NOT NULL DEFAULT 0,
    [CashR20Qty] Int NOT NULL DEFAULT 0,
    [CashR50Qty] Int NOT NULL DEFAULT 0,
    [CashR100Qty] Int NOT NULL DEFAULT 0,
    [CashR200Qty] Int NOT NULL DEFAULT 0,
    [Cash10cAmt] Float NOT NULL DEFAULT 0,
    [Cash20cAmt] Float NOT NULL DEFAULT 0,
    [Cash50cAmt] Float NOT NULL DEFAULT 0,
    [CashR1Amt] Float NOT NULL DEFAULT 0,
    [CashR2Amt] Float NOT NULL DEFAULT 0,
    [CashR5Amt] Float NOT NULL DEFAULT 0,
    [CashR10Amt] Float NOT NULL DEFAULT 0,
    [CashR20Amt] Float NOT NULL DEFAULT 0,
    [CashR50Amt] Float NOT NULL DEFAULT 0,
    [CashR100Amt] Float NOT NULL DEFAULT 0,
    [CashR200Amt] Float NOT NULL DEFAULT 0,
    [TotalCash] Float NOT NULL DEFAULT 0,
    [BankCash] Float NOT NULL DEFAULT 0,
    [Difference] Float NOT NULL DEFAULT 0,
    [CashUncapturedRefunds] Float NOT NULL DEFAULT 0,
    [CashUncapturedCashOut] Float NOT NULL DEFAULT 0,
    [CashReconciled] Bit NOT NULL DEFAULT 0,
    [CreditCardTransactions] NVarChar(MAX) NULL,
    [CreditCardTotal] Float NOT NULL DEFAULT 0,
    [CreditCardReconciled] Bit NULL,
    [CreditCardDifference] Float NOT NULL DEFAULT 0,
    [BankTransferTransactions] NVarChar(MAX) NULL,
    [BankTransferTotal] Float NOT NULL DEFAULT 0,
    [BankTransferReconciled] Bit NOT NULL DEFAULT 0,
    [BankTransferDifference] Float NOT NULL DEFAULT 0,
    [DrawerBalanced] Bit NOT NULL DEFAULT 0,
    [DrawerDIfference] Float NOT NULL DEFAULT 0,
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
    [ID] Int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[InventoryBarcodeDuplicates] (
    [ID] Int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[InventoryPartNumberDuplicates] (
    [ID] Int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[LayByNotCancelledMB] (
    [ID] Int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[CashUpReconNoPMRecord] (
    [ID] Int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[Payment] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Payment Type] NVarChar(50) NULL,
    [PaymentDate] DateTime NOT NULL,
    [Cashed Up] Bit NOT NULL DEFAULT 0,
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
    [Reconciled] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE VIEW [dbo].[PaymentTrans] AS
SELECT * FROM [dbo].[Payment]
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
    [SubTotal] Float NOT NULL DEFAULT 0,
    [Discount] Float NOT NULL DEFAULT 0,
    [Exclusive] Float NOT NULL DEFAULT 0,
    [VAT] Float NOT NULL DEFAULT 0,
    [Inclusive] Float NOT NULL DEFAULT 0,
    [Notes] NText NULL,
    [GRV] Bit NOT NULL DEFAULT 0,
    [Closed] Bit NOT NULL DEFAULT 0,
    [WarehouseShortName] NVarChar(20) NULL,
    [NoVat] Bit NOT NULL DEFAULT 0,
    [PPO] Bit NOT NULL DEFAULT 0,
    [EDDate] DateTime NOT NULL,
    [Cancelled] Bit NOT NULL DEFAULT 0,
    [CancelReason] NVarChar(50) NULL,
    [IsInternational] Bit NOT NULL DEFAULT 0,
    [InternationalCost] Float NULL,
    [SCurrency] NVarChar(10) NULL,
    [Completed] Bit NOT NULL DEFAULT 0,
    [ExchRate] Float NOT NULL DEFAULT 0,
    [POPO] Bit NOT NULL DEFAULT 0,
    [GRVCount] Int NOT NULL DEFAULT 0,
    [StockList] NVarChar(50) NULL,
    [IsConsignment] Bit NULL,
    [UseAddr2] Bit NULL,
    [DiscountPerc] Float NOT NULL DEFAULT 0,
    [InternationalDiscount] Float NOT NULL DEFAULT 0,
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
    [Inclusive] Float NOT NULL DEFAULT 0,
    [Accepted] Bit NOT NULL DEFAULT 0,
    [Invoiced] Bit NOT NULL DEFAULT 0,
    [TransactionClosed] Bit NOT NULL DEFAULT 0,
    [DNPrinted] Bit NOT NULL DEFAULT 0,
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
    [Inclusive] Float NOT NULL DEFAULT 0,
    [Closed] Bit NOT NULL DEFAULT 0,
    [ClosedDate] DateTime NULL,
    [Cancelled] Bit NOT NULL DEFAULT 0,
    [CancelledBy] NVarChar(50) NULL,
    [Completed] Bit NOT NULL DEFAULT 0,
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
    [IBTNumber] NVarChar(50) NOT NULL DEFAULT N'',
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
    [VAT] Float NOT NULL DEFAULT 0,
    [Inclusive] Float NOT NULL DEFAULT 0,
    [IsConsignment] Bit NOT NULL DEFAULT 0,
    [Processed] Bit NOT NULL DEFAULT 0,
    [TransactionClosed] Bit NOT NULL DEFAULT 0,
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
    [IsFirearm] Bit NOT NULL DEFAULT 0,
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
    [SequenceNo] Int NOT NULL DEFAULT 0,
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
    [LayByID] Int NOT NULL DEFAULT 0,
    [JournalDate] DateTime NOT NULL,
    [JournalType] NVarChar(50) NULL,
    [ReceiptNumber] NVarChar(50) NULL,
    [Client] NVarChar(50) NULL,
    [Amount] Float NOT NULL DEFAULT 0,
    [ByUser] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ToDoNotes] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LinkIDKey] Int NOT NULL DEFAULT 0,
    [Notes] NText NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Training_Course] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TrainingType_ID] Int NOT NULL DEFAULT 0,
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
    [Imported] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UserWarehouses] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [UserID] Int NOT NULL DEFAULT 0,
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
    [DebitNoteNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [DebitNoteDate] DateTime NULL,
    [SupplierNumber] NVarChar(50) NULL,
    [Inclusive] Float NOT NULL DEFAULT 0,
    [Closed] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Module] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Name] NVarChar(100) NULL,
    [Key] NVarChar(255) NULL,
    [Active] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PFFinanceItem] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LoanApplicationID] Int NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PFQuoteReportInfo] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [QuoteID] Int NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryVarCost] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [PartNumber] NVarChar(30) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InventoryAliasWarehouse] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Alias] NVarChar(MAX) NOT NULL DEFAULT N'',
    [WareHouse] NVarChar(50) NULL,
    [OnHandQty] Int NOT NULL DEFAULT 0,
    [ConsOnHandQty] Int NULL,
    [KeepID] Int NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[UserMessage] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [UserID] Int NOT NULL DEFAULT 0,
    [MessageID] Int NOT NULL DEFAULT 0,
    [MessageClass] NVarChar(50) NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DefaultMessages] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [MessageSubClass] Int NOT NULL DEFAULT 0,
    [Message] NText NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TransferRequestHeader] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TRNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [FromBranchCode] NVarChar(50) NOT NULL DEFAULT N'',
    [RequestSent] Bit NULL,
    [Completed] Bit NOT NULL DEFAULT 0,
    [Cancelled] Bit NOT NULL DEFAULT 0,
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
    [Processed] Bit NOT NULL DEFAULT 0,
    [TransactionClosed] Bit NOT NULL DEFAULT 0,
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
    [UserID] Int NOT NULL DEFAULT 0,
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
-- FirearmsDL's plain-SQL register inserts set no LastActionDate: it takes the time of the insert.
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
    [FAAction] NVarChar(50) NOT NULL DEFAULT N'',
    [FACalibreCode] Int NOT NULL DEFAULT 0,
    [FrameSerialNumber] NVarChar(255) NOT NULL DEFAULT N'',
    [FrameMake] NVarChar(255) NOT NULL DEFAULT N'',
    [FrameMakeFrame] NVarChar(255) NOT NULL DEFAULT N'',
    [ReceiverSerialNumber] NVarChar(255) NOT NULL DEFAULT N'',
    [ReceiverMake] NVarChar(255) NOT NULL DEFAULT N'',
    [LastActionDate] DateTime NOT NULL DEFAULT GETDATE(),
    [OnAuction] Bit NOT NULL DEFAULT 0,
    [SupplierNumber] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvROQ] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [ItemCode] NVarChar(50) NOT NULL DEFAULT N'',
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [AliasItemCode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ROL] Int NOT NULL DEFAULT 0,
    [ROQ1] Int NOT NULL DEFAULT 0,
    [ROQ2] Int NOT NULL DEFAULT 0,
    [ROQ3] Int NOT NULL DEFAULT 0,
    [ROQ4] Int NOT NULL DEFAULT 0,
    [ROQ5] Int NOT NULL DEFAULT 0,
    [ROQ6] Int NOT NULL DEFAULT 0,
    [ROQ12] Int NOT NULL DEFAULT 0,
    [OverStock] Int NOT NULL DEFAULT 0,
    [LastDateProcessed] DateTime NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[FAAmmoCals] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [Itemcode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Barcode] NVarChar(50) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [FACal] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[FAAmmoConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [AMMOGroup] NVarChar(50) NOT NULL DEFAULT N'',
    [AMMOType] NVarChar(50) NOT NULL DEFAULT N'',
    [AMMOBrand] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [UFASupplierEnable] Bit NOT NULL DEFAULT 0,
    [UFASupplierNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [UFASupplierName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [FAGroup] NVarChar(50) NOT NULL DEFAULT N'',
    [UFAItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    [FADispatchInvoiceRequired] Bit NOT NULL DEFAULT 0,
    [CFRSupplierNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [CFRSupplierName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [UseSignPad] Bit NOT NULL DEFAULT 0,
    [UseSavedSignature] Bit NOT NULL DEFAULT 0,
    [Signature] Image NULL,
    [SignatureOn271] Bit NOT NULL DEFAULT 0,
    [EnableFAAmmo] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SupplierDebitNoteLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [DebitNoteID] Int NOT NULL DEFAULT 0,
    [DebitNoteNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [PartNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [DebitQuantity] Float NOT NULL DEFAULT 0,
    [InvoiceQuantity] Float NOT NULL DEFAULT 0,
    [UnitPrice] Float NOT NULL DEFAULT 0,
    [Total] Float NOT NULL DEFAULT 0,
    [TAX] Float NOT NULL DEFAULT 0,
    [Warehouse] NVarChar(50) NOT NULL DEFAULT N'',
    [DefaultExpenseAccount] NVarChar(50) NOT NULL DEFAULT N'',
    [Posted] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SupplierInvoiceLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InvoiceID] Int NOT NULL DEFAULT 0,
    [SupplierInvoiceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [PartNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Quantity] Float NOT NULL DEFAULT 0,
    [UnitPrice] Float NOT NULL DEFAULT 0,
    [Total] Float NOT NULL DEFAULT 0,
    [TAX] Float NOT NULL DEFAULT 0,
    [Warehouse] NVarChar(50) NOT NULL DEFAULT N'',
    [DefaultExpenseAccount] NVarChar(50) NOT NULL DEFAULT N'',
    [Posted] Bit NOT NULL DEFAULT 0,
    [DebitQty] Float NOT NULL DEFAULT 0,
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
    [IsActive] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAType] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [FAType] NVarChar(MAX) NULL,
    [IsActive] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAStockTake] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [StockTakePeriod] NVarChar(50) NOT NULL DEFAULT N'',
    [CountDate] DateTime NOT NULL,
    [FARegID] Int NOT NULL DEFAULT 0,
    [SerialNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [RegNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [ItemCode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [WareHouse] NVarChar(50) NOT NULL DEFAULT N'',
    [FAStatus] NVarChar(50) NOT NULL DEFAULT N'',
    [FAType] NVarChar(50) NOT NULL DEFAULT N'',
    [FAMake] NVarChar(50) NOT NULL DEFAULT N'',
    [FACalibre] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Finalized] Bit NOT NULL DEFAULT 0,
    [IsStock] Bit NOT NULL DEFAULT 0,
    [WHOH] Int NOT NULL DEFAULT 0,
    [TotalOH] Int NOT NULL DEFAULT 0,
    [Location] NVarChar(50) NOT NULL DEFAULT N'',
    [NotFound] Bit NOT NULL DEFAULT 0,
    [LRC] Float NOT NULL DEFAULT 0,
    [VarianceCount] Int NOT NULL DEFAULT 0,
    [VarianceAmount] Float NOT NULL DEFAULT 0,
    [BranchCode] NVarChar(50) NOT NULL DEFAULT N'',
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
    [AliasBarcode] NVarChar(50) NOT NULL DEFAULT N'',
    [Itemcode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [Alias] NVarChar(MAX) NOT NULL DEFAULT N''
)
GO
CREATE TABLE [dbo].[CashUpSR] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [BranchId] Int NOT NULL DEFAULT 0,
    [CUDate] Date NOT NULL,
    [Sales] Float NOT NULL DEFAULT 0,
    [AccPayments] Float NOT NULL DEFAULT 0,
    [RefundAndCredit] Float NOT NULL DEFAULT 0,
    [VouchersA] Float NOT NULL DEFAULT 0,
    [LoyaltyPaymentsA] Float NOT NULL DEFAULT 0,
    [FinPayments] Float NOT NULL DEFAULT 0,
    [TotalA] Float NOT NULL DEFAULT 0,
    [Cash] Float NOT NULL DEFAULT 0,
    [Card] Float NOT NULL DEFAULT 0,
    [BankEFT] Float NOT NULL DEFAULT 0,
    [Expenses] Float NOT NULL DEFAULT 0,
    [LoyaltyPaymentsB] Float NOT NULL DEFAULT 0,
    [VouchersB] Float NOT NULL DEFAULT 0,
    [TotalB] Float NOT NULL DEFAULT 0,
    [Variance] Float NOT NULL DEFAULT 0,
    [Completed] Bit NOT NULL DEFAULT 0,
    [Notes] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ErrorNotes] NVarChar(MAX) NOT NULL DEFAULT N'',
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[StockTakeQ] (
    [StockTakePeriod] NChar(10) NOT NULL DEFAULT N'',
    [Barcode] NChar(30) NOT NULL DEFAULT N'',
    [Qty] Float NOT NULL DEFAULT 0,
    [Location] NChar(30) NOT NULL DEFAULT N'',
    [STDate] DateTime NULL,
    [Warehouse] NChar(50) NULL,
    [IsSecondCount] Bit NOT NULL DEFAULT 0,
    [SCQty] Float NULL,
    [FirstScanUser] NChar(20) NULL,
    [SecondScanUser] NChar(20) NULL,
    [IsSerialItem] Bit NOT NULL DEFAULT 0,
    [SerialNumber] NVarChar(50) NULL,
    [SerialStatus] NVarChar(50) NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    [MasterID] Int NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Processed] Bit NOT NULL DEFAULT 0,
    [SecCountDate] DateTime NULL,
    [SecCountProcessed] Bit NOT NULL DEFAULT 0,
    [SecCountSerialStatus] NVarChar(50) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Bin] NVarChar(50) NOT NULL DEFAULT N'',
    [ScannedItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    [LRCost] Float NOT NULL DEFAULT 0,
    [OnHand] Float NOT NULL DEFAULT 0,
    [IsImport] Bit NOT NULL DEFAULT 0,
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
    [Storage] Bit NOT NULL DEFAULT 0,
    [FAAction] NVarChar(50) NOT NULL DEFAULT N'',
    [CalibreCode] Int NOT NULL DEFAULT 0,
    [FAMake] NVarChar(50) NOT NULL DEFAULT N'',
    [FrameSerialNumber] NVarChar(255) NOT NULL DEFAULT N'',
    [FrameMakeFrame] NVarChar(255) NOT NULL DEFAULT N'',
    [ReceiverSerialNumber] NVarChar(255) NOT NULL DEFAULT N'',
    [ReceiverMake] NVarChar(255) NOT NULL DEFAULT N'',
    [TraceNumber] Int NOT NULL DEFAULT 0,
    [FADescription] NVarChar(MAX) NOT NULL DEFAULT N'',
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
    [SAID] Bit NOT NULL DEFAULT 0,
    [CurrentOwnerInitial] NVarChar(4) NOT NULL DEFAULT N'',
    [CurrentOwnerResidentialAddress2] NVarChar(MAX) NOT NULL DEFAULT N'',
    [CurrentOwnerResidentialPostalCode] NVarChar(4) NOT NULL DEFAULT N'',
    [CurrentOwnerPostalAddress1] NVarChar(MAX) NOT NULL DEFAULT N'',
    [CurrentOwnerPostalAddress2] NVarChar(50) NOT NULL DEFAULT N'',
    [CurrentOwnerPostalPostalCode] NVarChar(4) NOT NULL DEFAULT N'',
    [CurrentOwnerTelHome] NVarChar(20) NOT NULL DEFAULT N'',
    [CurrentOwnerTelWork] NVarChar(20) NOT NULL DEFAULT N'',
    [CurrentOwnerFax] NVarChar(20) NOT NULL DEFAULT N'',
    [CurrentOwnerCell] NVarChar(20) NOT NULL DEFAULT N'',
    [CurrentOwnerEmail] NVarChar(MAX) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FirearmRETRespPerson] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TraceNumber] Int NOT NULL DEFAULT 0,
    [LegalOwnerID] Int NOT NULL DEFAULT 0,
    [ResponsiblePersonFullName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ResponsiblePersonSAID] Bit NOT NULL DEFAULT 0,
    [ResponsiblePersonID] NVarChar(20) NOT NULL DEFAULT N'',
    [ResponsiblePersonResidentialAddress1] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ResponsiblePersonResidentialAddress2] NVarChar(50) NOT NULL DEFAULT N'',
    [ResponsiblePersonResidentialPostalCode] NVarChar(4) NOT NULL DEFAULT N'',
    [ResponsiblePersonPostalAddress1] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ResponsiblePersonPostalAddress2] NVarChar(50) NOT NULL DEFAULT N'',
    [ResponsiblePersonPostalPostalCode] NVarChar(4) NOT NULL DEFAULT N'',
    [ResponsiblePersonCell] NVarChar(10) NOT NULL DEFAULT N'',
    [ReasonForTransfer] NVarChar(MAX) NOT NULL DEFAULT N'',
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
    [InventoryUpdated] Bit NOT NULL DEFAULT 0,
    [IntTransportCost] Money NULL,
    [IntTransportCostPer] Float NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvColours] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [ColourDesc] NVarChar(MAX) NOT NULL DEFAULT N'',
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
    [Itemcode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [Alias] NVarChar(MAX) NOT NULL DEFAULT N'',
    [AliasBarcode] NVarChar(50) NOT NULL DEFAULT N'',
    [OnHandQty] Float NOT NULL DEFAULT 0,
    [ConsOnHandQty] Float NOT NULL DEFAULT 0,
    [LastReceivedDate] DateTime NOT NULL,
    [LastSellingDate] DateTime NOT NULL,
    [AltCost] Float NOT NULL DEFAULT 0,
    [AltSelling] Float NOT NULL DEFAULT 0,
    [OnOrderQty] Float NOT NULL DEFAULT 0,
    [BarcodeChanged] Bit NOT NULL DEFAULT 0,
    [SellingChanged] Bit NOT NULL DEFAULT 0,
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
CREATE VIEW [dbo].[InventoryBrandsNotInCodes] AS
SELECT DISTINCT i.InventoryCategory FROM [dbo].[Inventory] i
WHERE i.InventoryCategory <> '' AND NOT EXISTS (SELECT 1 FROM [dbo].[Codes] c WHERE c.CodeType = 'InventoryCategory' AND c.Code = i.InventoryCategory)
GO
CREATE VIEW [dbo].[InventoryCodesWH] AS
SELECT i.PartNumber, c.CodeText FROM [dbo].[Inventory] i
JOIN [dbo].[Codes] c ON c.CodeType = 'InventoryGroup' AND c.Code = i.InventoryGroup
GO
CREATE TABLE [dbo].[InventoryColour] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Itemcode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ColourCode] NVarChar(50) NOT NULL DEFAULT N'',
    [ColourDesc] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE VIEW [dbo].[InventoryGroupsNotInCodes] AS
SELECT DISTINCT i.InventoryGroup FROM [dbo].[Inventory] i
WHERE i.InventoryGroup <> '' AND NOT EXISTS (SELECT 1 FROM [dbo].[Codes] c WHERE c.CodeType = 'InventoryGroup' AND c.Code = i.InventoryGroup)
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
    [FADescription] NVARCHAR(MAX) NOT NULL DEFAULT N'',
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
    [Itemcode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [SizeDesc] NVarChar(50) NOT NULL DEFAULT N'',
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
    [Posted] Bit NOT NULL DEFAULT 0,
    [QtyAfter] Float NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE VIEW [dbo].[InventoryTypesNotInCodes] AS
SELECT DISTINCT i.InventoryType FROM [dbo].[Inventory] i
WHERE i.InventoryType <> '' AND NOT EXISTS (SELECT 1 FROM [dbo].[Codes] c WHERE c.CodeType = 'InventoryType' AND c.Code = i.InventoryType)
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
    [CostThis01] Float NOT NULL DEFAULT 0,
    [CostThis02] Float NOT NULL DEFAULT 0,
    [CostThis03] Float NOT NULL DEFAULT 0,
    [CostThis04] Float NOT NULL DEFAULT 0,
    [CostThis05] Float NOT NULL DEFAULT 0,
    [CostThis06] Float NOT NULL DEFAULT 0,
    [CostThis07] Float NOT NULL DEFAULT 0,
    [CostThis08] Float NOT NULL DEFAULT 0,
    [CostThis09] Float NOT NULL DEFAULT 0,
    [CostThis10] Float NOT NULL DEFAULT 0,
    [CostThis11] Float NOT NULL DEFAULT 0,
    [CostThis12] Float NOT NULL DEFAULT 0,
    [CostThis13] Float NOT NULL DEFAULT 0,
    [QtyBuyThis01] Float NOT NULL DEFAULT 0,
    [QtyBuyThis02] Float NOT NULL DEFAULT 0,
    [QtyBuyThis03] Float NOT NULL DEFAULT 0,
    [QtyBuyThis04] Float NOT NULL DEFAULT 0,
    [QtyBuyThis05] Float NOT NULL DEFAULT 0,
    [QtyBuyThis06] Float NOT NULL DEFAULT 0,
    [QtyBuyThis07] Float NOT NULL DEFAULT 0,
    [QtyBuyThis08] Float NOT NULL DEFAULT 0,
    [QtyBuyThis09] Float NOT NULL DEFAULT 0,
    [QtyBuyThis10] Float NOT NULL DEFAULT 0,
    [QtyBuyThis11] Float NOT NULL DEFAULT 0,
    [QtyBuyThis12] Float NOT NULL DEFAULT 0,
    [QtyBuyThis13] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis01] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis02] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis03] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis04] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis05] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis06] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis07] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis08] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis09] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis10] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis11] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis12] Float NOT NULL DEFAULT 0,
    [QtyAdjustThis13] Float NOT NULL DEFAULT 0,
    [QtySellThis01] Float NOT NULL DEFAULT 0,
    [QtySellThis02] Float NOT NULL DEFAULT 0,
    [QtySellThis03] Float NOT NULL DEFAULT 0,
    [QtySellThis04] Float NOT NULL DEFAULT 0,
    [QtySellThis05] Float NOT NULL DEFAULT 0,
    [QtySellThis06] Float NOT NULL DEFAULT 0,
    [QtySellThis07] Float NOT NULL DEFAULT 0,
    [QtySellThis08] Float NOT NULL DEFAULT 0,
    [QtySellThis09] Float NOT NULL DEFAULT 0,
    [QtySellThis10] Float NOT NULL DEFAULT 0,
    [QtySellThis11] Float NOT NULL DEFAULT 0,
    [QtySellThis12] Float NOT NULL DEFAULT 0,
    [QtySellThis13] Float NOT NULL DEFAULT 0,
    [AmtSellThis01] Float NOT NULL DEFAULT 0,
    [AmtSellThis02] Float NOT NULL DEFAULT 0,
    [AmtSellThis03] Float NOT NULL DEFAULT 0,
    [AmtSellThis04] Float NOT NULL DEFAULT 0,
    [AmtSellThis05] Float NOT NULL DEFAULT 0,
    [AmtSellThis06] Float NOT NULL DEFAULT 0,
    [AmtSellThis07] Float NOT NULL DEFAULT 0,
    [AmtSellThis08] Float NOT NULL DEFAULT 0,
    [AmtSellThis09] Float NOT NULL DEFAULT 0,
    [AmtSellThis10] Float NOT NULL DEFAULT 0,
    [AmtSellThis11] Float NOT NULL DEFAULT 0,
    [AmtSellThis12] Float NOT NULL DEFAULT 0,
    [AmtSellThis13] Float NOT NULL DEFAULT 0,
    [CostLast] Float NOT NULL DEFAULT 0,
    [QtyBuyLast] Float NOT NULL DEFAULT 0,
    [QtyAdjustLast] Float NOT NULL DEFAULT 0,
    [QtySellLast] Float NOT NULL DEFAULT 0,
    [AmtSellLast] Float NOT NULL DEFAULT 0,
    [Deleted] Bit NOT NULL DEFAULT 0,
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
    [QtyBuyLast01] Float NOT NULL DEFAULT 0,
    [QtyBuyLast02] Float NOT NULL DEFAULT 0,
    [QtyBuyLast03] Float NOT NULL DEFAULT 0,
    [QtyBuyLast04] Float NOT NULL DEFAULT 0,
    [QtyBuyLast05] Float NOT NULL DEFAULT 0,
    [QtyBuyLast06] Float NOT NULL DEFAULT 0,
    [QtyBuyLast07] Float NOT NULL DEFAULT 0,
    [QtyBuyLast08] Float NOT NULL DEFAULT 0,
    [QtyBuyLast09] Float NOT NULL DEFAULT 0,
    [QtyBuyLast10] Float NOT NULL DEFAULT 0,
    [QtyBuyLast11] Float NOT NULL DEFAULT 0,
    [QtyBuyLast12] Float NOT NULL DEFAULT 0,
    [QtySellLast01] Float NOT NULL DEFAULT 0,
    [QtySellLast02] Float NOT NULL DEFAULT 0,
    [QtySellLast03] Float NOT NULL DEFAULT 0,
    [QtySellLast04] Float NOT NULL DEFAULT 0,
    [QtySellLast05] Float NOT NULL DEFAULT 0,
    [QtySellLast06] Float NOT NULL DEFAULT 0,
    [QtySellLast07] Float NOT NULL DEFAULT 0,
    [QtySellLast08] Float NOT NULL DEFAULT 0,
    [QtySellLast09] Float NOT NULL DEFAULT 0,
    [QtySellLast10] Float NOT NULL DEFAULT 0,
    [QtySellLast11] Float NOT NULL DEFAULT 0,
    [QtySellLast12] Float NOT NULL DEFAULT 0,
    [ConsOHQty] Float NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[InvoiceExtras] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InvoiceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [String1] NVarChar(MAX) NOT NULL DEFAULT N'',
    [String2] NVarChar(MAX) NOT NULL DEFAULT N'',
    [String3] NVarChar(MAX) NOT NULL DEFAULT N'',
    [String4] NVarChar(MAX) NOT NULL DEFAULT N'',
    [String5] NVarChar(MAX) NOT NULL DEFAULT N'',
    [String6] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Number1] Float NOT NULL DEFAULT 0,
    [Number2] Float NOT NULL DEFAULT 0,
    [Number3] Float NOT NULL DEFAULT 0,
    [Number4] Float NOT NULL DEFAULT 0,
    [Number5] Float NOT NULL DEFAULT 0,
    [Number6] Float NOT NULL DEFAULT 0,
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
    [TransactionClosed] Bit NOT NULL DEFAULT 0,
    [Warehouse] NVarChar(30) NULL,
    [Salesman] NVarChar(30) NULL,
    [NoVat] Bit NOT NULL DEFAULT 0,
    [Printed] Bit NOT NULL DEFAULT 0,
    [Reference] NVarChar(30) NULL,
    [DeliveryDate] DateTime NULL,
    [ReferenceDate] NVarChar(30) NULL,
    [DNPrinted] Bit NOT NULL DEFAULT 0,
    [UsrLck] NVarChar(30) NULL,
    [IsWholesale] Bit NOT NULL DEFAULT 0,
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
    [CommAmount1] Float NOT NULL DEFAULT 0,
    [CommAmount2] Float NOT NULL DEFAULT 0,
    [CommAmount3] Float NOT NULL DEFAULT 0,
    [CommAmount4] Float NOT NULL DEFAULT 0,
    [CommAmount5] Float NOT NULL DEFAULT 0,
    [CommPayable] Float NOT NULL DEFAULT 0,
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
    [DiscountPerc] Float NOT NULL DEFAULT 0,
    [Rounding] Float NOT NULL DEFAULT 0,
    [DepositPaid] Bit NOT NULL DEFAULT 0,
    [Deposit] Float NOT NULL DEFAULT 0,
    [IsConsignment] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([InvID])
)
GO
CREATE TABLE [dbo].[InvoiceHeaderCons] (
    [InvID] Int IDENTITY(1,1) NOT NULL,
    [ConsInvoiceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Reference] NVarChar(50) NOT NULL DEFAULT N'',
    [ReferenceDate] DateTime NULL,
    [UserCreate] NVarChar(50) NOT NULL DEFAULT N'',
    [InvoiceDate] DateTime NULL,
    [CustomerNumber] NVarChar(20) NOT NULL DEFAULT N'',
    [CustomerName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Address1] NVarChar(50) NOT NULL DEFAULT N'',
    [Address2] NVarChar(50) NOT NULL DEFAULT N'',
    [Address3] NVarChar(50) NOT NULL DEFAULT N'',
    [Address4] NVarChar(50) NOT NULL DEFAULT N'',
    [AddressCode] NVarChar(50) NOT NULL DEFAULT N'',
    [SubTotal] Decimal(18,2) NOT NULL DEFAULT 0,
    [Discount] Decimal(18,2) NOT NULL DEFAULT 0,
    [Exclusive] Decimal(18,2) NOT NULL DEFAULT 0,
    [VAT] Decimal(18,2) NOT NULL DEFAULT 0,
    [Inclusive] Decimal(18,2) NOT NULL DEFAULT 0,
    [Notes] NText NOT NULL DEFAULT N'',
    [TransactionClosed] Bit NOT NULL DEFAULT 0,
    [ClosedDate] DateTime NULL,
    [VATNumber] NVarChar(30) NOT NULL DEFAULT N'',
    [Posted] Bit NOT NULL DEFAULT 0,
    [Cancelled] Bit NOT NULL DEFAULT 0,
    [CancelledBy] NVarChar(50) NOT NULL DEFAULT N'',
    [Vatable] Bit NOT NULL DEFAULT 0,
    [IsWholesale] Bit NOT NULL DEFAULT 0,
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
    [IsConsignment] Bit NOT NULL DEFAULT 0,
    [InvQty] Float NULL,
    [ConsQty] Float NULL,
    [TAX] Float NOT NULL DEFAULT 0,
    [UnitQty] Float NOT NULL DEFAULT 0,
    [PriceByUnit] Float NOT NULL DEFAULT 0,
    [Units] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    [IsPromotion] Bit NOT NULL DEFAULT 0,
    [PromPerc] Float NOT NULL DEFAULT 0,
    [IsLoyaltyDiscount] Bit NOT NULL DEFAULT 0,
    [LoyaltyDiscountAmount] Float NOT NULL DEFAULT 0,
    [AccrualPomotionId] NVarChar(5) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ILineID])
)
GO
CREATE TABLE [dbo].[InvoiceLineCons] (
    [LineID] Int IDENTITY(1,1) NOT NULL,
    [ConsInvoiceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [PartNumber] NVarChar(30) NOT NULL DEFAULT N'',
    [Description] NVarChar(100) NOT NULL DEFAULT N'',
    [Quantity] Float NULL,
    [UnitPrice] Float NULL,
    [Total] Float NULL,
    [LastReceivedCost] Float NULL,
    [Warehouse] NVarChar(255) NULL,
    [CreditQty] Decimal(10,2) NULL,
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([LineID])
)
GO
CREATE VIEW [dbo].[InvoicelinePartNotInInventory] AS
SELECT l.PartNumber, l.Description, l.Warehouse, h.ClosedDate FROM [dbo].[InvoiceLine] l
JOIN [dbo].[InvoiceHeader] h ON h.InvoiceNumber = l.InvoiceNumber
WHERE h.TransactionClosed = 1 AND h.Cancelled = 0 AND NOT EXISTS (SELECT 1 FROM [dbo].[Inventory] i WHERE i.PartNumber = l.PartNumber)
GO
CREATE TABLE [dbo].[JobCard] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [JobNumber] NVarChar(50) NULL,
    [DateTime] DateTime NULL,
    [JobCardType] NVarChar(100) NOT NULL DEFAULT N'',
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
    [Alert] Bit NOT NULL DEFAULT 0,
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
    [IsFromInvoice] Bit NOT NULL DEFAULT 0,
    [InvoiceImported] Bit NOT NULL DEFAULT 0,
    [Magazines] Bit NOT NULL DEFAULT 0,
    [MagQty] SmallInt NULL,
    [Swivel] Bit NOT NULL DEFAULT 0,
    [Sling] Bit NOT NULL DEFAULT 0,
    [Scope] Bit NOT NULL DEFAULT 0,
    [ScopeType] NVarChar(30) NULL,
    [ScopeSerialNumber] NVarChar(30) NULL,
    [Riflebag] Bit NOT NULL DEFAULT 0,
    [Silencer] Bit NOT NULL DEFAULT 0,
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
    [Posted] Bit NOT NULL DEFAULT 0,
    [ByUser] NVarChar(50) NOT NULL DEFAULT N'',
    [CreatedByUser] Bit NOT NULL DEFAULT 0,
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
    [Posted] Bit NOT NULL DEFAULT 0,
    [ByUser] NVarChar(50) NOT NULL DEFAULT N'',
    [CreatedByUser] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([JournalKey])
)
GO
CREATE TABLE [dbo].[LBNonPayerAgreement] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [ReferenceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [TransactionDate] DateTime NOT NULL,
    [LBNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Amount] Float NOT NULL DEFAULT 0,
    [Verified] Bit NOT NULL DEFAULT 0,
    [LastPaymentDate] DateTime NOT NULL,
    [Daysoutstanding] Int NOT NULL DEFAULT 0,
    [AmountPaid] Float NOT NULL DEFAULT 0,
    [OutstandingAmount] Float NOT NULL DEFAULT 0,
    [Notes] NVarChar(MAX) NOT NULL DEFAULT N'',
    [CustomerNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [CustContacted] Bit NOT NULL DEFAULT 0,
    [CustNotifiedCancellation] Bit NOT NULL DEFAULT 0,
    [LBCancelled] Bit NOT NULL DEFAULT 0,
    [CancelledBy] NVarChar(50) NOT NULL DEFAULT N'',
    [PaymentRecon] Bit NOT NULL DEFAULT 0,
    [FinalPayment] Float NOT NULL DEFAULT 0,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[LBNonPayerAgreementToPay] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [ReferenceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [TransactionDate] DateTime NOT NULL,
    [LBNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Amount] Float NOT NULL DEFAULT 0,
    [Verified] Bit NOT NULL DEFAULT 0,
    [IsPayed] Bit NOT NULL DEFAULT 0,
    [PaymentRecon] Bit NOT NULL DEFAULT 0,
    [FinalPayment] Float NOT NULL DEFAULT 0,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[Parameters] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [LogoLabels] Image NULL,
    [Label1Name] NVarChar(50) NULL,
    [Label1Height] Int NOT NULL DEFAULT 0,
    [Label1Width] Int NOT NULL DEFAULT 0,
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
    [FirearmsInvGroup] NVarChar(MAX) NOT NULL DEFAULT N'',
    [UsedFirearmItemCode] NVarChar(50) NOT NULL DEFAULT N'',
    [CCVNumberPrefix] NChar(10) NULL,
    [CCVNumberStart] Int NULL,
    [GINNumberPrefix] NChar(10) NULL,
    [GINNumberStart] Int NULL,
    [EnableCreditBalCheck] Int NOT NULL DEFAULT 0,
    [EnableGenSignatures] Int NOT NULL DEFAULT 0,
    [EnableFirearmSignatures] Int NOT NULL DEFAULT 0,
    [IsShowDB] Int NOT NULL DEFAULT 0,
    [StatementDay] Int NULL,
    [MAIL120] NText NULL,
    [InterestRunDate] DateTime NULL,
    [InterestRate] Float NOT NULL DEFAULT 0,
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
    [Rounding] Float NOT NULL DEFAULT 0,
    [CustDefaultAccount] Bit NOT NULL DEFAULT 0,
    [NotifyInterval] Int NOT NULL DEFAULT 0,
    [EnableNotify] Bit NOT NULL DEFAULT 0,
    [AccBookingNumberPrefix] NChar(10) NULL,
    [AccBookingNumberStart] Int NULL,
    [QuoteHeader] NVarChar(50) NOT NULL DEFAULT N'',
    [UserFieldS1] NVarChar(50) NULL,
    [UserFieldS2] NVarChar(50) NULL,
    [UserFieldS3] NVarChar(50) NULL,
    [UserFieldS4] NVarChar(50) NULL,
    [UserFieldS5] NVarChar(50) NULL,
    [UserFieldS6] NVarChar(50) NULL,
    [UserFieldS7] NVarChar(50) NULL,
    [UserFieldB1] Bit NOT NULL DEFAULT 0,
    [UserFieldB2] Bit NOT NULL DEFAULT 0,
    [UserFieldB3] Bit NOT NULL DEFAULT 0,
    [UserFieldB4] Bit NOT NULL DEFAULT 0,
    [UserFieldB5] Bit NOT NULL DEFAULT 0,
    [UserFieldF1] Float NOT NULL DEFAULT 0,
    [UserFieldF2] Float NOT NULL DEFAULT 0,
    [UserFieldF3] Float NOT NULL DEFAULT 0,
    [UserFieldF4] Float NOT NULL DEFAULT 0,
    [UserFieldF5] Float NOT NULL DEFAULT 0,
    [UserFieldB6] Bit NOT NULL DEFAULT 0,
    [UserFieldB7] Bit NOT NULL DEFAULT 0,
    [UserFieldB8] Bit NOT NULL DEFAULT 0,
    [UserFieldB9] Bit NOT NULL DEFAULT 0,
    [UserField10] Bit NOT NULL DEFAULT 0,
    [UserFieldB11] Bit NOT NULL DEFAULT 0,
    [UserFieldB12] Bit NOT NULL DEFAULT 0,
    [UserFieldB13] Bit NOT NULL DEFAULT 0,
    [UserFieldB14] Bit NOT NULL DEFAULT 0,
    [UserFieldB15] Bit NOT NULL DEFAULT 0,
    [TransferRequestNumberPrefix] NChar(10) NULL,
    [TransferRequestNumberStart] Int NOT NULL DEFAULT 0,
    [GCNumberPrefix] NVarChar(10) NOT NULL DEFAULT N'',
    [GCNumberStart] Int NOT NULL DEFAULT 0,
    [AllowOpenInvoiceFinance] Bit NOT NULL DEFAULT 0,
    [EnforceCustDetail] Bit NOT NULL DEFAULT 0,
    [CustConsPrefix] NVarChar(10) NOT NULL DEFAULT N'',
    [CustConsStart] Int NOT NULL DEFAULT 0,
    [BlockInvoiceCustBlocked] Bit NOT NULL DEFAULT 0,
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
    [InventoryGroup] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LBNonPayerBonusToPay] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [ReferenceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [TransactionDate] DateTime NOT NULL,
    [LBNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Amount] Float NOT NULL DEFAULT 0,
    [Verified] Bit NOT NULL DEFAULT 0,
    [IsPayed] Bit NOT NULL DEFAULT 0,
    [PaymentRecon] Bit NOT NULL DEFAULT 0,
    [FinalPayment] Float NOT NULL DEFAULT 0,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[LBNonPayersRecon] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [DateCreated] DateTime NOT NULL,
    [ReferenceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [ReconAmount] Float NOT NULL DEFAULT 0,
    [NonPayerVerified] Bit NOT NULL DEFAULT 0,
    [AgreementsVerified] Bit NOT NULL DEFAULT 0,
    [BonusVerified] Bit NOT NULL DEFAULT 0,
    [FinalizedAmount] Float NOT NULL DEFAULT 0,
    [UnfinalizedAmount] Float NOT NULL DEFAULT 0,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[LBNonPayerAgreementAssets] (
    [id] Int NOT NULL,
    [LBNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [ItemCode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [SerialNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [IsFirearm] Bit NOT NULL DEFAULT 0,
    [FirearmDispatched] Bit NOT NULL DEFAULT 0,
    [LicenseIssued] Bit NOT NULL DEFAULT 0,
    [Is534Available] Bit NOT NULL DEFAULT 0,
    [ClientInformedOfCancellation] Bit NOT NULL DEFAULT 0,
    [Is534Submitted] Bit NOT NULL DEFAULT 0,
    [IsLicenseCancelled] Bit NOT NULL DEFAULT 0,
    [DateCancellationSubmitted] DateTime NOT NULL,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[AccExportConfig] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [ExportName] NVarChar(50) NOT NULL DEFAULT N'',
    [VATDescription] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ExportAccount] NVarChar(50) NOT NULL DEFAULT N'',
    [ExportDesc] NVarChar(50) NOT NULL DEFAULT N'',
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
    [IsWholeSale] Bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[InvSizes] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [SizeDescr] NVarChar(MAX) NOT NULL DEFAULT N'',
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
    [GRVComplete] Bit NOT NULL DEFAULT 0,
    [GRVQty] Float NULL,
    [InventoryType] NVarChar(50) NULL,
    [BOQty] Float NULL,
    [BONumber] NVarChar(50) NULL,
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    [OnHandQty] Float NOT NULL DEFAULT 0,
    [STRatio] Float NOT NULL DEFAULT 0,
    [InvDaysRatio] Float NOT NULL DEFAULT 0,
    [OverStock] Float NOT NULL DEFAULT 0,
    [ROL] Float NOT NULL DEFAULT 0,
    [ROQ] Float NOT NULL DEFAULT 0,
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
    [Discount] Float NOT NULL DEFAULT 0,
    [DiscountedTotal] Float NOT NULL DEFAULT 0,
    [LastReceivedCost] Float NOT NULL DEFAULT 0,
    [CurrentMarkup] Float NOT NULL DEFAULT 0,
    [CurrentSelling] Float NOT NULL DEFAULT 0,
    [SuggestedRetail] Float NOT NULL DEFAULT 0,
    [IsFromPO] Bit NOT NULL DEFAULT 0,
    [CurrentOnHand] Float NOT NULL DEFAULT 0,
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([GLineID])
)
GO
CREATE TABLE [dbo].[JobCardFirearms] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [JobNumber] NVarChar(50) NULL,
    [Location] NVarChar(100) NULL,
    [SerialNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [ProductType] NVarChar(100) NOT NULL DEFAULT N'',
    [Make] NVarChar(100) NULL,
    [Model] NVarChar(100) NOT NULL DEFAULT N'',
    [Calibre] NVarChar(MAX) NOT NULL DEFAULT N'',
    [CalibreCode] Int NOT NULL DEFAULT 0,
    [Magazines] Bit NOT NULL DEFAULT 0,
    [MagQty] SmallInt NULL,
    [Swivel] Bit NOT NULL DEFAULT 0,
    [Sling] Bit NOT NULL DEFAULT 0,
    [Scope] Bit NOT NULL DEFAULT 0,
    [ScopeType] NVarChar(100) NULL,
    [ScopeSerialNumber] NVarChar(30) NULL,
    [Riflebag] Bit NOT NULL DEFAULT 0,
    [Silencer] Bit NOT NULL DEFAULT 0,
    [Other] NVarChar(MAX) NULL,
    [OwnerLicenseNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [LicenseIssueDate] DateTime NULL,
    [LicenseExpiryDate] DateTime NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[FAGuardian] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [CustomerNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Salesman] NVarChar(50) NOT NULL DEFAULT N'',
    [CreateDate] DateTime NOT NULL,
    [MailSent] Bit NOT NULL DEFAULT 0,
    [PolicyAccepted] Bit NOT NULL DEFAULT 0,
    [OptionSelected] NVarChar(2) NOT NULL DEFAULT N'',
    [CommID] Int NOT NULL DEFAULT 0,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[FAGuardianConf] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [FAG_Emailaddress] NVarChar(MAX) NOT NULL DEFAULT N'',
    [FAG_ContactPerson] NVarChar(50) NOT NULL DEFAULT N'',
    [MailToClientCC] Bit NOT NULL DEFAULT 0,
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
    [ItemCode] NVarChar(50) NOT NULL DEFAULT N'',
    [Barcode] NVarChar(50) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [FromBranchID] Int NOT NULL DEFAULT 0,
    [InvGroup] NVarChar(MAX) NOT NULL DEFAULT N'',
    [InvType] NVarChar(MAX) NOT NULL DEFAULT N'',
    [InvBrand] NVarChar(MAX) NOT NULL DEFAULT N'',
    [InvCalibre] NVarChar(MAX) NOT NULL DEFAULT N'',
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [LRCost] Float NOT NULL DEFAULT 0,
    [Selling] Float NOT NULL DEFAULT 0,
    [Alias] NVarChar(MAX) NOT NULL DEFAULT N'',
    [AliasBarcode] NVarChar(50) NOT NULL DEFAULT N'',
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [Processed] Bit NOT NULL DEFAULT 0,
    [CreateDate] DateTime NOT NULL,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[FileDocTypeIndex] (
    [DocTypeIndexID] Int IDENTITY(1,1) NOT NULL,
    [DocTypeID] Int NOT NULL DEFAULT 0,
    [IndexDesc] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ValueType] Int NOT NULL DEFAULT 0,
    [TempValue] NVarChar(50) NULL,
    PRIMARY KEY ([DocTypeIndexID])
)
GO
CREATE TABLE [dbo].[FileDocTypes] (
    [DocTypeID] Int IDENTITY(1,1) NOT NULL,
    [CatID] Int NOT NULL DEFAULT 0,
    [DocType] NVarChar(50) NOT NULL DEFAULT N'',
    [DocTypeDesc] NVarChar(MAX) NULL,
    [DefaultFolder] NVarChar(MAX) NULL,
    PRIMARY KEY ([DocTypeID])
)
GO
CREATE TABLE [dbo].[FileIndexDescriptions] (
    [IndexDescription] NVarChar(50) NOT NULL,
    [MaxLength] Int NOT NULL DEFAULT 0,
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
    [FromBranch] NVarChar(10) NOT NULL DEFAULT N'',
    [DateCreate] Date NOT NULL,
    [CreatedByUser] NVarChar(50) NOT NULL DEFAULT N'',
    [AttendByDate] DateTime NOT NULL,
    [ForUser] NVarChar(100) NOT NULL DEFAULT N'',
    [NotificationType] NVarChar(50) NOT NULL DEFAULT N'',
    [TransactionNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Attended] Bit NOT NULL DEFAULT 0,
    [AttendedBy] NVarChar(50) NOT NULL DEFAULT N'',
    [DateFinalized] DateTime NOT NULL,
    [Itemcode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Barcode] NVarChar(50) NOT NULL DEFAULT N'',
    [LinkedID] Int NOT NULL DEFAULT 0,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[NumberPool] (
    [NUMBERTYPE] NChar(10) NOT NULL,
    [Num1] NChar(20) NOT NULL DEFAULT N'',
    [Num2] NChar(20) NOT NULL DEFAULT N'',
    [Num3] NChar(20) NOT NULL DEFAULT N'',
    [Num4] NChar(20) NOT NULL DEFAULT N'',
    [Num5] NChar(20) NOT NULL DEFAULT N'',
    [Num6] NChar(20) NOT NULL DEFAULT N'',
    [Num7] NChar(20) NOT NULL DEFAULT N'',
    [Num8] NChar(20) NOT NULL DEFAULT N'',
    [Num9] NChar(20) NOT NULL DEFAULT N'',
    [Num10] NChar(20) NOT NULL DEFAULT N'',
    [Num11] NChar(20) NOT NULL DEFAULT N'',
    [Num12] NChar(20) NOT NULL DEFAULT N'',
    [Num13] NChar(20) NOT NULL DEFAULT N'',
    [Num14] NChar(20) NOT NULL DEFAULT N'',
    [Num15] NChar(20) NOT NULL DEFAULT N'',
    [Num16] NChar(20) NOT NULL DEFAULT N'',
    [Num17] NChar(20) NOT NULL DEFAULT N'',
    [Num18] NChar(20) NOT NULL DEFAULT N'',
    [Num19] NChar(20) NOT NULL DEFAULT N'',
    [Num20] NChar(20) NOT NULL DEFAULT N'',
    [Num21] NChar(20) NOT NULL DEFAULT N'',
    [Num22] NChar(20) NOT NULL DEFAULT N'',
    [Num23] NChar(20) NOT NULL DEFAULT N'',
    [Num24] NChar(20) NOT NULL DEFAULT N'',
    [Num25] NChar(20) NOT NULL DEFAULT N'',
    [Num26] NChar(20) NOT NULL DEFAULT N'',
    [Num27] NChar(20) NOT NULL DEFAULT N'',
    [Num28] NChar(20) NOT NULL DEFAULT N'',
    [Num29] NChar(20) NOT NULL DEFAULT N'',
    [Num30] NChar(20) NOT NULL DEFAULT N'',
    PRIMARY KEY ([NUMBERTYPE])
)
GO
CREATE TABLE [dbo].[OrderLineBO] (
    [OLBOID] Int IDENTITY(1,1) NOT NULL,
    [OrderNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [PartNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [BOQty] Float NOT NULL DEFAULT 0,
    [BONumber] NVarChar(50) NOT NULL DEFAULT N'',
    [PONotified] Bit NOT NULL DEFAULT 0,
    [GRVNotified] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([OLBOID])
)
GO
CREATE VIEW [dbo].[OutstandingOrders] AS
SELECT l.OrderNumber, l.PartNumber, l.Description, l.Quantity, l.GRVQty, h.SupplierNumber, h.OrderDate, l.Price FROM [dbo].[OrderLine] l
JOIN [dbo].[OrderHeader] h ON h.OrderNumber = l.OrderNumber
WHERE h.Cancelled = 0 AND h.Closed = 0 AND l.Quantity > l.GRVQty
GO
CREATE TABLE [dbo].[PFFinance] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [CustomerNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [CustomerName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [InvoiceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [ApplicationDate] DateTime NULL,
    [QuoteGUID] UniqueIdentifier NULL,
    [QuoteAccepted] Bit NOT NULL DEFAULT 0,
    [QuoteStatus] NVarChar(MAX) NOT NULL DEFAULT N'',
    [QuoteApproved] Bit NOT NULL DEFAULT 0,
    [QuoteRejectReason] NVarChar(MAX) NOT NULL DEFAULT N'',
    [LoanApplicationID] Int NOT NULL DEFAULT 0,
    [LoanAmount] Float NOT NULL DEFAULT 0,
    [DepositoPaid] Bit NOT NULL DEFAULT 0,
    [DepositoAmount] Float NOT NULL DEFAULT 0,
    [DepositoReceiptNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [LoanTerms] Int NOT NULL DEFAULT 0,
    [LoanFirstDate] DateTime NULL,
    [Installment] Float NOT NULL DEFAULT 0,
    [PFAmount] Float NOT NULL DEFAULT 0,
    [PFAmountPaid] Bit NOT NULL DEFAULT 0,
    [PFDatePaid] DateTime NULL,
    [IDDocUploaded] Bit NOT NULL DEFAULT 0,
    [IDDocFileGUID] UniqueIdentifier NULL,
    [ProofOfAddressUploaded] Bit NOT NULL DEFAULT 0,
    [ProofOfAddressFileGUID] UniqueIdentifier NULL,
    [SignedQuoteUploaded] Bit NOT NULL DEFAULT 0,
    [QuoteFileGUID] UniqueIdentifier NULL,
    [SignedContractUploaded] Bit NOT NULL DEFAULT 0,
    [ContractFileGUID] UniqueIdentifier NULL,
    [SettlementRequested] Bit NOT NULL DEFAULT 0,
    [SettlementAmount] Float NOT NULL DEFAULT 0,
    [SettlementDate] DateTime NULL,
    [SettlementPaidByCust] Bit NOT NULL DEFAULT 0,
    [SettlementPaidToFin] Bit NOT NULL DEFAULT 0,
    [LoanPaidInFullConfirmed] Bit NOT NULL DEFAULT 0,
    [AllowItemRelease] Bit NOT NULL DEFAULT 0,
    [ItemsReleased] Bit NOT NULL DEFAULT 0,
    [ReleasedDate] DateTime NOT NULL,
    [ContractCancelled] Bit NOT NULL DEFAULT 0,
    [ContractCancelDate] DateTime NULL,
    [ContractCancelReason] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ContractCancelPenalty] Bit NOT NULL DEFAULT 0,
    [ContractCancelPenaltyAmount] Float NOT NULL DEFAULT 0,
    [InvoiceUploaded] Bit NOT NULL DEFAULT 0,
    [LoanAppStatus] NVarChar(50) NOT NULL DEFAULT N'',
    [MonthlyGrossIncome] Float NOT NULL DEFAULT 0,
    [Expenses] Float NOT NULL DEFAULT 0,
    [CreditRepayments] Float NOT NULL DEFAULT 0,
    [MaintenanceDependents] Float NOT NULL DEFAULT 0,
    [DiscretionaryIncome] Float NOT NULL DEFAULT 0,
    [PayslipReceived] Bit NOT NULL DEFAULT 0,
    [BankStatementReceived] Bit NOT NULL DEFAULT 0,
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
    [SupplierNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [SupplierName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [CreateDate] DateTime NULL,
    [Exclusive] Float NOT NULL DEFAULT 0,
    [VAT] Float NOT NULL DEFAULT 0,
    [Inclusive] Float NOT NULL DEFAULT 0,
    [IsConsignment] Bit NOT NULL DEFAULT 0,
    [Paid] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuppIncrementalPaymentsLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SuppIPHeaderID] Int NOT NULL DEFAULT 0,
    [Itemcode] NVarChar(50) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [GRVQty] Float NOT NULL DEFAULT 0,
    [CCVQty] Float NOT NULL DEFAULT 0,
    [IBTQty] Float NOT NULL DEFAULT 0,
    [SalesQty] Float NOT NULL DEFAULT 0,
    [POOH] Float NOT NULL DEFAULT 0,
    [OHQty] Float NOT NULL DEFAULT 0,
    [Cost] Float NOT NULL DEFAULT 0,
    [QtyToInvoice] Float NOT NULL DEFAULT 0,
    [TotalCost] Float NOT NULL DEFAULT 0,
    [GRVDate] DateTime NULL,
    [GRVNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [LastInvoiceDate] DateTime NULL,
    [LastIBTDate] DateTime NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ProcessingLocks] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierRefresh] Bit NOT NULL DEFAULT 0,
    [LastSupplierRefreshDate] DateTime NOT NULL,
    [SupplierRefreshUser] NVarChar(50) NOT NULL DEFAULT N'',
    [CustomerRefresh] Bit NOT NULL DEFAULT 0,
    [LastCustomerRefresh] DateTime NOT NULL,
    [CustomerRefreshUser] NVarChar(50) NOT NULL DEFAULT N'',
    [StatementRun] Bit NOT NULL DEFAULT 0,
    [LastStatementRun] DateTime NOT NULL,
    [StatementRunUser] NVarChar(50) NOT NULL DEFAULT N'',
    [AccountingUpdate] Bit NOT NULL DEFAULT 0,
    [LastAccountingUpdate] DateTime NOT NULL,
    [AccountingUpdateUser] NVarChar(50) NOT NULL DEFAULT N'',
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
    [Alert] Bit NOT NULL DEFAULT 0,
    [Notes] NText NULL,
    [Contract] Bit NOT NULL DEFAULT 0,
    [Customernumber] NVarChar(20) NULL,
    [CustomerName] NVarChar(50) NULL,
    [UnitCharge] Bit NOT NULL DEFAULT 0,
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
    [PromotionID] NVarChar(4) NOT NULL DEFAULT N'',
    [BillingPartnerID] NVarChar(4) NOT NULL DEFAULT N'',
    [QualifyingPartnerID] NVarChar(4) NOT NULL DEFAULT N'',
    [CalcMethod] NVarChar(4) NOT NULL DEFAULT N'',
    [BonusFactor] Decimal(10,2) NOT NULL DEFAULT 0,
    [ConversionRate] Decimal(10,2) NOT NULL DEFAULT 0,
    [Status] NVarChar(4) NOT NULL DEFAULT N'',
    [TierID] NVarChar(4) NOT NULL DEFAULT N'',
    [EnrolSource] NVarChar(4) NOT NULL DEFAULT N'',
    [BeginDate] Date NOT NULL,
    [EndDate] Date NOT NULL,
    [ProductCodes] NVarChar(MAX) NOT NULL DEFAULT N'',
    [BillingPartnerName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [QualifyingPartnerName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [CalcMethodDescription] NVarChar(MAX) NOT NULL DEFAULT N'',
    [StatusDescription] NVarChar(MAX) NOT NULL DEFAULT N'',
    [PromotionDescription] NVarChar(MAX) NOT NULL DEFAULT N'',
    [InProcess] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[PromotionItems] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [PromId] Int NOT NULL DEFAULT 0,
    [ItemCode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [AliasItemCode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Supplier] NVarChar(50) NOT NULL DEFAULT N'',
    [Marketing] Bit NOT NULL DEFAULT 0,
    [CampaignID] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[PromotionSupplier] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [PromId] Int NOT NULL DEFAULT 0,
    [ItemCode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [AliasItemCode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Supplier] NVarChar(50) NOT NULL DEFAULT N'',
    [InvoiceNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [InvoiceDate] DateTime NULL,
    [Quantity] Float NULL,
    [UnitPrice] Float NULL,
    [Total] Float NULL,
    [MBUnits] Int NULL,
    [Recon] Bit NOT NULL DEFAULT 0,
    [ReconRef] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[RecurringInvoices] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [InvoiceType] NVarChar(50) NOT NULL DEFAULT N'',
    [Reference] NVarChar(MAX) NOT NULL DEFAULT N'',
    [ProcessMode] NVarChar(50) NOT NULL DEFAULT N'',
    [PeriodType] NVarChar(50) NOT NULL DEFAULT N'',
    [PeriodValue] Int NOT NULL DEFAULT 0,
    [StartDate] DateTime NULL,
    [DateLastProcessed] DateTime NULL,
    [DiscountPercentage] Float NOT NULL DEFAULT 0,
    [Note] NVarChar(MAX) NOT NULL DEFAULT N'',
    [EndDate] DateTime NULL,
    [TimesProcessed] Int NOT NULL DEFAULT 0,
    [ActiveUser] NVarChar(50) NOT NULL DEFAULT N'',
    [Processing] Bit NOT NULL DEFAULT 0,
    [CustListRequired] Bit NOT NULL DEFAULT 0,
    [NonCustProcessMethod] NVarChar(50) NOT NULL DEFAULT N'',
    [Active] Bit NOT NULL DEFAULT 0,
    [AllowCatchUp] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[RecurringInvoiceLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [RecurringInvoiceID] Int NOT NULL DEFAULT 0,
    [ItemCode] NVarChar(MAX) NOT NULL DEFAULT N'',
    [UseInventoryDesc] Bit NOT NULL DEFAULT 0,
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Suffix] NVarChar(50) NOT NULL DEFAULT N'',
    [SuffixIncrement] NVarChar(50) NOT NULL DEFAULT N'',
    [Qty] Float NOT NULL DEFAULT 0,
    [UnitPrice] Float NOT NULL DEFAULT 0,
    [DiscountPerc] Float NOT NULL DEFAULT 0,
    [UsePreviousPrice] Bit NOT NULL DEFAULT 0,
    [AllowIncrease] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[RecurringInvoicesClientList] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [RecurringInvoiceID] Int NOT NULL DEFAULT 0,
    [CustomerNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [CustomerName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [DiscountPercentage] Float NOT NULL DEFAULT 0,
    [UseAddress2] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SMSConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SMSAPIKey] NVarChar(MAX) NOT NULL DEFAULT N'',
    [SMSAPIID] NVarChar(MAX) NOT NULL DEFAULT N'',
    [SMSUserName] NVarChar(50) NOT NULL DEFAULT N'',
    [SMSPassword] NVarChar(50) NOT NULL DEFAULT N'',
    [ISP] NVarChar(50) NOT NULL DEFAULT N'',
    [TokenDate] DateTime NOT NULL,
    [Token] NVarChar(MAX) NOT NULL DEFAULT N'',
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
    [Closed] Bit NOT NULL DEFAULT 0,
    [Notes] NText NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Motivator] NVarChar(50) NOT NULL DEFAULT N'',
    [DateToMotivator] DateTime NULL,
    [DateClosed] DateTime NULL,
    [Opened] Bit NOT NULL DEFAULT 0,
    [Motivate] Bit NOT NULL DEFAULT 0,
    [WIP] Bit NOT NULL DEFAULT 0,
    [MTCheck1] Bit NOT NULL DEFAULT 0,
    [MTCheck2] Bit NOT NULL DEFAULT 0,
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
    [MessageSubClass] NVarChar(255) NOT NULL DEFAULT N'',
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
    [InvStockVal] Float NOT NULL DEFAULT 0,
    [SuppAgeing] Float NOT NULL DEFAULT 0,
    [CustAgeing] Float NOT NULL DEFAULT 0,
    [SuppAgeingWS] Float NOT NULL DEFAULT 0,
    [SuppAgeingBR] Float NOT NULL DEFAULT 0,
    [CustAgeingWS] Float NOT NULL DEFAULT 0,
    [CustAgeingBR] Float NOT NULL DEFAULT 0,
    PRIMARY KEY ([Id])
)
GO
CREATE TABLE [dbo].[StockTake] (
    [StockTakePeriod] NChar(10) NOT NULL DEFAULT N'',
    [PartNumber] NVarChar(30) NOT NULL DEFAULT N'',
    [Barcode] NVarChar(50) NULL,
    [Description] NVarChar(100) NULL,
    [OnHandQty] Int NOT NULL DEFAULT 0,
    [CountQty] Int NOT NULL DEFAULT 0,
    [Variance] Int NOT NULL DEFAULT 0,
    [Location] NVarChar(30) NOT NULL DEFAULT N'',
    [StandardCost] Float NOT NULL DEFAULT 0,
    [LastReceivedCost] Float NOT NULL DEFAULT 0,
    [STDate] DateTime NULL,
    [Warehouse] NVarChar(50) NOT NULL DEFAULT N'',
    [InvGroup] NVarChar(50) NOT NULL DEFAULT N'',
    [InvType] NVarChar(50) NOT NULL DEFAULT N'',
    [InvBrand] NVarChar(50) NOT NULL DEFAULT N'',
    [Finalized] Int NULL,
    [SecCountQty] Int NOT NULL DEFAULT 0,
    [SecVariance] Int NOT NULL DEFAULT 0,
    [QtyINAfter] Int NOT NULL DEFAULT 0,
    [QtyOUTAfter] Int NOT NULL DEFAULT 0,
    [FinalizedDate] DateTime NULL,
    [FinalizedQty] Int NOT NULL DEFAULT 0,
    [FinalizedOHQty] Int NOT NULL DEFAULT 0,
    [FinalizedVar] Int NOT NULL DEFAULT 0,
    [IsSerialItem] Bit NOT NULL DEFAULT 0,
    [SerialNumber] NVarChar(50) NULL,
    [SerialStatus] NVarChar(50) NULL,
    [ConsOnHandQty] Int NULL,
    [FinalizedConsQty] Int NOT NULL DEFAULT 0,
    [FinalizedConsOHQty] Int NOT NULL DEFAULT 0,
    [FinalizedConsVar] Int NOT NULL DEFAULT 0,
    [QtyConsINAfter] Int NOT NULL DEFAULT 0,
    [QtyConsOUTAfter] Int NOT NULL DEFAULT 0,
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[StockTakeFinal] (
    [StockTakePeriod] NChar(10) NOT NULL,
    [PartNumber] NVarChar(30) NOT NULL,
    [Qty] Int NOT NULL DEFAULT 0,
    [Location] NVarChar(30) NOT NULL,
    [Description] NVarChar(40) NULL,
    [STDate] DateTime NULL,
    [Warehouse] NVarChar(50) NULL,
    PRIMARY KEY ([StockTakePeriod], [PartNumber], [Location])
)
GO
CREATE TABLE [dbo].[StocktakePeriod] (
    [Period] NChar(10) NOT NULL DEFAULT N'',
    [DateFrom] DateTime NULL,
    [DateTo] DateTime NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[StockTakeT] (
    [Barcode] NChar(30) NOT NULL,
    [Qty] Int NOT NULL DEFAULT 0,
    [Location] NChar(30) NOT NULL,
    [STDate] DateTime NULL,
    [Warehouse] NChar(50) NULL,
    [Transfered] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([Barcode], [Location])
)
GO
CREATE TABLE [dbo].[StockTakeTransfer] (
    [PartNumber] NVarChar(30) NOT NULL,
    [Barcode] NVarChar(50) NULL,
    [Description] NVarChar(40) NULL,
    [OnHandQty] Int NOT NULL DEFAULT 0,
    [CountQty] Int NOT NULL DEFAULT 0,
    [Location] NVarChar(30) NOT NULL,
    [StandardCost] Float NOT NULL DEFAULT 0,
    [LastReceivedCost] Float NOT NULL DEFAULT 0,
    [STDate] DateTime NULL,
    [Warehouse] NVarChar(50) NOT NULL DEFAULT N'',
    [InvGroup] NVarChar(50) NOT NULL DEFAULT N'',
    [InvType] NVarChar(50) NOT NULL DEFAULT N'',
    [InvBrand] NVarChar(50) NOT NULL DEFAULT N'',
    [Finalized] Int NULL,
    [ID] Int IDENTITY(1,1) NOT NULL,
    [StockList] NVarChar(50) NULL,
    PRIMARY KEY ([PartNumber], [Location])
)
GO
CREATE TABLE [dbo].[StocktakeLocations] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [Location] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[StocktakeNotCounted] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [STPeriodID] Int NOT NULL DEFAULT 0,
    [MasterID] Int NOT NULL DEFAULT 0,
    [PartNumber] NVarChar(30) NOT NULL DEFAULT N'',
    [Barcode] NVarChar(50) NOT NULL DEFAULT N'',
    [Description] NVarChar(100) NOT NULL DEFAULT N'',
    [OnHandQty] Int NOT NULL DEFAULT 0,
    [StandardCost] Float NOT NULL DEFAULT 0,
    [LastReceivedCost] Float NOT NULL DEFAULT 0,
    [TotalCost] Float NOT NULL DEFAULT 0,
    [Warehouse] NVarChar(50) NOT NULL DEFAULT N'',
    [InvGroup] NVarChar(50) NOT NULL DEFAULT N'',
    [InvType] NVarChar(50) NOT NULL DEFAULT N'',
    [InvBrand] NVarChar(50) NOT NULL DEFAULT N'',
    [IsSerialItem] Bit NOT NULL DEFAULT 0,
    [SerialNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [SerialStatus] NVarChar(50) NOT NULL DEFAULT N'',
    [ConsOnHandQty] Int NULL,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    [SetToZero] Bit NOT NULL DEFAULT 0,
    [CSheetFinalized] Bit NOT NULL DEFAULT 0,
    [LastActionDate] DateTime NULL,
    [Warning] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Supplier] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [SupplierNumber] NVarChar(20) NOT NULL DEFAULT N'',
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
    [Alert] Bit NOT NULL DEFAULT 0,
    [Account] Bit NOT NULL DEFAULT 0,
    [AccountNumber] NVarChar(20) NULL,
    [Notes] NText NULL,
    [Vatable] Bit NOT NULL DEFAULT 0,
    [Reference] NVarChar(30) NULL,
    [ExpiryDate] NVarChar(30) NULL,
    [SupplierType] NVarChar(30) NULL,
    [IsInternational] Bit NOT NULL DEFAULT 0,
    [SCurrency] NVarChar(10) NULL,
    [Deleted] Bit NOT NULL DEFAULT 0,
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
    [NonStockSupplier] Bit NOT NULL DEFAULT 0,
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
    [PaymentTerms2] NVarChar(20) NOT NULL DEFAULT N'',
    [IsBranch] Bit NOT NULL DEFAULT 0,
    [AllowIncrementalPayments] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SupplierIPHeader] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [SupplierNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [TransDate] DateTime NOT NULL,
    [TransactionNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Exclusive] Float NOT NULL DEFAULT 0,
    [VAT] Float NOT NULL DEFAULT 0,
    [Inclusive] Float NOT NULL DEFAULT 0,
    [Saved] Bit NOT NULL DEFAULT 0,
    [Processed] Float NOT NULL DEFAULT 0,
    [Paid] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[SupplierIPLine] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [IPHeaderID] Int NOT NULL DEFAULT 0,
    [GRVNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [PartNumber] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [GRVQty] Float NOT NULL DEFAULT 0,
    [POOnHand] Float NOT NULL DEFAULT 0,
    [CurrentOnHand] Float NOT NULL DEFAULT 0,
    [QtyOut] Float NOT NULL DEFAULT 0,
    [QtyIn] Float NOT NULL DEFAULT 0,
    [InvoiceQty] Float NOT NULL DEFAULT 0,
    [Cost] Float NOT NULL DEFAULT 0,
    [TotalCost] Float NOT NULL DEFAULT 0,
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([id])
)
GO
CREATE VIEW [dbo].[SupplierItemsSupplied] AS
SELECT l.PartNumber, h.SupplierNumber, h.DeliveryDate FROM [dbo].[GRVLine] l
JOIN [dbo].[GRVHeader] h ON h.GRVNumber = l.GRVNumber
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
    [PaidInFull] Bit NOT NULL DEFAULT 0,
    [Reason] NVarChar(MAX) NULL,
    [JournalType] NVarChar(50) NULL,
    [AccBalance] Float NULL,
    [Posted] Bit NOT NULL DEFAULT 0,
    [ByUser] NVarChar(50) NOT NULL DEFAULT N'',
    [CreatedByUser] Bit NOT NULL DEFAULT 0,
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
    [IsInternational] Bit NOT NULL DEFAULT 0,
    [NonStockSupplier] Bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[SupplierPayableInvoices] (
    [SupplierNumber] NVarChar(50) NULL,
    [PONumber] NVarChar(50) NULL,
    [GRVNumber] NVarChar(255) NULL,
    [SupInvNo] NVarChar(50) NULL,
    [SupInvTotal] Money NOT NULL DEFAULT 0,
    [Balance] Money NULL,
    [SupInvDate] DateTime NOT NULL,
    [AmountPaid] Float NULL,
    [Closed] Bit NULL,
    [PaidInFull] Bit NOT NULL DEFAULT 0,
    [OtherDebit] Money NULL,
    [OtherCredit] Money NULL,
    [IsInternational] Bit NULL,
    [IntInclusive] Decimal(18,2) NULL,
    [SCurrency] NVarChar(10) NULL,
    [ExchRate] Float NULL,
    [ID] Int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[TemporaryCustTransactions] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TempID] Int NOT NULL DEFAULT 0,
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
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    [Barcode] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
-- TransactionsDLLinq.InsertCreditExchangeCreditLines sets no colour, size or alias, so they allow NULL here.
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
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NULL,
    [Size] NVarChar(50) NULL,
    [AliasItemcode] NVarChar(50) NULL,
    PRIMARY KEY ([CNLineID])
)
GO
-- TransactionsDLLinq.InsertCreditExchangeInvoiceLine sets no colour, size or alias, so they allow NULL here.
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
    [IsConsignment] Bit NOT NULL DEFAULT 0,
    [InvQty] Float NULL,
    [ConsQty] Float NULL,
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NULL,
    [Size] NVarChar(50) NULL,
    [AliasItemcode] NVarChar(50) NULL,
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
    [CompleteFlag] Bit NOT NULL DEFAULT 0,
    [Closed] Bit NOT NULL DEFAULT 0,
    [New] Bit NOT NULL DEFAULT 0,
    [Subject] NVarChar(255) NULL,
    [Recipients] NText NULL,
    [Task] Bit NOT NULL DEFAULT 0,
    [Notice] Bit NOT NULL DEFAULT 0,
    [IsGroup] Bit NOT NULL DEFAULT 0,
    [Group] NVarChar(255) NULL,
    [Reminder] Bit NOT NULL DEFAULT 0,
    [ReminderInterval] SmallInt NULL,
    [LastReminded] DateTime NULL,
    [LinkIDKey] Int NULL,
    [PersonalNotes] NText NULL,
    [ReminderStopped] Bit NOT NULL DEFAULT 0,
    [ReminderDateStart] DateTime NULL,
    [ReminderDateEnd] DateTime NULL,
    [Replied] Bit NOT NULL DEFAULT 0,
    [RepliedByRec] Bit NOT NULL DEFAULT 0,
    [RepliedBySender] Bit NOT NULL DEFAULT 0,
    [ReplyDate] DateTime NULL,
    [ClosedByRec] Bit NOT NULL DEFAULT 0,
    [ClosedBySender] Bit NOT NULL DEFAULT 0,
    [Status] SmallInt NULL,
    [ResponseRequired] Bit NOT NULL DEFAULT 0,
    [CustSupNum] NChar(20) NULL,
    [ID] Int NOT NULL DEFAULT 0,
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
    [UseOfHandgun] Bit NOT NULL DEFAULT 0,
    [UseOfRifle] Bit NOT NULL DEFAULT 0,
    [UseOfShotgun] Bit NOT NULL DEFAULT 0,
    [UseOfHandMachineCarbine] Bit NOT NULL DEFAULT 0,
    [UseOfFirearmsInTacticalDuty] Bit NOT NULL DEFAULT 0,
    [LegalTraining] Bit NOT NULL DEFAULT 0,
    [OP] Bit NOT NULL DEFAULT 0,
    [ID] Bit NOT NULL DEFAULT 0,
    [TC] Bit NOT NULL DEFAULT 0,
    [PC] Bit NOT NULL DEFAULT 0,
    [TM] Bit NOT NULL DEFAULT 0,
    [FSO] Bit NOT NULL DEFAULT 0,
    [TSP] Bit NOT NULL DEFAULT 0,
    [CI] Bit NOT NULL DEFAULT 0,
    [CC] Bit NOT NULL DEFAULT 0,
    [CCC] Bit NOT NULL DEFAULT 0,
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
    [Moderated] Bit NOT NULL DEFAULT 0,
    [ModeratedNotes] NVarChar(50) NULL,
    [Verified] Bit NOT NULL DEFAULT 0,
    [VerifiedNotes] NVarChar(50) NULL
)
GO
CREATE TABLE [dbo].[TransferRequestLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [TRNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [BranchCode] NVarChar(50) NOT NULL DEFAULT N'',
    [PartNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [QTyRequest] Float NOT NULL DEFAULT 0,
    [QtyIBTransfered] Float NOT NULL DEFAULT 0,
    [UnitCost] Float NOT NULL DEFAULT 0,
    [Total] Float NOT NULL DEFAULT 0,
    [SerialItem] Bit NOT NULL DEFAULT 0,
    [Warehouse] NVarChar(MAX) NOT NULL DEFAULT N'',
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TransfersIBTLines] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [IBTNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [PartNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [OHAvailable] Float NOT NULL DEFAULT 0,
    [OHTransQty] Float NOT NULL DEFAULT 0,
    [ConsOHAvailable] Float NOT NULL DEFAULT 0,
    [ConsTransQty] Float NOT NULL DEFAULT 0,
    [UnitCost] Float NOT NULL DEFAULT 0,
    [Total] Float NOT NULL DEFAULT 0,
    [MarkUpPerc] Float NOT NULL DEFAULT 0,
    [MarkUpTotal] Float NOT NULL DEFAULT 0,
    [SerialItem] Bit NOT NULL DEFAULT 0,
    [SerailNumber] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Warehouse] NVarChar(MAX) NOT NULL DEFAULT N'',
    [TAX] Float NOT NULL DEFAULT 0,
    [IsAlias] Bit NOT NULL DEFAULT 0,
    [Colour] NVarChar(50) NOT NULL DEFAULT N'',
    [Size] NVarChar(50) NOT NULL DEFAULT N'',
    [AliasItemcode] NVarChar(50) NOT NULL DEFAULT N'',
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
    [Active] Bit NOT NULL DEFAULT 0,
    [Technician] Bit NOT NULL DEFAULT 0,
    [UserMaintenance] Bit NOT NULL DEFAULT 0,
    [MaintenancePriceCategory] Bit NOT NULL DEFAULT 0,
    [MaintenanceProductType] Bit NOT NULL DEFAULT 0,
    [MaintenanceGeographicalLocation] Bit NOT NULL DEFAULT 0,
    [MaintenanceJobStatus] Bit NOT NULL DEFAULT 0,
    [MaintenanceInventoryGroup] Bit NOT NULL DEFAULT 0,
    [MaintenanceFaultCode] Bit NOT NULL DEFAULT 0,
    [JobCardsNewJobCard] Bit NOT NULL DEFAULT 0,
    [JobCardsAmendJobCard] Bit NOT NULL DEFAULT 0,
    [JobCardsAssignJobToTech] Bit NOT NULL DEFAULT 0,
    [JobCardsIssuePartsToJob] Bit NOT NULL DEFAULT 0,
    [JobCardsJobCardMaster] Bit NOT NULL DEFAULT 0,
    [JobCardsChangeBillingType] Bit NOT NULL DEFAULT 0,
    [JobCardsTechnicianOverride] Bit NOT NULL DEFAULT 0,
    [JobCardsInvoice] Bit NOT NULL DEFAULT 0,
    [JobCardsQuotation] Bit NOT NULL DEFAULT 0,
    [CustomerMaintenance] Bit NOT NULL DEFAULT 0,
    [CustomerStatus] Bit NOT NULL DEFAULT 0,
    [CustomerAccountInfo] Bit NOT NULL DEFAULT 0,
    [CustomerMaster] Bit NOT NULL DEFAULT 0,
    [InventoryMaintenance] Bit NOT NULL DEFAULT 0,
    [InventoryAmendCostPrice] Bit NOT NULL DEFAULT 0,
    [InventoryStockAdjustment] Bit NOT NULL DEFAULT 0,
    [InventoryChangeSellingPrice] Bit NOT NULL DEFAULT 0,
    [SupplierMaintenance] Bit NOT NULL DEFAULT 0,
    [SupplierStatus] Bit NOT NULL DEFAULT 0,
    [SupplierAccountInfo] Bit NOT NULL DEFAULT 0,
    [SupplierMaster] Bit NOT NULL DEFAULT 0,
    [PurchaseOrderNew] Bit NOT NULL DEFAULT 0,
    [PurchaseOrderAmend] Bit NOT NULL DEFAULT 0,
    [PurchaseOrderMaxValue] Int NULL,
    [GRVNew] Bit NOT NULL DEFAULT 0,
    [GRVAmend] Bit NOT NULL DEFAULT 0,
    [InvoiceNew] Bit NOT NULL DEFAULT 0,
    [InvoiceAmend] Bit NOT NULL DEFAULT 0,
    [InvoiceDiscount] Bit NOT NULL DEFAULT 0,
    [InvoiceMax] Int NULL,
    [InvoicePriceOverride] Bit NOT NULL DEFAULT 0,
    [CreditNote] Bit NOT NULL DEFAULT 0,
    [Payment] Bit NOT NULL DEFAULT 0,
    [PaymentCashUp] Bit NOT NULL DEFAULT 0,
    [Notes] NText NULL,
    [ProductMaintenance] Bit NOT NULL DEFAULT 0,
    [ChangeDatabaseLocation] Bit NOT NULL DEFAULT 0,
    [CompanyInformation] Bit NOT NULL DEFAULT 0,
    [PaymentOverride] Bit NOT NULL DEFAULT 0,
    [TechniciansCost] Float NULL,
    [AccountOverride] Bit NOT NULL DEFAULT 0,
    [DefaultWarehouse] NVarChar(50) NULL,
    [MaintenanceWarehouse] NVarChar(50) NULL,
    [MaintenanceLoanUnits] NVarChar(50) NULL,
    [WarehouseTransfer] NVarChar(50) NULL,
    [IBTIn] Bit NOT NULL DEFAULT 0,
    [IBTOut] Bit NOT NULL DEFAULT 0,
    [Salesman] Bit NOT NULL DEFAULT 0,
    [EMail] NVarChar(255) NULL,
    [IsSupervisor] Bit NOT NULL DEFAULT 0,
    [SuperPassword] NVarChar(50) NULL,
    [IsMaster] Bit NOT NULL DEFAULT 0,
    [FACAccess] Bit NULL,
    [FACSuperVisor] Bit NULL,
    [FACPassword] NVarChar(50) NULL,
    [POSUser] Bit NOT NULL DEFAULT 0,
    [SystemConfig] Bit NOT NULL DEFAULT 0,
    [SystemMaintenance] Bit NOT NULL DEFAULT 0,
    [LegalyArmed] Bit NOT NULL DEFAULT 0,
    [Training] Bit NOT NULL DEFAULT 0,
    [Accounting] Bit NOT NULL DEFAULT 0,
    [JobCard] Bit NOT NULL DEFAULT 0,
    [Stocktake] Bit NOT NULL DEFAULT 0,
    [LabelPrinting] Bit NOT NULL DEFAULT 0,
    [CustomerLegal] Bit NOT NULL DEFAULT 0,
    [POSOnly] Bit NOT NULL DEFAULT 0,
    [CommissionPerc] Float NULL,
    [LastCommPaid] Date NULL,
    [ExternalSalesman] Bit NOT NULL DEFAULT 0,
    [CellNumber] NChar(15) NULL,
    [EnableCommStruct] Bit NOT NULL DEFAULT 0,
    [SalesTarget1] Float NOT NULL DEFAULT 0,
    [SalesTarget2] Float NOT NULL DEFAULT 0,
    [SalesTarget3] Float NOT NULL DEFAULT 0,
    [CommissionPerc1] Float NOT NULL DEFAULT 0,
    [CommissionPerc2] Float NOT NULL DEFAULT 0,
    [CommissionPerc3] Float NOT NULL DEFAULT 0,
    [QuotePriceOverride] Bit NOT NULL DEFAULT 0,
    [QuoteAllowDiscount] Bit NOT NULL DEFAULT 0,
    [AllowAccountJournals] Bit NOT NULL DEFAULT 0,
    [AllowAuditReports] Bit NOT NULL DEFAULT 0,
    [RepSalesBySupp] Bit NOT NULL DEFAULT 0,
    [AllowCustBlock] Bit NOT NULL DEFAULT 0,
    [AllowLateLoyaltyDiscount] Bit NOT NULL DEFAULT 0,
    [InvMerchandiser] Bit NOT NULL DEFAULT 0,
    [AllowAIUpload] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([UserID], [Username])
)
GO
CREATE TABLE [dbo].[VoucherConfig] (
    [id] Int IDENTITY(1,1) NOT NULL,
    [URL] NVarChar(MAX) NOT NULL DEFAULT N'',
    [CreateDebtorsInvoice] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([id])
)
GO
CREATE TABLE [dbo].[WBGConfig] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [APIKey] NVarChar(MAX) NOT NULL DEFAULT N'',
    [WGGSupplierAccount] NVarChar(50) NOT NULL DEFAULT N'',
    [WGGSupplierName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [WGGCustomerAccount] NVarChar(50) NOT NULL DEFAULT N'',
    [WGGCustomerName] NVarChar(MAX) NOT NULL DEFAULT N'',
    [AuctionFee] Float NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[WBGFirearms] (
    [ID] Int IDENTITY(1,1) NOT NULL,
    [FARegID] Int NOT NULL DEFAULT 0,
    [PartNumber] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Description] NVarChar(MAX) NOT NULL DEFAULT N'',
    [Cost] Decimal(18,2) NOT NULL DEFAULT 0,
    [ReservedPrice] Decimal(18,2) NOT NULL DEFAULT 0,
    [AuctionPrice] Decimal(18,2) NOT NULL DEFAULT 0,
    [AuctionFee] Decimal(18,2) NOT NULL DEFAULT 0,
    [SerialNumber] NVarChar(30) NOT NULL DEFAULT N'',
    [RegisterNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [Type] NVarChar(100) NOT NULL DEFAULT N'',
    [Make] NVarChar(100) NOT NULL DEFAULT N'',
    [Model] NVarChar(100) NOT NULL DEFAULT N'',
    [Calibre] NVarChar(100) NOT NULL DEFAULT N'',
    [ByUser] NVarChar(20) NOT NULL DEFAULT N'',
    [Status] NVarChar(20) NOT NULL DEFAULT N'',
    [DateAdded] DateTime NOT NULL,
    [CustomerNumber] NVarChar(20) NOT NULL DEFAULT N'',
    [CustomerName] NVarChar(255) NOT NULL DEFAULT N'',
    [Address1] NVarChar(255) NOT NULL DEFAULT N'',
    [Address2] NVarChar(255) NOT NULL DEFAULT N'',
    [Address3] NVarChar(255) NOT NULL DEFAULT N'',
    [Address4] NVarChar(255) NOT NULL DEFAULT N'',
    [AddressCode] NVarChar(255) NOT NULL DEFAULT N'',
    [CustomerID] NVarChar(20) NOT NULL DEFAULT N'',
    [CustomerCell] NVarChar(20) NOT NULL DEFAULT N'',
    [CustomerEmail] NVarChar(MAX) NOT NULL DEFAULT N'',
    [IsCustInMelvinix] Bit NOT NULL DEFAULT 0,
    [Invoiced] Bit NOT NULL DEFAULT 0,
    [InvoiceNumber] NVarChar(20) NOT NULL DEFAULT N'',
    [InvoiceDate] DateTime NOT NULL,
    [AuctionSold] Bit NOT NULL DEFAULT 0,
    [AuctionDate] DateTime NOT NULL,
    [AuctionReference] NVarChar(50) NOT NULL DEFAULT N'',
    [Completed] Bit NOT NULL DEFAULT 0,
    [Closed] Bit NOT NULL DEFAULT 0,
    [OrderNumber] NVarChar(50) NOT NULL DEFAULT N'',
    [AuctionRemoved] Bit NOT NULL DEFAULT 0,
    [RemoveDate] DateTime NOT NULL,
    [Cancelled] Bit NOT NULL DEFAULT 0,
    PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[WSUrls] (
    [Id] Int IDENTITY(1,1) NOT NULL,
    [GiftcardURL] NVarChar(MAX) NOT NULL DEFAULT N'',
    [InventoryURL] NVarChar(MAX) NOT NULL DEFAULT N'',
    [BranchwebServiceLocal] NVarChar(MAX) NOT NULL DEFAULT N'',
    [BranchwebServiceNet] NVarChar(MAX) NOT NULL DEFAULT N'',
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
    [IsWholeSale] Bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[SalesPersonCreditByYM] (
    [RDate] DateTime NULL,
    [RYEAR] Int NULL,
    [RMonth] Int NULL,
    [TotalCredit] Float NULL,
    [Salesman] NVarChar(50) NULL,
    [IsWholeSale] Bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[SalesPersonSalesByYM] (
    [RDate] DateTime NULL,
    [RYear] Int NULL,
    [RMonth] Int NULL,
    [Total] Decimal(38,2) NULL,
    [Salesman] NVarChar(30) NULL,
    [IsWholesale] Bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[SalesPersonSalesByYMD] (
    [RDate] DateTime NULL,
    [RYear] Int NULL,
    [RMonth] Int NULL,
    [RDay] Int NULL,
    [Total] Decimal(38,2) NULL,
    [Salesman] NVarChar(30) NULL,
    [IsWholesale] Bit NOT NULL DEFAULT 0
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
    [IsWholesale] Bit NOT NULL DEFAULT 0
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
    [TransactionClosed] Bit NOT NULL DEFAULT 0,
    [IsWholesale] Bit NOT NULL DEFAULT 0,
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
    [IsWholeSale] Bit NOT NULL DEFAULT 0,
    [Total] Float NULL,
    [CreditCost] Float NULL,
    [CreditNoteNumber] NVarChar(50) NOT NULL DEFAULT N'',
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
    [TransactionClosed] Bit NOT NULL DEFAULT 0,
    [WHS] Bit NOT NULL DEFAULT 0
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
    [BranchCode] NVarChar(50) NOT NULL DEFAULT N''
)
GO
CREATE TABLE [dbo].[JobCardGeneralRepair] (
    [ID] Int NOT NULL DEFAULT 0
)
GO
