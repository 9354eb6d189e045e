/*
 * Maps one row of the dbo.PFFinance table onto an object so LINQ to SQL can load it, track edits
 * to it and write them back. Each column property keeps its value in a private field that the
 * mapping names as its Storage, so rows loaded from the database fill those fields directly
 * without passing through the setters. When a setter is given a different value, it raises
 * PropertyChanging first, then stores the value, then raises PropertyChanged with the property's
 * name. The three EntitySet properties hold related child rows, and their attach and detach
 * callbacks keep each child's PFFinance reference in step with the set that holds it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace EldaRia
{
    /// <summary>
    /// Implementing both notification interfaces lets a DataContext record a record's original
    /// values at the moment the changing event fires, rather than copying every loaded instance up
    /// front.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PFFinance")]
    public class PFFinance : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused for every changing
        /// notification, so a listener cannot tell from these arguments which property is about to
        /// change; only PropertyChanged carries the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Each column's backing field is named in its ColumnAttribute Storage, so values read from
        /// the database go straight into the field and no notifications fire while a row is being
        /// loaded.
        /// </summary>
        private int _ID;
        private string _CustomerNumber;
        private string _CustomerName;
        private string _InvoiceNumber;
        private System.Nullable<System.DateTime> _ApplicationDate;
        private System.Nullable<System.Guid> _QuoteGUID;
        private bool _QuoteAccepted;
        private string _QuoteStatus;
        private bool _QuoteApproved;
        private string _QuoteRejectReason;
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
        /// The only date field that is not nullable; until it is assigned it holds
        /// DateTime.MinValue, which the SQL datetime type cannot store.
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
        /// These three sets are created once in the constructor and never replaced; the property
        /// setters below only change what the sets contain.
        /// </summary>
        private EntitySet<PFFinanceItem> _PFFinanceItems;
        private EntitySet<PFPayment> _PFPayments;
        private EntitySet<PFQuoteReportInfo> _PFQuoteReportInfos;
        /// <summary>
        /// The constructor wires up the child collections and nothing more, so every column field
        /// keeps its language default: strings null, bools false, numbers 0, nullable values null
        /// and ReleasedDate at DateTime.MinValue.
        /// </summary>
        public PFFinance()
        {
            // The two delegates run whenever an item is added to or removed from the set, which
            // keeps the child's back-reference matching the set it is in.
            this._PFFinanceItems = new EntitySet<PFFinanceItem>(new Action<PFFinanceItem>(this.attach_PFFinanceItems), new Action<PFFinanceItem>(this.detach_PFFinanceItems));
            // Payments are wired the same way as the finance items, through their own attach and
            // detach callbacks.
            this._PFPayments = new EntitySet<PFPayment>(new Action<PFPayment>(this.attach_PFPayments), new Action<PFPayment>(this.detach_PFPayments));
            // Quote report entries get the same callbacks, although this set is joined on ID
            // rather than on LoanApplicationID.
            this._PFQuoteReportInfos = new EntitySet<PFQuoteReportInfo>(new Action<PFQuoteReportInfo>(this.attach_PFQuoteReportInfos), new Action<PFQuoteReportInfo>(this.detach_PFQuoteReportInfos));
        }
        
        /// <summary>
        /// The database assigns this identity value; it is not sent on insert and is read back into
        /// _ID once the insert succeeds, so a new record reports 0 until then.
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
                // Only a real change goes further, so assigning the current value again raises no
                // events and does not mark the record as modified.
                if ((this._ID != value))
                {
                    // The changing event has to fire before the field is overwritten, because that
                    // is the last point at which a tracker can still read the old value.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // The name passed here must match the property name exactly, or listeners that
                    // filter on the name will miss the change.
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(50) NOT NULL, and the constructor leaves the field null, so a value of at most
        /// 50 characters must be set before the row is inserted or the database rejects it.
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
                // String != compares contents, ordinally and case-sensitively: setting "ab" when
                // "ab" is already stored does nothing, while setting "AB" raises both events.
                if ((this._CustomerNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerNumber = value;
                    this.SendPropertyChanged("CustomerNumber");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) has no length limit, but the column is still NOT NULL, so the name must be
        /// assigned before insert.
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
        
        /// <summary>
        /// Another 50-character NOT NULL column that starts null on a new record and has to be
        /// filled before saving.
        /// </summary>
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
        /// Nullable column; lifted != treats null and null as equal, so clearing an already empty
        /// date raises no events, while moving between null and any date always does.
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
        /// The setter accepts any Guid or null; nothing in this class generates or checks the
        /// value.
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
        /// Bit NOT NULL; a new record starts at false, and that value is saved unless it is
        /// changed.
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
        
        /// <summary>
        /// Free text of any length, but NOT NULL, so it needs a value on every new record.
        /// </summary>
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
        
        /// <summary>
        /// Kept separately from QuoteAccepted and QuoteStatus; no code here derives one of these
        /// from another or checks that they agree.
        /// </summary>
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
        /// NOT NULL, so even a record with no rejection must carry a non-null string here before it
        /// can be inserted.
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
        /// The finance items and the payments are matched to this record through this value, not
        /// through ID, so changing it changes which child rows match this record when the
        /// associations are next loaded.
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
        /// Float maps to double; binary rounding means a recomputed amount can differ in its last
        /// bits, for example 0.1 + 0.2 gives 0.30000000000000004, which is != 0.3 and so counts as
        /// a change.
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
                // Doubles are compared with !=; NaN is never equal to itself, so assigning NaN
                // raises both events every time, even when NaN is already stored.
                if ((this._LoanAmount != value))
                {
                    this.SendPropertyChanging();
                    this._LoanAmount = value;
                    this.SendPropertyChanged("LoanAmount");
                }
            }
        }
        
        /// <summary>
        /// Kept apart from DepositoAmount and DepositoReceiptNumber; nothing here requires an
        /// amount or receipt when this is true.
        /// </summary>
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
        
        /// <summary>
        /// Float NOT NULL starting at 0, with no sign or range check in the setter.
        /// </summary>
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
        /// Limited to 50 characters and NOT NULL, so it must be filled, even before any deposit is
        /// recorded, for a new row to insert.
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
        /// Plain int with no bounds; 0 or a negative count is accepted, and nothing here uses it to
        /// work out Installment.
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
        
        /// <summary>
        /// Nullable, so a record can be saved before a first date is set.
        /// </summary>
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
        /// Stored as given; the class never computes it from LoanAmount, LoanTerms or
        /// LoanFirstDate, so callers must keep these consistent themselves.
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
        
        /// <summary>
        /// Float column; paired with PFAmountPaid and PFDatePaid below only by convention, since no
        /// code here links them.
        /// </summary>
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
        
        /// <summary>
        /// Setting this flag does not fill PFDatePaid; each column changes on its own.
        /// </summary>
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
        
        /// <summary>
        /// Nullable, so it can stay empty while PFAmountPaid is true or be set while it is false;
        /// nothing here stops either.
        /// </summary>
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
        
        /// <summary>
        /// Each uploaded-document flag has its own file Guid column; the flag and the Guid are set
        /// separately and are not checked against each other.
        /// </summary>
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
        /// A null value here is allowed by the column and raises no event when the field is already
        /// null.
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
        
        /// <summary>
        /// Same flag-plus-Guid pattern as the ID document: this flag can be true while
        /// ProofOfAddressFileGUID is null.
        /// </summary>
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
        
        /// <summary>
        /// Nullable UniqueIdentifier holding the file reference that goes with
        /// ProofOfAddressUploaded.
        /// </summary>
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
        
        /// <summary>
        /// Flag for the signed quote; its file reference is QuoteFileGUID, which is a separate
        /// column from QuoteGUID.
        /// </summary>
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
        
        /// <summary>
        /// Distinct from QuoteGUID above; the two Guids are stored and compared independently.
        /// </summary>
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
        
        /// <summary>
        /// Flag for the signed contract, paired by convention with ContractFileGUID.
        /// </summary>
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
        
        /// <summary>
        /// Nullable, so the contract file reference can be cleared without touching
        /// SignedContractUploaded.
        /// </summary>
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
        
        /// <summary>
        /// Settlement is spread over several columns (request flag, amount, date, two payment
        /// flags), and each setter raises its own pair of events, so a caller updating them all
        /// produces one pair per changed column.
        /// </summary>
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
        
        /// <summary>
        /// Float NOT NULL starting at 0; the amount is stored as given and not derived from
        /// payments or instalments here.
        /// </summary>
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
        
        /// <summary>
        /// Nullable, unlike ReleasedDate, so a settlement can be requested before any date is
        /// known.
        /// </summary>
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
        
        /// <summary>
        /// Independent of SettlementPaidToFin; both flags can be true, false or mixed, and nothing
        /// here orders them.
        /// </summary>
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
        
        /// <summary>
        /// Recorded separately from the customer-side flag above.
        /// </summary>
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
        
        /// <summary>
        /// A stored flag only; it is not computed from PFPayments or the settlement columns.
        /// </summary>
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
        
        /// <summary>
        /// Kept apart from ItemsReleased; nothing here prevents ItemsReleased from being set while
        /// this is false.
        /// </summary>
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
        
        /// <summary>
        /// Setting this flag does not touch ReleasedDate.
        /// </summary>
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
        /// DateTime NOT NULL; because the field starts at DateTime.MinValue, a real date must be
        /// assigned before the first insert even when nothing has been released yet, or saving
        /// fails.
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
        
        /// <summary>
        /// Cancellation is split over the flag, date, reason, penalty flag and penalty amount, each
        /// changed on its own.
        /// </summary>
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
        /// Nullable, so a cancelled record can be saved without a date; the flag and the date are
        /// not linked here.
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
        
        /// <summary>
        /// NOT NULL text, so a reason string must be present on every row, including rows that were
        /// never cancelled.
        /// </summary>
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
        
        /// <summary>
        /// Stored apart from ContractCancelPenaltyAmount; the amount can be non-zero while this is
        /// false.
        /// </summary>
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
        /// Float NOT NULL starting at 0, with no range check in the setter.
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
        
        /// <summary>
        /// Unlike the other documents, there is no file Guid column for the invoice, only this
        /// flag.
        /// </summary>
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
        /// NVarChar(50) NOT NULL, shorter than QuoteStatus, so a status over 50 characters fails on
        /// save.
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
        
        /// <summary>
        /// The affordability figures are plain doubles with no checks, so negative or NaN values
        /// are accepted.
        /// </summary>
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
        
        /// <summary>
        /// Stored as given; changing it does not update DiscretionaryIncome.
        /// </summary>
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
        
        /// <summary>
        /// Another independent input that nothing here sums into another figure.
        /// </summary>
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
        
        /// <summary>
        /// Plain Float column like the other affordability inputs.
        /// </summary>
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
        /// Stored, not calculated: if MonthlyGrossIncome changes from 20000 to 22000, this keeps
        /// its old value until a caller sets it again.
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
        
        /// <summary>
        /// Receipt flag kept apart from the uploaded-document flags above.
        /// </summary>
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
        
        /// <summary>
        /// Last scalar column; like the other flags it defaults to false on a new record.
        /// </summary>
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
        /// Join on LoanApplicationID at both ends, not on ID, so the items that belong to this
        /// record follow the LoanApplicationID value.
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
                // Assign replaces the set's contents with the given items, which runs the detach
                // callback for each removed item and the attach callback for each added one.
                this._PFFinanceItems.Assign(value);
            }
        }
        
        /// <summary>
        /// Payments use a differently named column, LoanAppID, on their side, matched against this
        /// record's LoanApplicationID.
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
                // Like the items setter, this refills the existing set instead of replacing the
                // field, so the callbacks wired in the constructor stay in force.
                this._PFPayments.Assign(value);
            }
        }
        
        /// <summary>
        /// This relation uses ID, so on a new record it has nothing to match until the insert
        /// writes the generated ID back.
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
                // Same Assign behaviour as the other two sets: removed entries are detached and
                // added ones attached.
                this._PFQuoteReportInfos.Assign(value);
            }
        }
        
        /// <summary>
        /// Raised before a column field is overwritten and whenever a child is attached or
        /// detached; the arguments never carry a property name.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised only after a column value has really changed; the EntitySet properties do not
        /// raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual, so a subclass can take part in every notification; all setters and callbacks go
        /// through this one method.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the event is null, and raising it then would throw, so the call
            // is skipped.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, this builds new arguments on every call so the property name
        /// can be passed along.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The name reaches listeners unchanged, so it must be spelled exactly as the
                // property is.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Runs when an item joins PFFinanceItems; announcing the change first lets a tracker see
        /// the record before the relation changes.
        /// </summary>
        private void attach_PFFinanceItems(PFFinanceItem entity)
        {
            this.SendPropertyChanging();
            // Points the child's PFFinance reference back at this record so both ends of the
            // relation agree.
            entity.PFFinance = this;
        }
        
        /// <summary>
        /// Runs when an item leaves the set, for example through Remove or through Assign with a
        /// list that leaves it out.
        /// </summary>
        private void detach_PFFinanceItems(PFFinanceItem entity)
        {
            this.SendPropertyChanging();
            // Clears the child's back-reference so it no longer points at this record.
            entity.PFFinance = null;
        }
        
        /// <summary>
        /// Same pattern for payments: notify first, then link the payment to this record.
        /// </summary>
        private void attach_PFPayments(PFPayment entity)
        {
            this.SendPropertyChanging();
            entity.PFFinance = this;
        }
        
        /// <summary>
        /// Called on removal from PFPayments; it notifies before unlinking, just like attaching.
        /// </summary>
        private void detach_PFPayments(PFPayment entity)
        {
            this.SendPropertyChanging();
            entity.PFFinance = null;
        }
        
        /// <summary>
        /// Quote report entries are linked the same way, though the relation itself is keyed on ID.
        /// </summary>
        private void attach_PFQuoteReportInfos(PFQuoteReportInfo entity)
        {
            this.SendPropertyChanging();
            entity.PFFinance = this;
        }
        
        /// <summary>
        /// Last of the callbacks: it notifies, then sets the entry's PFFinance reference to null.
        /// </summary>
        private void detach_PFQuoteReportInfos(PFQuoteReportInfo entity)
        {
            this.SendPropertyChanging();
            entity.PFFinance = null;
        }
    }
}
#pragma warning restore 1591
