/*
 * Maps one row of the dbo.PFFinance table to an object for LINQ to SQL, holding customer, quote,
 * loan, document-upload, settlement, release, cancellation and affordability values. Every column
 * property stores into a private backing field, and its setter acts only when the new value
 * differs: it raises PropertyChanging with a shared empty-name argument, writes the field, then
 * raises PropertyChanged with the property name. Three child collections are EntitySet instances
 * built in the constructor with attach and detach callbacks that set or clear each child's
 * PFFinance reference. Items and payments are matched through LoanApplicationID, while quote
 * report infos are matched through ID.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace EldaRia
{
	/// <summary>
	/// The TableAttribute binds the class to dbo.PFFinance. The two notification interfaces let a
	/// DataContext learn that an entity is about to change and which property changed.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PFFinance")]
	public class PFFinance : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every SendPropertyChanging call, so no argument object is
		/// allocated per change. Its property name is empty, so a PropertyChanging handler cannot
		/// tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the identity key. A new instance holds 0 here until an insert is submitted and the
		/// generated value is read back.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// Like the other string fields, this starts null on a new instance even though its column
		/// is NOT NULL, so callers must assign it before the row is inserted.
		/// </summary>
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private string _InvoiceNumber;
		
		/// <summary>
		/// Nullable because the column allows NULL. A null here means no application date is
		/// stored.
		/// </summary>
		private System.Nullable<System.DateTime> _ApplicationDate;
		
		private System.Nullable<System.Guid> _QuoteGUID;
		
		private bool _QuoteAccepted;
		
		private string _QuoteStatus;
		
		private bool _QuoteApproved;
		
		private string _QuoteRejectReason;
		
		/// <summary>
		/// Not the primary key, but the key that the item and payment associations match on.
		/// </summary>
		private int _LoanApplicationID;
		
		private double _LoanAmount;
		
		private bool _DepositoPaid;
		
		private double _DepositoAmount;
		
		private string _DepositoReceiptNumber;
		
		private int _LoanTerms;
		
		private System.Nullable<System.DateTime> _LoanFirstDate;
		
		private double _Installment;
		
		private double _PFAmount;
		
		private bool _PFAmountPaid;
		
		private System.Nullable<System.DateTime> _PFDatePaid;
		
		private bool _IDDocUploaded;
		
		private System.Nullable<System.Guid> _IDDocFileGUID;
		
		private bool _ProofOfAddressUploaded;
		
		private System.Nullable<System.Guid> _ProofOfAddressFileGUID;
		
		private bool _SignedQuoteUploaded;
		
		private System.Nullable<System.Guid> _QuoteFileGUID;
		
		private bool _SignedContractUploaded;
		
		private System.Nullable<System.Guid> _ContractFileGUID;
		
		private bool _SettlementRequested;
		
		private double _SettlementAmount;
		
		private System.Nullable<System.DateTime> _SettlementDate;
		
		private bool _SettlementPaidByCust;
		
		private bool _SettlementPaidToFin;
		
		private bool _LoanPaidInFullConfirmed;
		
		private bool _AllowItemRelease;
		
		private bool _ItemsReleased;
		
		/// <summary>
		/// Unlike the other date fields, this one is not nullable. A new instance holds
		/// DateTime.MinValue, which is outside the range of the SQL DateTime column (it starts in
		/// 1753), so a real date must be set before insert.
		/// </summary>
		private System.DateTime _ReleasedDate;
		
		private bool _ContractCancelled;
		
		private System.Nullable<System.DateTime> _ContractCancelDate;
		
		private string _ContractCancelReason;
		
		private bool _ContractCancelPenalty;
		
		private double _ContractCancelPenaltyAmount;
		
		private bool _InvoiceUploaded;
		
		private string _LoanAppStatus;
		
		private double _MonthlyGrossIncome;
		
		private double _Expenses;
		
		private double _CreditRepayments;
		
		private double _MaintenanceDependents;
		
		private double _DiscretionaryIncome;
		
		private bool _PayslipReceived;
		
		private bool _BankStatementReceived;
		
		/// <summary>
		/// Child collections. Each stays the same object for the life of the entity; the
		/// association setters replace only its contents.
		/// </summary>
		private EntitySet<PFFinanceItem> _PFFinanceItems;
		
		private EntitySet<PFPayment> _PFPayments;
		
		private EntitySet<PFQuoteReportInfo> _PFQuoteReportInfos;
		
		/// <summary>
		/// Only the three EntitySet fields are initialised here. Scalar fields keep their type
		/// defaults: 0, false, null and DateTime.MinValue.
		/// </summary>
		public PFFinance()
		{
			// Passing attach_PFFinanceItems and detach_PFFinanceItems makes adding an item link it
			// back to this parent, and removing it unlinks it, without callers touching the
			// child's reference.
			this._PFFinanceItems = new EntitySet<PFFinanceItem>(new Action<PFFinanceItem>(this.attach_PFFinanceItems), new Action<PFFinanceItem>(this.detach_PFFinanceItems));
			this._PFPayments = new EntitySet<PFPayment>(new Action<PFPayment>(this.attach_PFPayments), new Action<PFPayment>(this.detach_PFPayments));
			this._PFQuoteReportInfos = new EntitySet<PFQuoteReportInfo>(new Action<PFQuoteReportInfo>(this.attach_PFQuoteReportInfos), new Action<PFQuoteReportInfo>(this.detach_PFQuoteReportInfos));
		}
		
		/// <summary>
		/// With IsDbGenerated and AutoSync.OnInsert, the database assigns the identity and LINQ to
		/// SQL writes it back after insert. Because Storage names _ID, loading and that write-back
		/// set the field directly and skip this setter and its events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Values are compared before notifying, so assigning the current value raises no
				// events and records no change. For example, if ID is 5, setting it to 5 does
				// nothing.
				if ((this._ID != value))
				{
					// PropertyChanging must fire before the field is overwritten, because a
					// tracker listening to it needs the original value. Moving it after the
					// assignment would hand the tracker the new value instead.
					this.SendPropertyChanging();
					this._ID = value;
					// The property name given here must match the property exactly, or handlers
					// bound by name will not react.
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) with CanBeNull=false. Neither the 50-character limit nor non-null is
		/// checked in this setter, so either reaches the database as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				// For strings, != compares text rather than references. Assigning an equal string
				// held in a different instance therefore raises no events.
				if ((this._CustomerNumber != value))
				{
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX), so no length limit applies at the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string CustomerName
		{
			get
			{
				return this._CustomerName;
			}
			set
			{
				if ((this._CustomerName != value))
				{
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison: null against null counts as equal and raises nothing, while null
		/// against any date counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicationDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ApplicationDate
		{
			get
			{
				return this._ApplicationDate;
			}
			set
			{
				if ((this._ApplicationDate != value))
				{
					this.SendPropertyChanging();
					this._ApplicationDate = value;
					this.SendPropertyChanged("ApplicationDate");
				}
			}
		}
		
		/// <summary>
		/// Nullable GUID column. Null means no value is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteGUID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> QuoteGUID
		{
			get
			{
				return this._QuoteGUID;
			}
			set
			{
				if ((this._QuoteGUID != value))
				{
					this.SendPropertyChanging();
					this._QuoteGUID = value;
					this.SendPropertyChanged("QuoteGUID");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool, which starts false on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteAccepted", DbType="Bit NOT NULL")]
		public bool QuoteAccepted
		{
			get
			{
				return this._QuoteAccepted;
			}
			set
			{
				if ((this._QuoteAccepted != value))
				{
					this.SendPropertyChanging();
					this._QuoteAccepted = value;
					this.SendPropertyChanged("QuoteAccepted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteStatus", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string QuoteStatus
		{
			get
			{
				return this._QuoteStatus;
			}
			set
			{
				if ((this._QuoteStatus != value))
				{
					this.SendPropertyChanging();
					this._QuoteStatus = value;
					this.SendPropertyChanged("QuoteStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteApproved", DbType="Bit NOT NULL")]
		public bool QuoteApproved
		{
			get
			{
				return this._QuoteApproved;
			}
			set
			{
				if ((this._QuoteApproved != value))
				{
					this.SendPropertyChanging();
					this._QuoteApproved = value;
					this.SendPropertyChanged("QuoteApproved");
				}
			}
		}
		
		/// <summary>
		/// Declared NOT NULL, so a quote with no rejection reason still needs a string value, such
		/// as an empty one, rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteRejectReason", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string QuoteRejectReason
		{
			get
			{
				return this._QuoteRejectReason;
			}
			set
			{
				if ((this._QuoteRejectReason != value))
				{
					this.SendPropertyChanging();
					this._QuoteRejectReason = value;
					this.SendPropertyChanged("QuoteRejectReason");
				}
			}
		}
		
		/// <summary>
		/// Changing this value changes which PFFinanceItem and PFPayment rows these associations
		/// match, because both use it as ThisKey.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoanApplicationID", DbType="Int NOT NULL")]
		public int LoanApplicationID
		{
			get
			{
				return this._LoanApplicationID;
			}
			set
			{
				if ((this._LoanApplicationID != value))
				{
					this.SendPropertyChanging();
					this._LoanApplicationID = value;
					this.SendPropertyChanged("LoanApplicationID");
				}
			}
		}
		
		/// <summary>
		/// Float columns map to double. With !=, NaN never equals NaN, so assigning NaN over NaN
		/// raises both events on every assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoanAmount", DbType="Float NOT NULL")]
		public double LoanAmount
		{
			get
			{
				return this._LoanAmount;
			}
			set
			{
				// The comparison is exact. A value that differs only by rounding, such as 0.1 +
				// 0.2 against 0.3, counts as a change and raises events.
				if ((this._LoanAmount != value))
				{
					this.SendPropertyChanging();
					this._LoanAmount = value;
					this.SendPropertyChanged("LoanAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DepositoPaid", DbType="Bit NOT NULL")]
		public bool DepositoPaid
		{
			get
			{
				return this._DepositoPaid;
			}
			set
			{
				if ((this._DepositoPaid != value))
				{
					this.SendPropertyChanging();
					this._DepositoPaid = value;
					this.SendPropertyChanged("DepositoPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DepositoAmount", DbType="Float NOT NULL")]
		public double DepositoAmount
		{
			get
			{
				return this._DepositoAmount;
			}
			set
			{
				if ((this._DepositoAmount != value))
				{
					this.SendPropertyChanging();
					this._DepositoAmount = value;
					this.SendPropertyChanged("DepositoAmount");
				}
			}
		}
		
		/// <summary>
		/// Same NVarChar(50) NOT NULL rules as CustomerNumber: the length and non-null rules are
		/// left to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DepositoReceiptNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DepositoReceiptNumber
		{
			get
			{
				return this._DepositoReceiptNumber;
			}
			set
			{
				if ((this._DepositoReceiptNumber != value))
				{
					this.SendPropertyChanging();
					this._DepositoReceiptNumber = value;
					this.SendPropertyChanged("DepositoReceiptNumber");
				}
			}
		}
		
		/// <summary>
		/// Stored as given. This class does not relate it to Installment, LoanAmount or
		/// LoanFirstDate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoanTerms", DbType="Int NOT NULL")]
		public int LoanTerms
		{
			get
			{
				return this._LoanTerms;
			}
			set
			{
				if ((this._LoanTerms != value))
				{
					this.SendPropertyChanging();
					this._LoanTerms = value;
					this.SendPropertyChanged("LoanTerms");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoanFirstDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LoanFirstDate
		{
			get
			{
				return this._LoanFirstDate;
			}
			set
			{
				if ((this._LoanFirstDate != value))
				{
					this.SendPropertyChanging();
					this._LoanFirstDate = value;
					this.SendPropertyChanged("LoanFirstDate");
				}
			}
		}
		
		/// <summary>
		/// A stored column, not computed here. Any link between it, LoanAmount and LoanTerms is
		/// kept by the code that sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment", DbType="Float NOT NULL")]
		public double Installment
		{
			get
			{
				return this._Installment;
			}
			set
			{
				if ((this._Installment != value))
				{
					this.SendPropertyChanging();
					this._Installment = value;
					this.SendPropertyChanged("Installment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PFAmount", DbType="Float NOT NULL")]
		public double PFAmount
		{
			get
			{
				return this._PFAmount;
			}
			set
			{
				if ((this._PFAmount != value))
				{
					this.SendPropertyChanging();
					this._PFAmount = value;
					this.SendPropertyChanged("PFAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PFAmountPaid", DbType="Bit NOT NULL")]
		public bool PFAmountPaid
		{
			get
			{
				return this._PFAmountPaid;
			}
			set
			{
				if ((this._PFAmountPaid != value))
				{
					this.SendPropertyChanging();
					this._PFAmountPaid = value;
					this.SendPropertyChanged("PFAmountPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PFDatePaid", DbType="DateTime")]
		public System.Nullable<System.DateTime> PFDatePaid
		{
			get
			{
				return this._PFDatePaid;
			}
			set
			{
				if ((this._PFDatePaid != value))
				{
					this.SendPropertyChanging();
					this._PFDatePaid = value;
					this.SendPropertyChanged("PFDatePaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDocUploaded", DbType="Bit NOT NULL")]
		public bool IDDocUploaded
		{
			get
			{
				return this._IDDocUploaded;
			}
			set
			{
				if ((this._IDDocUploaded != value))
				{
					this.SendPropertyChanging();
					this._IDDocUploaded = value;
					this.SendPropertyChanged("IDDocUploaded");
				}
			}
		}
		
		/// <summary>
		/// This and the other file GUIDs are separate from their matching Uploaded flags. Nothing
		/// here keeps a flag and its GUID consistent, so one can be set without the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDocFileGUID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> IDDocFileGUID
		{
			get
			{
				return this._IDDocFileGUID;
			}
			set
			{
				if ((this._IDDocFileGUID != value))
				{
					this.SendPropertyChanging();
					this._IDDocFileGUID = value;
					this.SendPropertyChanged("IDDocFileGUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProofOfAddressUploaded", DbType="Bit NOT NULL")]
		public bool ProofOfAddressUploaded
		{
			get
			{
				return this._ProofOfAddressUploaded;
			}
			set
			{
				if ((this._ProofOfAddressUploaded != value))
				{
					this.SendPropertyChanging();
					this._ProofOfAddressUploaded = value;
					this.SendPropertyChanged("ProofOfAddressUploaded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProofOfAddressFileGUID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ProofOfAddressFileGUID
		{
			get
			{
				return this._ProofOfAddressFileGUID;
			}
			set
			{
				if ((this._ProofOfAddressFileGUID != value))
				{
					this.SendPropertyChanging();
					this._ProofOfAddressFileGUID = value;
					this.SendPropertyChanged("ProofOfAddressFileGUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignedQuoteUploaded", DbType="Bit NOT NULL")]
		public bool SignedQuoteUploaded
		{
			get
			{
				return this._SignedQuoteUploaded;
			}
			set
			{
				if ((this._SignedQuoteUploaded != value))
				{
					this.SendPropertyChanging();
					this._SignedQuoteUploaded = value;
					this.SendPropertyChanged("SignedQuoteUploaded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteFileGUID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> QuoteFileGUID
		{
			get
			{
				return this._QuoteFileGUID;
			}
			set
			{
				if ((this._QuoteFileGUID != value))
				{
					this.SendPropertyChanging();
					this._QuoteFileGUID = value;
					this.SendPropertyChanged("QuoteFileGUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignedContractUploaded", DbType="Bit NOT NULL")]
		public bool SignedContractUploaded
		{
			get
			{
				return this._SignedContractUploaded;
			}
			set
			{
				if ((this._SignedContractUploaded != value))
				{
					this.SendPropertyChanging();
					this._SignedContractUploaded = value;
					this.SendPropertyChanged("SignedContractUploaded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContractFileGUID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ContractFileGUID
		{
			get
			{
				return this._ContractFileGUID;
			}
			set
			{
				if ((this._ContractFileGUID != value))
				{
					this.SendPropertyChanging();
					this._ContractFileGUID = value;
					this.SendPropertyChanged("ContractFileGUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettlementRequested", DbType="Bit NOT NULL")]
		public bool SettlementRequested
		{
			get
			{
				return this._SettlementRequested;
			}
			set
			{
				if ((this._SettlementRequested != value))
				{
					this.SendPropertyChanging();
					this._SettlementRequested = value;
					this.SendPropertyChanged("SettlementRequested");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettlementAmount", DbType="Float NOT NULL")]
		public double SettlementAmount
		{
			get
			{
				return this._SettlementAmount;
			}
			set
			{
				if ((this._SettlementAmount != value))
				{
					this.SendPropertyChanging();
					this._SettlementAmount = value;
					this.SendPropertyChanged("SettlementAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettlementDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> SettlementDate
		{
			get
			{
				return this._SettlementDate;
			}
			set
			{
				if ((this._SettlementDate != value))
				{
					this.SendPropertyChanging();
					this._SettlementDate = value;
					this.SendPropertyChanged("SettlementDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettlementPaidByCust", DbType="Bit NOT NULL")]
		public bool SettlementPaidByCust
		{
			get
			{
				return this._SettlementPaidByCust;
			}
			set
			{
				if ((this._SettlementPaidByCust != value))
				{
					this.SendPropertyChanging();
					this._SettlementPaidByCust = value;
					this.SendPropertyChanged("SettlementPaidByCust");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettlementPaidToFin", DbType="Bit NOT NULL")]
		public bool SettlementPaidToFin
		{
			get
			{
				return this._SettlementPaidToFin;
			}
			set
			{
				if ((this._SettlementPaidToFin != value))
				{
					this.SendPropertyChanging();
					this._SettlementPaidToFin = value;
					this.SendPropertyChanged("SettlementPaidToFin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoanPaidInFullConfirmed", DbType="Bit NOT NULL")]
		public bool LoanPaidInFullConfirmed
		{
			get
			{
				return this._LoanPaidInFullConfirmed;
			}
			set
			{
				if ((this._LoanPaidInFullConfirmed != value))
				{
					this.SendPropertyChanging();
					this._LoanPaidInFullConfirmed = value;
					this.SendPropertyChanged("LoanPaidInFullConfirmed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowItemRelease", DbType="Bit NOT NULL")]
		public bool AllowItemRelease
		{
			get
			{
				return this._AllowItemRelease;
			}
			set
			{
				if ((this._AllowItemRelease != value))
				{
					this.SendPropertyChanging();
					this._AllowItemRelease = value;
					this.SendPropertyChanged("AllowItemRelease");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemsReleased", DbType="Bit NOT NULL")]
		public bool ItemsReleased
		{
			get
			{
				return this._ItemsReleased;
			}
			set
			{
				if ((this._ItemsReleased != value))
				{
					this.SendPropertyChanging();
					this._ItemsReleased = value;
					this.SendPropertyChanged("ItemsReleased");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable, so "not released" cannot be stored as NULL. ItemsReleased is the separate
		/// flag for that state.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReleasedDate", DbType="DateTime NOT NULL")]
		public System.DateTime ReleasedDate
		{
			get
			{
				return this._ReleasedDate;
			}
			set
			{
				if ((this._ReleasedDate != value))
				{
					this.SendPropertyChanging();
					this._ReleasedDate = value;
					this.SendPropertyChanged("ReleasedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContractCancelled", DbType="Bit NOT NULL")]
		public bool ContractCancelled
		{
			get
			{
				return this._ContractCancelled;
			}
			set
			{
				if ((this._ContractCancelled != value))
				{
					this.SendPropertyChanging();
					this._ContractCancelled = value;
					this.SendPropertyChanged("ContractCancelled");
				}
			}
		}
		
		/// <summary>
		/// Nullable, unlike ReleasedDate, so a contract that has not been cancelled can leave this
		/// as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContractCancelDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ContractCancelDate
		{
			get
			{
				return this._ContractCancelDate;
			}
			set
			{
				if ((this._ContractCancelDate != value))
				{
					this.SendPropertyChanging();
					this._ContractCancelDate = value;
					this.SendPropertyChanged("ContractCancelDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContractCancelReason", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ContractCancelReason
		{
			get
			{
				return this._ContractCancelReason;
			}
			set
			{
				if ((this._ContractCancelReason != value))
				{
					this.SendPropertyChanging();
					this._ContractCancelReason = value;
					this.SendPropertyChanged("ContractCancelReason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContractCancelPenalty", DbType="Bit NOT NULL")]
		public bool ContractCancelPenalty
		{
			get
			{
				return this._ContractCancelPenalty;
			}
			set
			{
				if ((this._ContractCancelPenalty != value))
				{
					this.SendPropertyChanging();
					this._ContractCancelPenalty = value;
					this.SendPropertyChanged("ContractCancelPenalty");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of ContractCancelPenalty. The setter does not clear the amount when
		/// that flag is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContractCancelPenaltyAmount", DbType="Float NOT NULL")]
		public double ContractCancelPenaltyAmount
		{
			get
			{
				return this._ContractCancelPenaltyAmount;
			}
			set
			{
				if ((this._ContractCancelPenaltyAmount != value))
				{
					this.SendPropertyChanging();
					this._ContractCancelPenaltyAmount = value;
					this.SendPropertyChanged("ContractCancelPenaltyAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceUploaded", DbType="Bit NOT NULL")]
		public bool InvoiceUploaded
		{
			get
			{
				return this._InvoiceUploaded;
			}
			set
			{
				if ((this._InvoiceUploaded != value))
				{
					this.SendPropertyChanging();
					this._InvoiceUploaded = value;
					this.SendPropertyChanged("InvoiceUploaded");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50), the same unchecked length limit as CustomerNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoanAppStatus", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string LoanAppStatus
		{
			get
			{
				return this._LoanAppStatus;
			}
			set
			{
				if ((this._LoanAppStatus != value))
				{
					this.SendPropertyChanging();
					this._LoanAppStatus = value;
					this.SendPropertyChanged("LoanAppStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MonthlyGrossIncome", DbType="Float NOT NULL")]
		public double MonthlyGrossIncome
		{
			get
			{
				return this._MonthlyGrossIncome;
			}
			set
			{
				if ((this._MonthlyGrossIncome != value))
				{
					this.SendPropertyChanging();
					this._MonthlyGrossIncome = value;
					this.SendPropertyChanged("MonthlyGrossIncome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Expenses", DbType="Float NOT NULL")]
		public double Expenses
		{
			get
			{
				return this._Expenses;
			}
			set
			{
				if ((this._Expenses != value))
				{
					this.SendPropertyChanging();
					this._Expenses = value;
					this.SendPropertyChanged("Expenses");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditRepayments", DbType="Float NOT NULL")]
		public double CreditRepayments
		{
			get
			{
				return this._CreditRepayments;
			}
			set
			{
				if ((this._CreditRepayments != value))
				{
					this.SendPropertyChanging();
					this._CreditRepayments = value;
					this.SendPropertyChanged("CreditRepayments");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaintenanceDependents", DbType="Float NOT NULL")]
		public double MaintenanceDependents
		{
			get
			{
				return this._MaintenanceDependents;
			}
			set
			{
				if ((this._MaintenanceDependents != value))
				{
					this.SendPropertyChanging();
					this._MaintenanceDependents = value;
					this.SendPropertyChanged("MaintenanceDependents");
				}
			}
		}
		
		/// <summary>
		/// Persisted as given. The class does not derive it from MonthlyGrossIncome, Expenses,
		/// CreditRepayments or MaintenanceDependents, so callers must recompute it when those
		/// change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscretionaryIncome", DbType="Float NOT NULL")]
		public double DiscretionaryIncome
		{
			get
			{
				return this._DiscretionaryIncome;
			}
			set
			{
				if ((this._DiscretionaryIncome != value))
				{
					this.SendPropertyChanging();
					this._DiscretionaryIncome = value;
					this.SendPropertyChanged("DiscretionaryIncome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayslipReceived", DbType="Bit NOT NULL")]
		public bool PayslipReceived
		{
			get
			{
				return this._PayslipReceived;
			}
			set
			{
				if ((this._PayslipReceived != value))
				{
					this.SendPropertyChanging();
					this._PayslipReceived = value;
					this.SendPropertyChanged("PayslipReceived");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankStatementReceived", DbType="Bit NOT NULL")]
		public bool BankStatementReceived
		{
			get
			{
				return this._BankStatementReceived;
			}
			set
			{
				if ((this._BankStatementReceived != value))
				{
					this.SendPropertyChanging();
					this._BankStatementReceived = value;
					this.SendPropertyChanged("BankStatementReceived");
				}
			}
		}
		
		/// <summary>
		/// Matches PFFinanceItem rows whose LoanApplicationID equals this entity's
		/// LoanApplicationID, rather than its ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PFFinance_PFFinanceItem", Storage="_PFFinanceItems", ThisKey="LoanApplicationID", OtherKey="LoanApplicationID")]
		public EntitySet<PFFinanceItem> PFFinanceItems
		{
			get
			{
				return this._PFFinanceItems;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of the field, so the
				// attach and detach callbacks from the constructor still run for each added or
				// removed item.
				this._PFFinanceItems.Assign(value);
			}
		}
		
		/// <summary>
		/// Key names differ between the two sides: this side's LoanApplicationID is matched to
		/// PFPayment's LoanAppID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PFFinance_PFPayment", Storage="_PFPayments", ThisKey="LoanApplicationID", OtherKey="LoanAppID")]
		public EntitySet<PFPayment> PFPayments
		{
			get
			{
				return this._PFPayments;
			}
			set
			{
				// As with items, Assign keeps the same EntitySet, so its attach and detach
				// callbacks stay in effect.
				this._PFPayments.Assign(value);
			}
		}
		
		/// <summary>
		/// The only association keyed on the primary key: PFQuoteReportInfo.QuoteID is matched to
		/// this entity's ID. A new entity has ID 0 until inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PFFinance_PFQuoteReportInfo", Storage="_PFQuoteReportInfos", ThisKey="ID", OtherKey="QuoteID")]
		public EntitySet<PFQuoteReportInfo> PFQuoteReportInfos
		{
			get
			{
				return this._PFQuoteReportInfos;
			}
			set
			{
				// Assign repopulates the existing set, so each added report info gets this entity
				// as its parent through attach_PFQuoteReportInfos.
				this._PFQuoteReportInfos.Assign(value);
			}
		}
		
		/// <summary>
		/// Raised before a column value or a child collection changes, with an empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a column value changes, with that property's name. Attach and detach raise
		/// only PropertyChanging, not this event.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can add behaviour. With no subscribers the null check makes
		/// this do nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-name arguments rather than the changing property's name.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new arguments on each call, carrying the name passed by the setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// With no subscribers the null check above skips this, so setters work without any
				// handler attached.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an item is added to PFFinanceItems. PropertyChanging on the parent is raised
		/// first so a tracker sees the parent as modified before the child's PFFinance reference is
		/// pointed at this entity.
		/// </summary>
		private void attach_PFFinanceItems(PFFinanceItem entity)
		{
			this.SendPropertyChanging();
			entity.PFFinance = this;
		}
		
		/// <summary>
		/// Runs when an item is removed. It clears the child's PFFinance reference, after raising
		/// PropertyChanging on the parent.
		/// </summary>
		private void detach_PFFinanceItems(PFFinanceItem entity)
		{
			this.SendPropertyChanging();
			entity.PFFinance = null;
		}
		
		/// <summary>
		/// Same pattern as attach_PFFinanceItems, for payments added to PFPayments.
		/// </summary>
		private void attach_PFPayments(PFPayment entity)
		{
			this.SendPropertyChanging();
			entity.PFFinance = this;
		}
		
		/// <summary>
		/// Clears the removed payment's PFFinance reference, after notifying that this parent is
		/// changing.
		/// </summary>
		private void detach_PFPayments(PFPayment entity)
		{
			this.SendPropertyChanging();
			entity.PFFinance = null;
		}
		
		/// <summary>
		/// Links a report info added to PFQuoteReportInfos back to this entity, after raising
		/// PropertyChanging.
		/// </summary>
		private void attach_PFQuoteReportInfos(PFQuoteReportInfo entity)
		{
			this.SendPropertyChanging();
			entity.PFFinance = this;
		}
		
		/// <summary>
		/// Clears the removed report info's PFFinance reference, after raising PropertyChanging on
		/// this entity.
		/// </summary>
		private void detach_PFQuoteReportInfos(PFQuoteReportInfo entity)
		{
			this.SendPropertyChanging();
			entity.PFFinance = null;
		}
	}
}
