/*
 * Maps each row of the dbo.Users table to a User object whose properties mirror its columns, most
 * of them non-null bit columns plus some strings, nullable numbers, floats and one date. Every
 * setter follows one order: skip if the value is unchanged, call the property's Changing hook,
 * raise PropertyChanging, store the backing field, raise PropertyChanged with the property's name,
 * then call the Changed hook. When LINQ to SQL loads a row it writes the fields named by each
 * Storage setting directly, so setters and events run only on assignment in code. UserID and
 * Username together form the mapped primary key.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Users")]
	public partial class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every PropertyChanging raise, so a setter allocates nothing
		/// for that event. It carries String.Empty rather than the property's name, so a listener
		/// cannot learn from it which property is about to change. LINQ to SQL's change tracker
		/// does not need the name, because on the first such notification it copies the whole
		/// entity's current values as the originals.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity column. On a new User it stays 0 until an insert is
		/// submitted; the database then assigns the value and AutoSync.OnInsert copies it back into
		/// this field, so code reading UserID before SubmitChanges sees 0, not the real key.
		/// </summary>
		private int _UserID;
		
		/// <summary>
		/// Second member of the primary key alongside _UserID. The column is NOT NULL, but the
		/// setter does not check for null, so a new User left with a null here is only refused by
		/// the database when changes are submitted.
		/// </summary>
		private string _Username;
		
		/// <summary>
		/// Held and compared as an ordinary string. The setter treats null and an empty string as
		/// different values, so switching between them raises both events and marks the entity as
		/// changed.
		/// </summary>
		private string _Password;
		
		/// <summary>
		/// _Surname, _Initial, _Firstname and _Title all map to nullable NVarChar(50) columns. None
		/// of their setters trims input or checks it against the column size of 50, so whatever is
		/// assigned is held here unchanged until it is sent to the database.
		/// </summary>
		private string _Surname;
		
		private string _Initial;
		
		private string _Firstname;
		
		private string _Title;
		
		/// <summary>
		/// Like every bool field here, this starts as false on a new User. Because the column is
		/// not marked as database-generated, an insert writes that false explicitly, so a column
		/// default defined in the database never takes effect for rows inserted through this class.
		/// </summary>
		private bool _Active;
		
		/// <summary>
		/// A plain two-state flag; being Bit NOT NULL it can never be read back as null, which is
		/// why it is a bool rather than a Nullable&lt;bool&gt; like _FACAccess.
		/// </summary>
		private bool _Technician;
		
		private bool _UserMaintenance;
		
		private bool _MaintenancePriceCategory;
		
		private bool _MaintenanceProductType;
		
		private bool _MaintenanceGeographicalLocation;
		
		private bool _MaintenanceJobStatus;
		
		private bool _MaintenanceInventoryGroup;
		
		private bool _MaintenanceFaultCode;
		
		private bool _JobCardsNewJobCard;
		
		private bool _JobCardsAmendJobCard;
		
		private bool _JobCardsAssignJobToTech;
		
		private bool _JobCardsIssuePartsToJob;
		
		private bool _JobCardsJobCardMaster;
		
		private bool _JobCardsChangeBillingType;
		
		private bool _JobCardsTechnicianOverride;
		
		private bool _JobCardsInvoice;
		
		private bool _JobCardsQuotation;
		
		private bool _CustomerMaintenance;
		
		private bool _CustomerStatus;
		
		private bool _CustomerAccountInfo;
		
		private bool _CustomerMaster;
		
		private bool _InventoryMaintenance;
		
		private bool _InventoryAmendCostPrice;
		
		private bool _InventoryStockAdjustment;
		
		private bool _InventoryChangeSellingPrice;
		
		private bool _SupplierMaintenance;
		
		private bool _SupplierStatus;
		
		private bool _SupplierAccountInfo;
		
		private bool _SupplierMaster;
		
		private bool _PurchaseOrderNew;
		
		private bool _PurchaseOrderAmend;
		
		/// <summary>
		/// Nullable, so null and 0 are distinct states: null is written as SQL NULL and 0 as zero.
		/// Code that reads this must decide what a null limit means, since nothing in this class
		/// substitutes a default for it.
		/// </summary>
		private System.Nullable<int> _PurchaseOrderMaxValue;
		
		private bool _GRVNew;
		
		private bool _GRVAmend;
		
		private bool _InvoiceNew;
		
		private bool _InvoiceAmend;
		
		private bool _InvoiceDiscount;
		
		/// <summary>
		/// Another nullable Int column; whole numbers only, so an amount with a fractional part
		/// cannot be held here without first being rounded or truncated by the caller.
		/// </summary>
		private System.Nullable<int> _InvoiceMax;
		
		private bool _InvoicePriceOverride;
		
		private bool _CreditNote;
		
		private bool _Payment;
		
		private bool _PaymentCashUp;
		
		/// <summary>
		/// Free-text column mapped to NText, the only column in this class excluded from the
		/// concurrency check (see the Notes property).
		/// </summary>
		private string _Notes;
		
		private bool _ProductMaintenance;
		
		private bool _ChangeDatabaseLocation;
		
		private bool _CompanyInformation;
		
		private bool _PaymentOverride;
		
		/// <summary>
		/// Nullable double over a Float column; null means no value was stored and is not the same
		/// as 0.0.
		/// </summary>
		private System.Nullable<double> _TechniciansCost;
		
		private bool _AccountOverride;
		
		/// <summary>
		/// _DefaultWarehouse, _MaintenanceWarehouse, _MaintenanceLoanUnits and _WarehouseTransfer
		/// are plain strings; the class declares no association for them, so nothing here loads or
		/// checks a matching row elsewhere, and a misspelled name is stored as given.
		/// </summary>
		private string _DefaultWarehouse;
		
		private string _MaintenanceWarehouse;
		
		private string _MaintenanceLoanUnits;
		
		private string _WarehouseTransfer;
		
		private bool _IBTIn;
		
		private bool _IBTOut;
		
		private bool _Salesman;
		
		private string _EMail;
		
		private bool _IsSupervisor;
		
		private string _SuperPassword;
		
		private bool _IsMaster;
		
		/// <summary>
		/// Unlike the Bit NOT NULL flags, _FACAccess and _FACSuperVisor have three states: true,
		/// false and null. Callers testing them must handle null, for example with
		/// GetValueOrDefault() or an explicit == true.
		/// </summary>
		private System.Nullable<bool> _FACAccess;
		
		private System.Nullable<bool> _FACSuperVisor;
		
		private string _FACPassword;
		
		private bool _POSUser;
		
		private bool _SystemConfig;
		
		private bool _SystemMaintenance;
		
		private bool _LegalyArmed;
		
		private bool _Training;
		
		private bool _Accounting;
		
		private bool _JobCard;
		
		private bool _Stocktake;
		
		private bool _LabelPrinting;
		
		private bool _CustomerLegal;
		
		private bool _POSOnly;
		
		/// <summary>
		/// Nullable single rate, separate from the three non-null _CommissionPerc1 to
		/// _CommissionPerc3 fields; changing one never touches the others.
		/// </summary>
		private System.Nullable<double> _CommissionPerc;
		
		/// <summary>
		/// Maps to a SQL Date column and may be null when no date is stored.
		/// </summary>
		private System.Nullable<System.DateTime> _LastCommPaid;
		
		private bool _ExternalSalesman;
		
		/// <summary>
		/// Maps to a fixed-width NChar(15) column, so values read back from SQL Server are padded
		/// with trailing spaces to 15 characters (see the CellNumber setter).
		/// </summary>
		private string _CellNumber;
		
		private bool _EnableCommStruct;
		
		/// <summary>
		/// _SalesTarget1 to _SalesTarget3 and _CommissionPerc1 to _CommissionPerc3 are non-null
		/// doubles. A new User holds 0.0 in each, and an insert writes those zeros, because none of
		/// them is marked database-generated.
		/// </summary>
		private double _SalesTarget1;
		
		private double _SalesTarget2;
		
		private double _SalesTarget3;
		
		private double _CommissionPerc1;
		
		private double _CommissionPerc2;
		
		private double _CommissionPerc3;
		
		private bool _QuotePriceOverride;
		
		private bool _QuoteAllowDiscount;
		
		private bool _AllowAccountJournals;
		
		private bool _AllowAuditReports;
		
		private bool _RepSalesBySupp;
		
		private bool _AllowCustBlock;

        private bool _AllowLateLoyaltyDiscount;

        private bool _InvMerchandiser;
		
		/// <summary>
		/// Last backing field; each mapped property pairs one such field with a Storage name, a
		/// Changing/Changed hook pair and a setter of the common shape.
		/// </summary>
		private bool _AllowAIUpload;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// LINQ to SQL looks this up by name on the entity type and calls it after a row has been
		/// materialized and its column values copied in. A partial method with no implementing
		/// declaration does nothing, and calls to it are removed together with their argument
		/// expressions.
		/// </summary>
		partial void OnLoaded();
		/// <summary>
		/// Looked up by name by LINQ to SQL and called during SubmitChanges with the pending
		/// ChangeAction (Insert, Update or Delete) for this entity. Throwing from an implementation
		/// stops the submit before the change is sent.
		/// </summary>
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		/// <summary>
		/// Called from the constructor, so it runs both for objects created in code and for each
		/// row LINQ to SQL materializes, in the latter case before the row's values are stored.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each ...Changing hook receives the incoming value while the backing field still holds
		/// the old one, so an implementation can compare both. Throwing here abandons the
		/// assignment before any event fires or the field changes.
		/// </summary>
		partial void OnUserIDChanging(int value);
		/// <summary>
		/// Each ...Changed hook runs last, after PropertyChanged listeners have already been told,
		/// and after the field holds the new value.
		/// </summary>
		partial void OnUserIDChanged();
		partial void OnUsernameChanging(string value);
		partial void OnUsernameChanged();
		partial void OnPasswordChanging(string value);
		partial void OnPasswordChanged();
		partial void OnSurnameChanging(string value);
		partial void OnSurnameChanged();
		partial void OnInitialChanging(string value);
		partial void OnInitialChanged();
		partial void OnFirstnameChanging(string value);
		partial void OnFirstnameChanged();
		partial void OnTitleChanging(string value);
		partial void OnTitleChanged();
		partial void OnActiveChanging(bool value);
		partial void OnActiveChanged();
		partial void OnTechnicianChanging(bool value);
		partial void OnTechnicianChanged();
		partial void OnUserMaintenanceChanging(bool value);
		partial void OnUserMaintenanceChanged();
		partial void OnMaintenancePriceCategoryChanging(bool value);
		partial void OnMaintenancePriceCategoryChanged();
		partial void OnMaintenanceProductTypeChanging(bool value);
		partial void OnMaintenanceProductTypeChanged();
		partial void OnMaintenanceGeographicalLocationChanging(bool value);
		partial void OnMaintenanceGeographicalLocationChanged();
		partial void OnMaintenanceJobStatusChanging(bool value);
		partial void OnMaintenanceJobStatusChanged();
		partial void OnMaintenanceInventoryGroupChanging(bool value);
		partial void OnMaintenanceInventoryGroupChanged();
		partial void OnMaintenanceFaultCodeChanging(bool value);
		partial void OnMaintenanceFaultCodeChanged();
		partial void OnJobCardsNewJobCardChanging(bool value);
		partial void OnJobCardsNewJobCardChanged();
		partial void OnJobCardsAmendJobCardChanging(bool value);
		partial void OnJobCardsAmendJobCardChanged();
		partial void OnJobCardsAssignJobToTechChanging(bool value);
		partial void OnJobCardsAssignJobToTechChanged();
		partial void OnJobCardsIssuePartsToJobChanging(bool value);
		partial void OnJobCardsIssuePartsToJobChanged();
		partial void OnJobCardsJobCardMasterChanging(bool value);
		partial void OnJobCardsJobCardMasterChanged();
		partial void OnJobCardsChangeBillingTypeChanging(bool value);
		partial void OnJobCardsChangeBillingTypeChanged();
		partial void OnJobCardsTechnicianOverrideChanging(bool value);
		partial void OnJobCardsTechnicianOverrideChanged();
		partial void OnJobCardsInvoiceChanging(bool value);
		partial void OnJobCardsInvoiceChanged();
		partial void OnJobCardsQuotationChanging(bool value);
		partial void OnJobCardsQuotationChanged();
		partial void OnCustomerMaintenanceChanging(bool value);
		partial void OnCustomerMaintenanceChanged();
		partial void OnCustomerStatusChanging(bool value);
		partial void OnCustomerStatusChanged();
		partial void OnCustomerAccountInfoChanging(bool value);
		partial void OnCustomerAccountInfoChanged();
		partial void OnCustomerMasterChanging(bool value);
		partial void OnCustomerMasterChanged();
		partial void OnInventoryMaintenanceChanging(bool value);
		partial void OnInventoryMaintenanceChanged();
		partial void OnInventoryAmendCostPriceChanging(bool value);
		partial void OnInventoryAmendCostPriceChanged();
		partial void OnInventoryStockAdjustmentChanging(bool value);
		partial void OnInventoryStockAdjustmentChanged();
		partial void OnInventoryChangeSellingPriceChanging(bool value);
		partial void OnInventoryChangeSellingPriceChanged();
		partial void OnSupplierMaintenanceChanging(bool value);
		partial void OnSupplierMaintenanceChanged();
		partial void OnSupplierStatusChanging(bool value);
		partial void OnSupplierStatusChanged();
		partial void OnSupplierAccountInfoChanging(bool value);
		partial void OnSupplierAccountInfoChanged();
		partial void OnSupplierMasterChanging(bool value);
		partial void OnSupplierMasterChanged();
		partial void OnPurchaseOrderNewChanging(bool value);
		partial void OnPurchaseOrderNewChanged();
		partial void OnPurchaseOrderAmendChanging(bool value);
		partial void OnPurchaseOrderAmendChanged();
		/// <summary>
		/// The hooks for nullable properties take the Nullable type, so an implementation sees null
		/// assignments too and can tell them from zero.
		/// </summary>
		partial void OnPurchaseOrderMaxValueChanging(System.Nullable<int> value);
		partial void OnPurchaseOrderMaxValueChanged();
		partial void OnGRVNewChanging(bool value);
		partial void OnGRVNewChanged();
		partial void OnGRVAmendChanging(bool value);
		partial void OnGRVAmendChanged();
		partial void OnInvoiceNewChanging(bool value);
		partial void OnInvoiceNewChanged();
		partial void OnInvoiceAmendChanging(bool value);
		partial void OnInvoiceAmendChanged();
		partial void OnInvoiceDiscountChanging(bool value);
		partial void OnInvoiceDiscountChanged();
		partial void OnInvoiceMaxChanging(System.Nullable<int> value);
		partial void OnInvoiceMaxChanged();
		partial void OnInvoicePriceOverrideChanging(bool value);
		partial void OnInvoicePriceOverrideChanged();
		partial void OnCreditNoteChanging(bool value);
		partial void OnCreditNoteChanged();
		partial void OnPaymentChanging(bool value);
		partial void OnPaymentChanged();
		partial void OnPaymentCashUpChanging(bool value);
		partial void OnPaymentCashUpChanged();
		partial void OnNotesChanging(string value);
		partial void OnNotesChanged();
		partial void OnProductMaintenanceChanging(bool value);
		partial void OnProductMaintenanceChanged();
		partial void OnChangeDatabaseLocationChanging(bool value);
		partial void OnChangeDatabaseLocationChanged();
		partial void OnCompanyInformationChanging(bool value);
		partial void OnCompanyInformationChanged();
		partial void OnPaymentOverrideChanging(bool value);
		partial void OnPaymentOverrideChanged();
		partial void OnTechniciansCostChanging(System.Nullable<double> value);
		partial void OnTechniciansCostChanged();
		partial void OnAccountOverrideChanging(bool value);
		partial void OnAccountOverrideChanged();
		partial void OnDefaultWarehouseChanging(string value);
		partial void OnDefaultWarehouseChanged();
		partial void OnMaintenanceWarehouseChanging(string value);
		partial void OnMaintenanceWarehouseChanged();
		partial void OnMaintenanceLoanUnitsChanging(string value);
		partial void OnMaintenanceLoanUnitsChanged();
		partial void OnWarehouseTransferChanging(string value);
		partial void OnWarehouseTransferChanged();
		partial void OnIBTInChanging(bool value);
		partial void OnIBTInChanged();
		partial void OnIBTOutChanging(bool value);
		partial void OnIBTOutChanged();
		partial void OnSalesmanChanging(bool value);
		partial void OnSalesmanChanged();
		partial void OnEMailChanging(string value);
		partial void OnEMailChanged();
		partial void OnIsSupervisorChanging(bool value);
		partial void OnIsSupervisorChanged();
		partial void OnSuperPasswordChanging(string value);
		partial void OnSuperPasswordChanged();
		partial void OnIsMasterChanging(bool value);
		partial void OnIsMasterChanged();
		partial void OnFACAccessChanging(System.Nullable<bool> value);
		partial void OnFACAccessChanged();
		partial void OnFACSuperVisorChanging(System.Nullable<bool> value);
		partial void OnFACSuperVisorChanged();
		partial void OnFACPasswordChanging(string value);
		partial void OnFACPasswordChanged();
		partial void OnPOSUserChanging(bool value);
		partial void OnPOSUserChanged();
		partial void OnSystemConfigChanging(bool value);
		partial void OnSystemConfigChanged();
		partial void OnSystemMaintenanceChanging(bool value);
		partial void OnSystemMaintenanceChanged();
		partial void OnLegalyArmedChanging(bool value);
		partial void OnLegalyArmedChanged();
		partial void OnTrainingChanging(bool value);
		partial void OnTrainingChanged();
		partial void OnAccountingChanging(bool value);
		partial void OnAccountingChanged();
		partial void OnJobCardChanging(bool value);
		partial void OnJobCardChanged();
		partial void OnStocktakeChanging(bool value);
		partial void OnStocktakeChanged();
		partial void OnLabelPrintingChanging(bool value);
		partial void OnLabelPrintingChanged();
		partial void OnCustomerLegalChanging(bool value);
		partial void OnCustomerLegalChanged();
		partial void OnPOSOnlyChanging(bool value);
		partial void OnPOSOnlyChanged();
		partial void OnCommissionPercChanging(System.Nullable<double> value);
		partial void OnCommissionPercChanged();
		/// <summary>
		/// Receives the full DateTime? being assigned, including any time-of-day part, before it is
		/// stored in a field mapped to a Date column.
		/// </summary>
		partial void OnLastCommPaidChanging(System.Nullable<System.DateTime> value);
		partial void OnLastCommPaidChanged();
		partial void OnExternalSalesmanChanging(bool value);
		partial void OnExternalSalesmanChanged();
		partial void OnCellNumberChanging(string value);
		partial void OnCellNumberChanged();
		partial void OnEnableCommStructChanging(bool value);
		partial void OnEnableCommStructChanged();
		partial void OnSalesTarget1Changing(double value);
		partial void OnSalesTarget1Changed();
		partial void OnSalesTarget2Changing(double value);
		partial void OnSalesTarget2Changed();
		partial void OnSalesTarget3Changing(double value);
		partial void OnSalesTarget3Changed();
		partial void OnCommissionPerc1Changing(double value);
		partial void OnCommissionPerc1Changed();
		partial void OnCommissionPerc2Changing(double value);
		partial void OnCommissionPerc2Changed();
		partial void OnCommissionPerc3Changing(double value);
		partial void OnCommissionPerc3Changed();
		partial void OnQuotePriceOverrideChanging(bool value);
		partial void OnQuotePriceOverrideChanged();
		partial void OnQuoteAllowDiscountChanging(bool value);
		partial void OnQuoteAllowDiscountChanged();
		partial void OnAllowAccountJournalsChanging(bool value);
		partial void OnAllowAccountJournalsChanged();
		partial void OnAllowAuditReportsChanging(bool value);
		partial void OnAllowAuditReportsChanged();
		partial void OnRepSalesBySuppChanging(bool value);
		partial void OnRepSalesBySuppChanged();
		partial void OnAllowCustBlockChanging(bool value);
		partial void OnAllowCustBlockChanged();
		partial void OnAllowLateLoyaltyDiscountChanging(bool value);
		partial void OnAllowLateLoyaltyDiscountChanged();
		partial void OnInvMerchandiserChanging(bool value);
		partial void OnInvMerchandiserChanged();
		partial void OnAllowAIUploadChanging(bool value);
		partial void OnAllowAIUploadChanged();
		#endregion
		
		/// <summary>
		/// Leaves every field at its default (0, null, false or 0.0) and only runs OnCreated. LINQ
		/// to SQL uses this same parameterless constructor when materializing rows, then fills
		/// fields through their Storage names, so no setter runs during a load.
		/// </summary>
		public User()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of the INSERT statement, so a value set before
		/// insert is not sent. AutoSync.OnInsert makes LINQ to SQL read the generated value back
		/// after the insert. As a key member, changing it on an attached entity is rejected by LINQ
		/// to SQL when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				// The equality guard means assigning the current value is a no-op: no hooks, no
				// events, and the change tracker never marks the entity as modified.
				if ((this._UserID != value))
				{
					this.OnUserIDChanging(value);
					// PropertyChanging must fire before the field is overwritten. The change
					// tracker copies the entity's current values on this event to keep as
					// originals; if the field were assigned first, the new value would be recorded
					// as original and the update would compare equal and be skipped.
					this.SendPropertyChanging();
					this._UserID = value;
					// The string literal must match the property name exactly, because
					// PropertyChanged listeners such as data bindings match on it; renaming the
					// property without updating the literal breaks those listeners silently.
					this.SendPropertyChanged("UserID");
					this.OnUserIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Marked IsPrimaryKey together with UserID, so LINQ to SQL treats the pair as the
		/// identity: both values key its identity cache and both appear in the WHERE clause of each
		/// UPDATE and DELETE it generates for this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Username", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Username
		{
			get
			{
				return this._Username;
			}
			set
			{
				// String != compares contents ordinally, not references: "Smith" and "smith"
				// differ and raise events, while a new string instance equal to the stored text
				// does nothing.
				if ((this._Username != value))
				{
					this.OnUsernameChanging(value);
					this.SendPropertyChanging();
					this._Username = value;
					this.SendPropertyChanged("Username");
					this.OnUsernameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(50)")]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.OnPasswordChanging(value);
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
					this.OnPasswordChanged();
				}
			}
		}
		
		/// <summary>
		/// No UpdateCheck is given, so this column uses the LINQ to SQL default: its original value
		/// goes into the WHERE clause of updates. If another writer changed the row in the database
		/// meanwhile, no row matches and SubmitChanges raises a ChangeConflictException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Surname", DbType="NVarChar(50)")]
		public string Surname
		{
			get
			{
				return this._Surname;
			}
			set
			{
				if ((this._Surname != value))
				{
					this.OnSurnameChanging(value);
					this.SendPropertyChanging();
					this._Surname = value;
					this.SendPropertyChanged("Surname");
					this.OnSurnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Initial", DbType="NVarChar(50)")]
		public string Initial
		{
			get
			{
				return this._Initial;
			}
			set
			{
				if ((this._Initial != value))
				{
					this.OnInitialChanging(value);
					this.SendPropertyChanging();
					this._Initial = value;
					this.SendPropertyChanged("Initial");
					this.OnInitialChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Firstname", DbType="NVarChar(50)")]
		public string Firstname
		{
			get
			{
				return this._Firstname;
			}
			set
			{
				if ((this._Firstname != value))
				{
					this.OnFirstnameChanging(value);
					this.SendPropertyChanging();
					this._Firstname = value;
					this.SendPropertyChanged("Firstname");
					this.OnFirstnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(50)")]
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				if ((this._Title != value))
				{
					this.OnTitleChanging(value);
					this.SendPropertyChanging();
					this._Title = value;
					this.SendPropertyChanged("Title");
					this.OnTitleChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool; the setter's != is an ordinary bool comparison, so
		/// only a real flip from false to true or back raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL")]
		public bool Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				if ((this._Active != value))
				{
					this.OnActiveChanging(value);
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
					this.OnActiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Technician", DbType="Bit NOT NULL")]
		public bool Technician
		{
			get
			{
				return this._Technician;
			}
			set
			{
				if ((this._Technician != value))
				{
					this.OnTechnicianChanging(value);
					this.SendPropertyChanging();
					this._Technician = value;
					this.SendPropertyChanged("Technician");
					this.OnTechnicianChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserMaintenance", DbType="Bit NOT NULL")]
		public bool UserMaintenance
		{
			get
			{
				return this._UserMaintenance;
			}
			set
			{
				if ((this._UserMaintenance != value))
				{
					this.OnUserMaintenanceChanging(value);
					this.SendPropertyChanging();
					this._UserMaintenance = value;
					this.SendPropertyChanged("UserMaintenance");
					this.OnUserMaintenanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenancePriceCategory", DbType="Bit NOT NULL")]
		public bool MaintenancePriceCategory
		{
			get
			{
				return this._MaintenancePriceCategory;
			}
			set
			{
				if ((this._MaintenancePriceCategory != value))
				{
					this.OnMaintenancePriceCategoryChanging(value);
					this.SendPropertyChanging();
					this._MaintenancePriceCategory = value;
					this.SendPropertyChanged("MaintenancePriceCategory");
					this.OnMaintenancePriceCategoryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenanceProductType", DbType="Bit NOT NULL")]
		public bool MaintenanceProductType
		{
			get
			{
				return this._MaintenanceProductType;
			}
			set
			{
				if ((this._MaintenanceProductType != value))
				{
					this.OnMaintenanceProductTypeChanging(value);
					this.SendPropertyChanging();
					this._MaintenanceProductType = value;
					this.SendPropertyChanged("MaintenanceProductType");
					this.OnMaintenanceProductTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenanceGeographicalLocation", DbType="Bit NOT NULL")]
		public bool MaintenanceGeographicalLocation
		{
			get
			{
				return this._MaintenanceGeographicalLocation;
			}
			set
			{
				if ((this._MaintenanceGeographicalLocation != value))
				{
					this.OnMaintenanceGeographicalLocationChanging(value);
					this.SendPropertyChanging();
					this._MaintenanceGeographicalLocation = value;
					this.SendPropertyChanged("MaintenanceGeographicalLocation");
					this.OnMaintenanceGeographicalLocationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenanceJobStatus", DbType="Bit NOT NULL")]
		public bool MaintenanceJobStatus
		{
			get
			{
				return this._MaintenanceJobStatus;
			}
			set
			{
				if ((this._MaintenanceJobStatus != value))
				{
					this.OnMaintenanceJobStatusChanging(value);
					this.SendPropertyChanging();
					this._MaintenanceJobStatus = value;
					this.SendPropertyChanged("MaintenanceJobStatus");
					this.OnMaintenanceJobStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenanceInventoryGroup", DbType="Bit NOT NULL")]
		public bool MaintenanceInventoryGroup
		{
			get
			{
				return this._MaintenanceInventoryGroup;
			}
			set
			{
				if ((this._MaintenanceInventoryGroup != value))
				{
					this.OnMaintenanceInventoryGroupChanging(value);
					this.SendPropertyChanging();
					this._MaintenanceInventoryGroup = value;
					this.SendPropertyChanged("MaintenanceInventoryGroup");
					this.OnMaintenanceInventoryGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenanceFaultCode", DbType="Bit NOT NULL")]
		public bool MaintenanceFaultCode
		{
			get
			{
				return this._MaintenanceFaultCode;
			}
			set
			{
				if ((this._MaintenanceFaultCode != value))
				{
					this.OnMaintenanceFaultCodeChanging(value);
					this.SendPropertyChanging();
					this._MaintenanceFaultCode = value;
					this.SendPropertyChanged("MaintenanceFaultCode");
					this.OnMaintenanceFaultCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// The job-card flags from here through JobCardsQuotation are independent columns; setting
		/// one never sets or clears another, and any rule linking them has to live in the code that
		/// assigns them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardsNewJobCard", DbType="Bit NOT NULL")]
		public bool JobCardsNewJobCard
		{
			get
			{
				return this._JobCardsNewJobCard;
			}
			set
			{
				if ((this._JobCardsNewJobCard != value))
				{
					this.OnJobCardsNewJobCardChanging(value);
					this.SendPropertyChanging();
					this._JobCardsNewJobCard = value;
					this.SendPropertyChanged("JobCardsNewJobCard");
					this.OnJobCardsNewJobCardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardsAmendJobCard", DbType="Bit NOT NULL")]
		public bool JobCardsAmendJobCard
		{
			get
			{
				return this._JobCardsAmendJobCard;
			}
			set
			{
				if ((this._JobCardsAmendJobCard != value))
				{
					this.OnJobCardsAmendJobCardChanging(value);
					this.SendPropertyChanging();
					this._JobCardsAmendJobCard = value;
					this.SendPropertyChanged("JobCardsAmendJobCard");
					this.OnJobCardsAmendJobCardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardsAssignJobToTech", DbType="Bit NOT NULL")]
		public bool JobCardsAssignJobToTech
		{
			get
			{
				return this._JobCardsAssignJobToTech;
			}
			set
			{
				if ((this._JobCardsAssignJobToTech != value))
				{
					this.OnJobCardsAssignJobToTechChanging(value);
					this.SendPropertyChanging();
					this._JobCardsAssignJobToTech = value;
					this.SendPropertyChanged("JobCardsAssignJobToTech");
					this.OnJobCardsAssignJobToTechChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardsIssuePartsToJob", DbType="Bit NOT NULL")]
		public bool JobCardsIssuePartsToJob
		{
			get
			{
				return this._JobCardsIssuePartsToJob;
			}
			set
			{
				if ((this._JobCardsIssuePartsToJob != value))
				{
					this.OnJobCardsIssuePartsToJobChanging(value);
					this.SendPropertyChanging();
					this._JobCardsIssuePartsToJob = value;
					this.SendPropertyChanged("JobCardsIssuePartsToJob");
					this.OnJobCardsIssuePartsToJobChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardsJobCardMaster", DbType="Bit NOT NULL")]
		public bool JobCardsJobCardMaster
		{
			get
			{
				return this._JobCardsJobCardMaster;
			}
			set
			{
				if ((this._JobCardsJobCardMaster != value))
				{
					this.OnJobCardsJobCardMasterChanging(value);
					this.SendPropertyChanging();
					this._JobCardsJobCardMaster = value;
					this.SendPropertyChanged("JobCardsJobCardMaster");
					this.OnJobCardsJobCardMasterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardsChangeBillingType", DbType="Bit NOT NULL")]
		public bool JobCardsChangeBillingType
		{
			get
			{
				return this._JobCardsChangeBillingType;
			}
			set
			{
				if ((this._JobCardsChangeBillingType != value))
				{
					this.OnJobCardsChangeBillingTypeChanging(value);
					this.SendPropertyChanging();
					this._JobCardsChangeBillingType = value;
					this.SendPropertyChanged("JobCardsChangeBillingType");
					this.OnJobCardsChangeBillingTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardsTechnicianOverride", DbType="Bit NOT NULL")]
		public bool JobCardsTechnicianOverride
		{
			get
			{
				return this._JobCardsTechnicianOverride;
			}
			set
			{
				if ((this._JobCardsTechnicianOverride != value))
				{
					this.OnJobCardsTechnicianOverrideChanging(value);
					this.SendPropertyChanging();
					this._JobCardsTechnicianOverride = value;
					this.SendPropertyChanged("JobCardsTechnicianOverride");
					this.OnJobCardsTechnicianOverrideChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardsInvoice", DbType="Bit NOT NULL")]
		public bool JobCardsInvoice
		{
			get
			{
				return this._JobCardsInvoice;
			}
			set
			{
				if ((this._JobCardsInvoice != value))
				{
					this.OnJobCardsInvoiceChanging(value);
					this.SendPropertyChanging();
					this._JobCardsInvoice = value;
					this.SendPropertyChanged("JobCardsInvoice");
					this.OnJobCardsInvoiceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardsQuotation", DbType="Bit NOT NULL")]
		public bool JobCardsQuotation
		{
			get
			{
				return this._JobCardsQuotation;
			}
			set
			{
				if ((this._JobCardsQuotation != value))
				{
					this.OnJobCardsQuotationChanging(value);
					this.SendPropertyChanging();
					this._JobCardsQuotation = value;
					this.SendPropertyChanged("JobCardsQuotation");
					this.OnJobCardsQuotationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerMaintenance", DbType="Bit NOT NULL")]
		public bool CustomerMaintenance
		{
			get
			{
				return this._CustomerMaintenance;
			}
			set
			{
				if ((this._CustomerMaintenance != value))
				{
					this.OnCustomerMaintenanceChanging(value);
					this.SendPropertyChanging();
					this._CustomerMaintenance = value;
					this.SendPropertyChanged("CustomerMaintenance");
					this.OnCustomerMaintenanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerStatus", DbType="Bit NOT NULL")]
		public bool CustomerStatus
		{
			get
			{
				return this._CustomerStatus;
			}
			set
			{
				if ((this._CustomerStatus != value))
				{
					this.OnCustomerStatusChanging(value);
					this.SendPropertyChanging();
					this._CustomerStatus = value;
					this.SendPropertyChanged("CustomerStatus");
					this.OnCustomerStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerAccountInfo", DbType="Bit NOT NULL")]
		public bool CustomerAccountInfo
		{
			get
			{
				return this._CustomerAccountInfo;
			}
			set
			{
				if ((this._CustomerAccountInfo != value))
				{
					this.OnCustomerAccountInfoChanging(value);
					this.SendPropertyChanging();
					this._CustomerAccountInfo = value;
					this.SendPropertyChanged("CustomerAccountInfo");
					this.OnCustomerAccountInfoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerMaster", DbType="Bit NOT NULL")]
		public bool CustomerMaster
		{
			get
			{
				return this._CustomerMaster;
			}
			set
			{
				if ((this._CustomerMaster != value))
				{
					this.OnCustomerMasterChanging(value);
					this.SendPropertyChanging();
					this._CustomerMaster = value;
					this.SendPropertyChanged("CustomerMaster");
					this.OnCustomerMasterChanged();
				}
			}
		}
		
		/// <summary>
		/// Each inventory flag is stored and tracked separately, so granting InventoryMaintenance
		/// does not imply InventoryAmendCostPrice or the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryMaintenance", DbType="Bit NOT NULL")]
		public bool InventoryMaintenance
		{
			get
			{
				return this._InventoryMaintenance;
			}
			set
			{
				if ((this._InventoryMaintenance != value))
				{
					this.OnInventoryMaintenanceChanging(value);
					this.SendPropertyChanging();
					this._InventoryMaintenance = value;
					this.SendPropertyChanged("InventoryMaintenance");
					this.OnInventoryMaintenanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryAmendCostPrice", DbType="Bit NOT NULL")]
		public bool InventoryAmendCostPrice
		{
			get
			{
				return this._InventoryAmendCostPrice;
			}
			set
			{
				if ((this._InventoryAmendCostPrice != value))
				{
					this.OnInventoryAmendCostPriceChanging(value);
					this.SendPropertyChanging();
					this._InventoryAmendCostPrice = value;
					this.SendPropertyChanged("InventoryAmendCostPrice");
					this.OnInventoryAmendCostPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryStockAdjustment", DbType="Bit NOT NULL")]
		public bool InventoryStockAdjustment
		{
			get
			{
				return this._InventoryStockAdjustment;
			}
			set
			{
				if ((this._InventoryStockAdjustment != value))
				{
					this.OnInventoryStockAdjustmentChanging(value);
					this.SendPropertyChanging();
					this._InventoryStockAdjustment = value;
					this.SendPropertyChanged("InventoryStockAdjustment");
					this.OnInventoryStockAdjustmentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryChangeSellingPrice", DbType="Bit NOT NULL")]
		public bool InventoryChangeSellingPrice
		{
			get
			{
				return this._InventoryChangeSellingPrice;
			}
			set
			{
				if ((this._InventoryChangeSellingPrice != value))
				{
					this.OnInventoryChangeSellingPriceChanging(value);
					this.SendPropertyChanging();
					this._InventoryChangeSellingPrice = value;
					this.SendPropertyChanged("InventoryChangeSellingPrice");
					this.OnInventoryChangeSellingPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierMaintenance", DbType="Bit NOT NULL")]
		public bool SupplierMaintenance
		{
			get
			{
				return this._SupplierMaintenance;
			}
			set
			{
				if ((this._SupplierMaintenance != value))
				{
					this.OnSupplierMaintenanceChanging(value);
					this.SendPropertyChanging();
					this._SupplierMaintenance = value;
					this.SendPropertyChanged("SupplierMaintenance");
					this.OnSupplierMaintenanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierStatus", DbType="Bit NOT NULL")]
		public bool SupplierStatus
		{
			get
			{
				return this._SupplierStatus;
			}
			set
			{
				if ((this._SupplierStatus != value))
				{
					this.OnSupplierStatusChanging(value);
					this.SendPropertyChanging();
					this._SupplierStatus = value;
					this.SendPropertyChanged("SupplierStatus");
					this.OnSupplierStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierAccountInfo", DbType="Bit NOT NULL")]
		public bool SupplierAccountInfo
		{
			get
			{
				return this._SupplierAccountInfo;
			}
			set
			{
				if ((this._SupplierAccountInfo != value))
				{
					this.OnSupplierAccountInfoChanging(value);
					this.SendPropertyChanging();
					this._SupplierAccountInfo = value;
					this.SendPropertyChanged("SupplierAccountInfo");
					this.OnSupplierAccountInfoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierMaster", DbType="Bit NOT NULL")]
		public bool SupplierMaster
		{
			get
			{
				return this._SupplierMaster;
			}
			set
			{
				if ((this._SupplierMaster != value))
				{
					this.OnSupplierMasterChanging(value);
					this.SendPropertyChanging();
					this._SupplierMaster = value;
					this.SendPropertyChanged("SupplierMaster");
					this.OnSupplierMasterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseOrderNew", DbType="Bit NOT NULL")]
		public bool PurchaseOrderNew
		{
			get
			{
				return this._PurchaseOrderNew;
			}
			set
			{
				if ((this._PurchaseOrderNew != value))
				{
					this.OnPurchaseOrderNewChanging(value);
					this.SendPropertyChanging();
					this._PurchaseOrderNew = value;
					this.SendPropertyChanged("PurchaseOrderNew");
					this.OnPurchaseOrderNewChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseOrderAmend", DbType="Bit NOT NULL")]
		public bool PurchaseOrderAmend
		{
			get
			{
				return this._PurchaseOrderAmend;
			}
			set
			{
				if ((this._PurchaseOrderAmend != value))
				{
					this.OnPurchaseOrderAmendChanging(value);
					this.SendPropertyChanging();
					this._PurchaseOrderAmend = value;
					this.SendPropertyChanged("PurchaseOrderAmend");
					this.OnPurchaseOrderAmendChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column. Null and a number are distinct both here and in the database, so
		/// code that treats a missing limit as unlimited or as zero must do so itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseOrderMaxValue", DbType="Int")]
		public System.Nullable<int> PurchaseOrderMaxValue
		{
			get
			{
				return this._PurchaseOrderMaxValue;
			}
			set
			{
				// Lifted != on Nullable<int>: null vs null is equal, so nothing happens; null vs 0
				// is unequal, so assigning 0 to a null field raises both events; 5 vs 5 is equal
				// and does nothing.
				if ((this._PurchaseOrderMaxValue != value))
				{
					this.OnPurchaseOrderMaxValueChanging(value);
					this.SendPropertyChanging();
					this._PurchaseOrderMaxValue = value;
					this.SendPropertyChanged("PurchaseOrderMaxValue");
					this.OnPurchaseOrderMaxValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNew", DbType="Bit NOT NULL")]
		public bool GRVNew
		{
			get
			{
				return this._GRVNew;
			}
			set
			{
				if ((this._GRVNew != value))
				{
					this.OnGRVNewChanging(value);
					this.SendPropertyChanging();
					this._GRVNew = value;
					this.SendPropertyChanged("GRVNew");
					this.OnGRVNewChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVAmend", DbType="Bit NOT NULL")]
		public bool GRVAmend
		{
			get
			{
				return this._GRVAmend;
			}
			set
			{
				if ((this._GRVAmend != value))
				{
					this.OnGRVAmendChanging(value);
					this.SendPropertyChanging();
					this._GRVAmend = value;
					this.SendPropertyChanged("GRVAmend");
					this.OnGRVAmendChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNew", DbType="Bit NOT NULL")]
		public bool InvoiceNew
		{
			get
			{
				return this._InvoiceNew;
			}
			set
			{
				if ((this._InvoiceNew != value))
				{
					this.OnInvoiceNewChanging(value);
					this.SendPropertyChanging();
					this._InvoiceNew = value;
					this.SendPropertyChanged("InvoiceNew");
					this.OnInvoiceNewChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceAmend", DbType="Bit NOT NULL")]
		public bool InvoiceAmend
		{
			get
			{
				return this._InvoiceAmend;
			}
			set
			{
				if ((this._InvoiceAmend != value))
				{
					this.OnInvoiceAmendChanging(value);
					this.SendPropertyChanging();
					this._InvoiceAmend = value;
					this.SendPropertyChanged("InvoiceAmend");
					this.OnInvoiceAmendChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceDiscount", DbType="Bit NOT NULL")]
		public bool InvoiceDiscount
		{
			get
			{
				return this._InvoiceDiscount;
			}
			set
			{
				if ((this._InvoiceDiscount != value))
				{
					this.OnInvoiceDiscountChanging(value);
					this.SendPropertyChanging();
					this._InvoiceDiscount = value;
					this.SendPropertyChanged("InvoiceDiscount");
					this.OnInvoiceDiscountChanged();
				}
			}
		}
		
		/// <summary>
		/// Same shape as PurchaseOrderMaxValue: a nullable Int, with null meaning no value is
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceMax", DbType="Int")]
		public System.Nullable<int> InvoiceMax
		{
			get
			{
				return this._InvoiceMax;
			}
			set
			{
				if ((this._InvoiceMax != value))
				{
					this.OnInvoiceMaxChanging(value);
					this.SendPropertyChanging();
					this._InvoiceMax = value;
					this.SendPropertyChanged("InvoiceMax");
					this.OnInvoiceMaxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoicePriceOverride", DbType="Bit NOT NULL")]
		public bool InvoicePriceOverride
		{
			get
			{
				return this._InvoicePriceOverride;
			}
			set
			{
				if ((this._InvoicePriceOverride != value))
				{
					this.OnInvoicePriceOverrideChanging(value);
					this.SendPropertyChanging();
					this._InvoicePriceOverride = value;
					this.SendPropertyChanged("InvoicePriceOverride");
					this.OnInvoicePriceOverrideChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNote", DbType="Bit NOT NULL")]
		public bool CreditNote
		{
			get
			{
				return this._CreditNote;
			}
			set
			{
				if ((this._CreditNote != value))
				{
					this.OnCreditNoteChanging(value);
					this.SendPropertyChanging();
					this._CreditNote = value;
					this.SendPropertyChanged("CreditNote");
					this.OnCreditNoteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Payment", DbType="Bit NOT NULL")]
		public bool Payment
		{
			get
			{
				return this._Payment;
			}
			set
			{
				if ((this._Payment != value))
				{
					this.OnPaymentChanging(value);
					this.SendPropertyChanging();
					this._Payment = value;
					this.SendPropertyChanged("Payment");
					this.OnPaymentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentCashUp", DbType="Bit NOT NULL")]
		public bool PaymentCashUp
		{
			get
			{
				return this._PaymentCashUp;
			}
			set
			{
				if ((this._PaymentCashUp != value))
				{
					this.OnPaymentCashUpChanging(value);
					this.SendPropertyChanging();
					this._PaymentCashUp = value;
					this.SendPropertyChanged("PaymentCashUp");
					this.OnPaymentCashUpChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the WHERE clause that LINQ to SQL builds for
		/// updates and deletes. NText values cannot be compared in such a clause, and it also means
		/// a concurrent edit to Notes alone does not raise a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				if ((this._Notes != value))
				{
					this.OnNotesChanging(value);
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
					this.OnNotesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductMaintenance", DbType="Bit NOT NULL")]
		public bool ProductMaintenance
		{
			get
			{
				return this._ProductMaintenance;
			}
			set
			{
				if ((this._ProductMaintenance != value))
				{
					this.OnProductMaintenanceChanging(value);
					this.SendPropertyChanging();
					this._ProductMaintenance = value;
					this.SendPropertyChanged("ProductMaintenance");
					this.OnProductMaintenanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeDatabaseLocation", DbType="Bit NOT NULL")]
		public bool ChangeDatabaseLocation
		{
			get
			{
				return this._ChangeDatabaseLocation;
			}
			set
			{
				if ((this._ChangeDatabaseLocation != value))
				{
					this.OnChangeDatabaseLocationChanging(value);
					this.SendPropertyChanging();
					this._ChangeDatabaseLocation = value;
					this.SendPropertyChanged("ChangeDatabaseLocation");
					this.OnChangeDatabaseLocationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyInformation", DbType="Bit NOT NULL")]
		public bool CompanyInformation
		{
			get
			{
				return this._CompanyInformation;
			}
			set
			{
				if ((this._CompanyInformation != value))
				{
					this.OnCompanyInformationChanging(value);
					this.SendPropertyChanging();
					this._CompanyInformation = value;
					this.SendPropertyChanged("CompanyInformation");
					this.OnCompanyInformationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentOverride", DbType="Bit NOT NULL")]
		public bool PaymentOverride
		{
			get
			{
				return this._PaymentOverride;
			}
			set
			{
				if ((this._PaymentOverride != value))
				{
					this.OnPaymentOverrideChanging(value);
					this.SendPropertyChanging();
					this._PaymentOverride = value;
					this.SendPropertyChanged("PaymentOverride");
					this.OnPaymentOverrideChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable double over a Float column. Exact equality decides whether the setter fires, so
		/// recomputed values that differ only in the last bits count as changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TechniciansCost", DbType="Float")]
		public System.Nullable<double> TechniciansCost
		{
			get
			{
				return this._TechniciansCost;
			}
			set
			{
				// Lifted != on double?: if both sides hold NaN the result is still "unequal", so
				// assigning NaN when NaN is already stored raises the events again every time.
				if ((this._TechniciansCost != value))
				{
					this.OnTechniciansCostChanging(value);
					this.SendPropertyChanging();
					this._TechniciansCost = value;
					this.SendPropertyChanged("TechniciansCost");
					this.OnTechniciansCostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountOverride", DbType="Bit NOT NULL")]
		public bool AccountOverride
		{
			get
			{
				return this._AccountOverride;
			}
			set
			{
				if ((this._AccountOverride != value))
				{
					this.OnAccountOverrideChanging(value);
					this.SendPropertyChanging();
					this._AccountOverride = value;
					this.SendPropertyChanged("AccountOverride");
					this.OnAccountOverrideChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable string over NVarChar(50); stored exactly as given, with no lookup of the name
		/// against any warehouse record in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultWarehouse", DbType="NVarChar(50)")]
		public string DefaultWarehouse
		{
			get
			{
				return this._DefaultWarehouse;
			}
			set
			{
				if ((this._DefaultWarehouse != value))
				{
					this.OnDefaultWarehouseChanging(value);
					this.SendPropertyChanging();
					this._DefaultWarehouse = value;
					this.SendPropertyChanged("DefaultWarehouse");
					this.OnDefaultWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenanceWarehouse", DbType="NVarChar(50)")]
		public string MaintenanceWarehouse
		{
			get
			{
				return this._MaintenanceWarehouse;
			}
			set
			{
				if ((this._MaintenanceWarehouse != value))
				{
					this.OnMaintenanceWarehouseChanging(value);
					this.SendPropertyChanging();
					this._MaintenanceWarehouse = value;
					this.SendPropertyChanged("MaintenanceWarehouse");
					this.OnMaintenanceWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenanceLoanUnits", DbType="NVarChar(50)")]
		public string MaintenanceLoanUnits
		{
			get
			{
				return this._MaintenanceLoanUnits;
			}
			set
			{
				if ((this._MaintenanceLoanUnits != value))
				{
					this.OnMaintenanceLoanUnitsChanging(value);
					this.SendPropertyChanging();
					this._MaintenanceLoanUnits = value;
					this.SendPropertyChanged("MaintenanceLoanUnits");
					this.OnMaintenanceLoanUnitsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseTransfer", DbType="NVarChar(50)")]
		public string WarehouseTransfer
		{
			get
			{
				return this._WarehouseTransfer;
			}
			set
			{
				if ((this._WarehouseTransfer != value))
				{
					this.OnWarehouseTransferChanging(value);
					this.SendPropertyChanging();
					this._WarehouseTransfer = value;
					this.SendPropertyChanged("WarehouseTransfer");
					this.OnWarehouseTransferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTIn", DbType="Bit NOT NULL")]
		public bool IBTIn
		{
			get
			{
				return this._IBTIn;
			}
			set
			{
				if ((this._IBTIn != value))
				{
					this.OnIBTInChanging(value);
					this.SendPropertyChanging();
					this._IBTIn = value;
					this.SendPropertyChanged("IBTIn");
					this.OnIBTInChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTOut", DbType="Bit NOT NULL")]
		public bool IBTOut
		{
			get
			{
				return this._IBTOut;
			}
			set
			{
				if ((this._IBTOut != value))
				{
					this.OnIBTOutChanging(value);
					this.SendPropertyChanging();
					this._IBTOut = value;
					this.SendPropertyChanged("IBTOut");
					this.OnIBTOutChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesman", DbType="Bit NOT NULL")]
		public bool Salesman
		{
			get
			{
				return this._Salesman;
			}
			set
			{
				if ((this._Salesman != value))
				{
					this.OnSalesmanChanging(value);
					this.SendPropertyChanging();
					this._Salesman = value;
					this.SendPropertyChanged("Salesman");
					this.OnSalesmanChanged();
				}
			}
		}
		
		/// <summary>
		/// Wider than the other string columns at NVarChar(255); the setter checks neither format
		/// nor length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMail", DbType="NVarChar(255)")]
		public string EMail
		{
			get
			{
				return this._EMail;
			}
			set
			{
				if ((this._EMail != value))
				{
					this.OnEMailChanging(value);
					this.SendPropertyChanging();
					this._EMail = value;
					this.SendPropertyChanged("EMail");
					this.OnEMailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSupervisor", DbType="Bit NOT NULL")]
		public bool IsSupervisor
		{
			get
			{
				return this._IsSupervisor;
			}
			set
			{
				if ((this._IsSupervisor != value))
				{
					this.OnIsSupervisorChanging(value);
					this.SendPropertyChanging();
					this._IsSupervisor = value;
					this.SendPropertyChanged("IsSupervisor");
					this.OnIsSupervisorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperPassword", DbType="NVarChar(50)")]
		public string SuperPassword
		{
			get
			{
				return this._SuperPassword;
			}
			set
			{
				if ((this._SuperPassword != value))
				{
					this.OnSuperPasswordChanging(value);
					this.SendPropertyChanging();
					this._SuperPassword = value;
					this.SendPropertyChanged("SuperPassword");
					this.OnSuperPasswordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMaster", DbType="Bit NOT NULL")]
		public bool IsMaster
		{
			get
			{
				return this._IsMaster;
			}
			set
			{
				if ((this._IsMaster != value))
				{
					this.OnIsMasterChanging(value);
					this.SendPropertyChanging();
					this._IsMaster = value;
					this.SendPropertyChanged("IsMaster");
					this.OnIsMasterChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit column that allows null, hence Nullable&lt;bool&gt;. Rows written before a value was
		/// set can read back as null, which is neither true nor false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FACAccess", DbType="Bit")]
		public System.Nullable<bool> FACAccess
		{
			get
			{
				return this._FACAccess;
			}
			set
			{
				// Lifted != on bool?: moving from null to false counts as a change and raises both
				// events, even though a caller using GetValueOrDefault() sees false either way.
				if ((this._FACAccess != value))
				{
					this.OnFACAccessChanging(value);
					this.SendPropertyChanging();
					this._FACAccess = value;
					this.SendPropertyChanged("FACAccess");
					this.OnFACAccessChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FACSuperVisor", DbType="Bit")]
		public System.Nullable<bool> FACSuperVisor
		{
			get
			{
				return this._FACSuperVisor;
			}
			set
			{
				if ((this._FACSuperVisor != value))
				{
					this.OnFACSuperVisorChanging(value);
					this.SendPropertyChanging();
					this._FACSuperVisor = value;
					this.SendPropertyChanged("FACSuperVisor");
					this.OnFACSuperVisorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FACPassword", DbType="NVarChar(50)")]
		public string FACPassword
		{
			get
			{
				return this._FACPassword;
			}
			set
			{
				if ((this._FACPassword != value))
				{
					this.OnFACPasswordChanging(value);
					this.SendPropertyChanging();
					this._FACPassword = value;
					this.SendPropertyChanged("FACPassword");
					this.OnFACPasswordChanged();
				}
			}
		}
		
		/// <summary>
		/// One more Bit NOT NULL flag; like the others it is written on every insert and is checked
		/// for concurrency on updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POSUser", DbType="Bit NOT NULL")]
		public bool POSUser
		{
			get
			{
				return this._POSUser;
			}
			set
			{
				if ((this._POSUser != value))
				{
					this.OnPOSUserChanging(value);
					this.SendPropertyChanging();
					this._POSUser = value;
					this.SendPropertyChanged("POSUser");
					this.OnPOSUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SystemConfig", DbType="Bit NOT NULL")]
		public bool SystemConfig
		{
			get
			{
				return this._SystemConfig;
			}
			set
			{
				if ((this._SystemConfig != value))
				{
					this.OnSystemConfigChanging(value);
					this.SendPropertyChanging();
					this._SystemConfig = value;
					this.SendPropertyChanged("SystemConfig");
					this.OnSystemConfigChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SystemMaintenance", DbType="Bit NOT NULL")]
		public bool SystemMaintenance
		{
			get
			{
				return this._SystemMaintenance;
			}
			set
			{
				if ((this._SystemMaintenance != value))
				{
					this.OnSystemMaintenanceChanging(value);
					this.SendPropertyChanging();
					this._SystemMaintenance = value;
					this.SendPropertyChanged("SystemMaintenance");
					this.OnSystemMaintenanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalyArmed", DbType="Bit NOT NULL")]
		public bool LegalyArmed
		{
			get
			{
				return this._LegalyArmed;
			}
			set
			{
				if ((this._LegalyArmed != value))
				{
					this.OnLegalyArmedChanging(value);
					this.SendPropertyChanging();
					this._LegalyArmed = value;
					this.SendPropertyChanged("LegalyArmed");
					this.OnLegalyArmedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Training", DbType="Bit NOT NULL")]
		public bool Training
		{
			get
			{
				return this._Training;
			}
			set
			{
				if ((this._Training != value))
				{
					this.OnTrainingChanging(value);
					this.SendPropertyChanging();
					this._Training = value;
					this.SendPropertyChanged("Training");
					this.OnTrainingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Accounting", DbType="Bit NOT NULL")]
		public bool Accounting
		{
			get
			{
				return this._Accounting;
			}
			set
			{
				if ((this._Accounting != value))
				{
					this.OnAccountingChanging(value);
					this.SendPropertyChanging();
					this._Accounting = value;
					this.SendPropertyChanged("Accounting");
					this.OnAccountingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCard", DbType="Bit NOT NULL")]
		public bool JobCard
		{
			get
			{
				return this._JobCard;
			}
			set
			{
				if ((this._JobCard != value))
				{
					this.OnJobCardChanging(value);
					this.SendPropertyChanging();
					this._JobCard = value;
					this.SendPropertyChanged("JobCard");
					this.OnJobCardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stocktake", DbType="Bit NOT NULL")]
		public bool Stocktake
		{
			get
			{
				return this._Stocktake;
			}
			set
			{
				if ((this._Stocktake != value))
				{
					this.OnStocktakeChanging(value);
					this.SendPropertyChanging();
					this._Stocktake = value;
					this.SendPropertyChanged("Stocktake");
					this.OnStocktakeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelPrinting", DbType="Bit NOT NULL")]
		public bool LabelPrinting
		{
			get
			{
				return this._LabelPrinting;
			}
			set
			{
				if ((this._LabelPrinting != value))
				{
					this.OnLabelPrintingChanging(value);
					this.SendPropertyChanging();
					this._LabelPrinting = value;
					this.SendPropertyChanged("LabelPrinting");
					this.OnLabelPrintingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerLegal", DbType="Bit NOT NULL")]
		public bool CustomerLegal
		{
			get
			{
				return this._CustomerLegal;
			}
			set
			{
				if ((this._CustomerLegal != value))
				{
					this.OnCustomerLegalChanging(value);
					this.SendPropertyChanging();
					this._CustomerLegal = value;
					this.SendPropertyChanged("CustomerLegal");
					this.OnCustomerLegalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POSOnly", DbType="Bit NOT NULL")]
		public bool POSOnly
		{
			get
			{
				return this._POSOnly;
			}
			set
			{
				if ((this._POSOnly != value))
				{
					this.OnPOSOnlyChanging(value);
					this.SendPropertyChanging();
					this._POSOnly = value;
					this.SendPropertyChanged("POSOnly");
					this.OnPOSOnlyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommissionPerc", DbType="Float")]
		public System.Nullable<double> CommissionPerc
		{
			get
			{
				return this._CommissionPerc;
			}
			set
			{
				if ((this._CommissionPerc != value))
				{
					this.OnCommissionPercChanging(value);
					this.SendPropertyChanging();
					this._CommissionPerc = value;
					this.SendPropertyChanged("CommissionPerc");
					this.OnCommissionPercChanged();
				}
			}
		}
		
		/// <summary>
		/// Date column: SQL Server's date type stores no time of day, so code should not count on
		/// any time part of an assigned value surviving a round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCommPaid", DbType="Date")]
		public System.Nullable<System.DateTime> LastCommPaid
		{
			get
			{
				return this._LastCommPaid;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind, so replacing a value
				// with one of the same ticks but a different Kind raises no events and is not
				// recorded as a change.
				if ((this._LastCommPaid != value))
				{
					this.OnLastCommPaidChanging(value);
					this.SendPropertyChanging();
					this._LastCommPaid = value;
					this.SendPropertyChanged("LastCommPaid");
					this.OnLastCommPaidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExternalSalesman", DbType="Bit NOT NULL")]
		public bool ExternalSalesman
		{
			get
			{
				return this._ExternalSalesman;
			}
			set
			{
				if ((this._ExternalSalesman != value))
				{
					this.OnExternalSalesmanChanging(value);
					this.SendPropertyChanging();
					this._ExternalSalesman = value;
					this.SendPropertyChanged("ExternalSalesman");
					this.OnExternalSalesmanChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(15) is fixed width: SQL Server pads shorter values with trailing spaces, so a
		/// 10-character number reads back as those 10 characters plus 5 spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CellNumber", DbType="NChar(15)")]
		public string CellNumber
		{
			get
			{
				return this._CellNumber;
			}
			set
			{
				// Because of that padding, assigning the trimmed form of a loaded value (10
				// characters against the stored 15) compares unequal, raises both events and marks
				// the entity changed, even though the database would store the same padded text.
				if ((this._CellNumber != value))
				{
					this.OnCellNumberChanging(value);
					this.SendPropertyChanging();
					this._CellNumber = value;
					this.SendPropertyChanged("CellNumber");
					this.OnCellNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag stored apart from the SalesTarget and CommissionPerc columns that
		/// follow; turning it off does not clear them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnableCommStruct", DbType="Bit NOT NULL")]
		public bool EnableCommStruct
		{
			get
			{
				return this._EnableCommStruct;
			}
			set
			{
				if ((this._EnableCommStruct != value))
				{
					this.OnEnableCommStructChanging(value);
					this.SendPropertyChanging();
					this._EnableCommStruct = value;
					this.SendPropertyChanged("EnableCommStruct");
					this.OnEnableCommStructChanged();
				}
			}
		}
		
		/// <summary>
		/// Float NOT NULL maps to a plain double, so no value can be absent; a new User holds 0.0
		/// and an insert writes it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesTarget1", DbType="Float NOT NULL")]
		public double SalesTarget1
		{
			get
			{
				return this._SalesTarget1;
			}
			set
			{
				// Exact floating-point comparison: assigning 0.1 + 0.2 when 0.3 is stored compares
				// unequal, since the sum is 0.30000000000000004, and so it raises the events and
				// marks the row changed.
				if ((this._SalesTarget1 != value))
				{
					this.OnSalesTarget1Changing(value);
					this.SendPropertyChanging();
					this._SalesTarget1 = value;
					this.SendPropertyChanged("SalesTarget1");
					this.OnSalesTarget1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesTarget2", DbType="Float NOT NULL")]
		public double SalesTarget2
		{
			get
			{
				return this._SalesTarget2;
			}
			set
			{
				if ((this._SalesTarget2 != value))
				{
					this.OnSalesTarget2Changing(value);
					this.SendPropertyChanging();
					this._SalesTarget2 = value;
					this.SendPropertyChanged("SalesTarget2");
					this.OnSalesTarget2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesTarget3", DbType="Float NOT NULL")]
		public double SalesTarget3
		{
			get
			{
				return this._SalesTarget3;
			}
			set
			{
				if ((this._SalesTarget3 != value))
				{
					this.OnSalesTarget3Changing(value);
					this.SendPropertyChanging();
					this._SalesTarget3 = value;
					this.SendPropertyChanged("SalesTarget3");
					this.OnSalesTarget3Changed();
				}
			}
		}
		
		/// <summary>
		/// The three numbered rates are non-null columns, separate from the nullable
		/// CommissionPerc; nothing in this class derives one from another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommissionPerc1", DbType="Float NOT NULL")]
		public double CommissionPerc1
		{
			get
			{
				return this._CommissionPerc1;
			}
			set
			{
				if ((this._CommissionPerc1 != value))
				{
					this.OnCommissionPerc1Changing(value);
					this.SendPropertyChanging();
					this._CommissionPerc1 = value;
					this.SendPropertyChanged("CommissionPerc1");
					this.OnCommissionPerc1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommissionPerc2", DbType="Float NOT NULL")]
		public double CommissionPerc2
		{
			get
			{
				return this._CommissionPerc2;
			}
			set
			{
				if ((this._CommissionPerc2 != value))
				{
					this.OnCommissionPerc2Changing(value);
					this.SendPropertyChanging();
					this._CommissionPerc2 = value;
					this.SendPropertyChanged("CommissionPerc2");
					this.OnCommissionPerc2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommissionPerc3", DbType="Float NOT NULL")]
		public double CommissionPerc3
		{
			get
			{
				return this._CommissionPerc3;
			}
			set
			{
				if ((this._CommissionPerc3 != value))
				{
					this.OnCommissionPerc3Changing(value);
					this.SendPropertyChanging();
					this._CommissionPerc3 = value;
					this.SendPropertyChanged("CommissionPerc3");
					this.OnCommissionPerc3Changed();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag, independent of the invoice-side InvoicePriceOverride and
		/// InvoiceDiscount flags; each must be set on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuotePriceOverride", DbType="Bit NOT NULL")]
		public bool QuotePriceOverride
		{
			get
			{
				return this._QuotePriceOverride;
			}
			set
			{
				if ((this._QuotePriceOverride != value))
				{
					this.OnQuotePriceOverrideChanging(value);
					this.SendPropertyChanging();
					this._QuotePriceOverride = value;
					this.SendPropertyChanged("QuotePriceOverride");
					this.OnQuotePriceOverrideChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteAllowDiscount", DbType="Bit NOT NULL")]
		public bool QuoteAllowDiscount
		{
			get
			{
				return this._QuoteAllowDiscount;
			}
			set
			{
				if ((this._QuoteAllowDiscount != value))
				{
					this.OnQuoteAllowDiscountChanging(value);
					this.SendPropertyChanging();
					this._QuoteAllowDiscount = value;
					this.SendPropertyChanged("QuoteAllowDiscount");
					this.OnQuoteAllowDiscountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowAccountJournals", DbType="Bit NOT NULL")]
		public bool AllowAccountJournals
		{
			get
			{
				return this._AllowAccountJournals;
			}
			set
			{
				if ((this._AllowAccountJournals != value))
				{
					this.OnAllowAccountJournalsChanging(value);
					this.SendPropertyChanging();
					this._AllowAccountJournals = value;
					this.SendPropertyChanged("AllowAccountJournals");
					this.OnAllowAccountJournalsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowAuditReports", DbType="Bit NOT NULL")]
		public bool AllowAuditReports
		{
			get
			{
				return this._AllowAuditReports;
			}
			set
			{
				if ((this._AllowAuditReports != value))
				{
					this.OnAllowAuditReportsChanging(value);
					this.SendPropertyChanging();
					this._AllowAuditReports = value;
					this.SendPropertyChanged("AllowAuditReports");
					this.OnAllowAuditReportsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepSalesBySupp", DbType="Bit NOT NULL")]
		public bool RepSalesBySupp
		{
			get
			{
				return this._RepSalesBySupp;
			}
			set
			{
				if ((this._RepSalesBySupp != value))
				{
					this.OnRepSalesBySuppChanging(value);
					this.SendPropertyChanging();
					this._RepSalesBySupp = value;
					this.SendPropertyChanged("RepSalesBySupp");
					this.OnRepSalesBySuppChanged();
				}
			}
		}
		
		/// <summary>
		/// Same two-state shape as the other flags; false on a new User until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowCustBlock", DbType="Bit NOT NULL")]
		public bool AllowCustBlock
		{
			get
			{
				return this._AllowCustBlock;
			}
			set
			{
				if ((this._AllowCustBlock != value))
				{
					this.OnAllowCustBlockChanging(value);
					this.SendPropertyChanging();
					this._AllowCustBlock = value;
					this.SendPropertyChanged("AllowCustBlock");
					this.OnAllowCustBlockChanged();
				}
			}
		}
		
		/// <summary>
		/// Its backing field is declared with spaces instead of tabs, but the mapping works by the
		/// Storage name only, so the indentation has no effect.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowLateLoyaltyDiscount", DbType="Bit NOT NULL")]
		public bool AllowLateLoyaltyDiscount
		{
			get
			{
				return this._AllowLateLoyaltyDiscount;
			}
			set
			{
				if ((this._AllowLateLoyaltyDiscount != value))
				{
					this.OnAllowLateLoyaltyDiscountChanging(value);
					this.SendPropertyChanging();
					this._AllowLateLoyaltyDiscount = value;
					this.SendPropertyChanged("AllowLateLoyaltyDiscount");
					this.OnAllowLateLoyaltyDiscountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvMerchandiser", DbType="Bit NOT NULL")]
		public bool InvMerchandiser
		{
			get
			{
				return this._InvMerchandiser;
			}
			set
			{
				if ((this._InvMerchandiser != value))
				{
					this.OnInvMerchandiserChanging(value);
					this.SendPropertyChanging();
					this._InvMerchandiser = value;
					this.SendPropertyChanged("InvMerchandiser");
					this.OnInvMerchandiserChanged();
				}
			}
		}
		
		/// <summary>
		/// Last mapped property. A new column needs a field, a Changing/Changed partial pair, a
		/// Storage value naming the field exactly and a setter of this shape; a Storage value
		/// matching no field makes LINQ to SQL fail when it builds the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowAIUpload", DbType="Bit NOT NULL")]
		public bool AllowAIUpload
		{
			get
			{
				return this._AllowAIUpload;
			}
			set
			{
				if ((this._AllowAIUpload != value))
				{
					this.OnAllowAIUploadChanging(value);
					this.SendPropertyChanging();
					this._AllowAIUpload = value;
					this.SendPropertyChanged("AllowAIUpload");
					this.OnAllowAIUploadChanged();
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL's change tracker subscribes to this when it starts tracking the entity, and
		/// records original values on the first raise instead of copying every loaded entity up
		/// front.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each real change with the property's name; data-binding consumers listen to
		/// it to refresh the matching display.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can change notification for every property at once. With no
		/// subscribers it does nothing, which is the case for a User that no DataContext tracks.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null check is needed because raising an event with no handlers attached would
			// throw a NullReferenceException.
			if ((this.PropertyChanging != null))
			{
				// Passes the shared emptyChangingEventArgs rather than a new instance, so no
				// allocation happens per property change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this allocates new arguments on each call so that listeners
		/// receive the specific property name passed by the setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Runs after the backing field is updated, so handlers reading the property here
				// already see the new value.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
