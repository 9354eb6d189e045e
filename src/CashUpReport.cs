/*
 * Maps rows of dbo.CashUpReport for LINQ to SQL. Most columns are nullable Float figures, and the
 * rest are text columns holding dates, till, drawer and transaction details. No member carries
 * IsPrimaryKey, so LINQ to SQL can read these rows but rejects insert, update and delete through
 * this table. Setters store a value only when it differs from the current one, running the
 * Changing hook before the write and the Changed hook after it. No events are raised. The class
 * computes and checks nothing across columns; it holds what the row returns.
 */
#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CashUpReport")]
	public partial class CashUpReport
	{
		
		/// <summary>
		/// Dates in this class are text of up to 30 characters, not DateTime. Sorting or comparing
		/// them is therefore by characters, so "10/01" orders before "9/01".
		/// </summary>
		private string _PeintDate;
		
		/// <summary>
		/// The field and property keep the exact lower-case name user, so code must refer to it
		/// that way.
		/// </summary>
		private string _user;
		
		/// <summary>
		/// Every Float column maps to Nullable&lt;double&gt;, so a SQL NULL arrives as null rather
		/// than 0. Adding with + propagates null: Cash 20.0 plus a null Cheque gives null, not
		/// 20.0.
		/// </summary>
		private System.Nullable<double> _Chargeablle;
		
		private System.Nullable<double> _ExtendedWarranty;
		
		private System.Nullable<double> _No_Charge;
		
		private System.Nullable<double> _RepeatJob;
		
		private System.Nullable<double> _Warranty;
		
		private System.Nullable<double> _CashSales;
		
		private System.Nullable<double> _Cash;
		
		private System.Nullable<double> _Cheque;
		
		private System.Nullable<double> _Creditcard;
		
		private System.Nullable<double> _Voucher;
		
		private System.Nullable<double> _BankTransfer;
		
		private System.Nullable<double> _Total;
		
		private System.Nullable<double> _Account;
		
		/// <summary>
		/// Tran1 to Tran6 are six independent NVarChar(50) columns, not a collection, so code that
		/// walks them must name each one.
		/// </summary>
		private string _Tran1;
		
		private string _Tran2;
		
		private string _Tran3;
		
		private string _Tran4;
		
		private string _Tran5;
		
		private string _Tran6;
		
		private string _Receiptnumber;
		
		private string _InvoiceNumber;
		
		private string _CustomerName;
		
		private string _JobNumber;
		
		private string _PaymentType;
		
		/// <summary>
		/// Stored as NVarChar(50) text rather than Float, so numeric use requires parsing. A value
		/// that does not parse is not caught here.
		/// </summary>
		private string _Ammount;
		
		private string _AccPayments;
		
		/// <summary>
		/// The P-suffixed payment columns are separate Float values. Nothing in this class ties
		/// them to Cash, Cheque or the other unsuffixed columns.
		/// </summary>
		private System.Nullable<double> _CashP;
		
		private System.Nullable<double> _ChequeP;
		
		private System.Nullable<double> _CreditCardP;
		
		private System.Nullable<double> _VoucherP;
		
		private System.Nullable<double> _BankTransferP;
		
		/// <summary>
		/// The column mapping allows 8 characters for TillNo, but the setter performs no length
		/// check.
		/// </summary>
		private string _TillNo;
		
		private string _CashDrawer;
		
		/// <summary>
		/// _DateFrom and _DateTo bound the report as text. Any parsing into dates happens outside
		/// this class.
		/// </summary>
		private string _DateFrom;
		
		private string _DateTo;
		
		/// <summary>
		/// CashCash through VoucherAcc pair a Cash figure with an Acc figure per payment kind.
		/// TotalCash, TotalAcc and TotalCashable are stored values, not computed from these pairs.
		/// </summary>
		private System.Nullable<double> _CashCash;
		
		private System.Nullable<double> _CashAcc;
		
		private System.Nullable<double> _ChequeCash;
		
		private System.Nullable<double> _ChequeAcc;
		
		private System.Nullable<double> _CCCash;
		
		private System.Nullable<double> _CCAcc;
		
		private System.Nullable<double> _VoucherCAsh;
		
		private System.Nullable<double> _VoucherAcc;
		
		private System.Nullable<double> _TotalCash;
		
		private System.Nullable<double> _TotalAcc;
		
		private System.Nullable<double> _TotalCashable;
		
		private System.Nullable<double> _CreditNotes;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Runs at the end of the constructor. Like every hook here it is a partial method, and calls
    /// to a partial method with no implementation are removed.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the incoming value while the field still holds the old one. Each
    /// Changed hook runs after the write and reads the new value through the property.
    /// </summary>
    partial void OnPeintDateChanging(string value);
    partial void OnPeintDateChanged();
    partial void OnuserChanging(string value);
    partial void OnuserChanged();
    partial void OnChargeablleChanging(System.Nullable<double> value);
    partial void OnChargeablleChanged();
    partial void OnExtendedWarrantyChanging(System.Nullable<double> value);
    partial void OnExtendedWarrantyChanged();
    partial void OnNo_ChargeChanging(System.Nullable<double> value);
    partial void OnNo_ChargeChanged();
    partial void OnRepeatJobChanging(System.Nullable<double> value);
    partial void OnRepeatJobChanged();
    partial void OnWarrantyChanging(System.Nullable<double> value);
    partial void OnWarrantyChanged();
    partial void OnCashSalesChanging(System.Nullable<double> value);
    partial void OnCashSalesChanged();
    partial void OnCashChanging(System.Nullable<double> value);
    partial void OnCashChanged();
    partial void OnChequeChanging(System.Nullable<double> value);
    partial void OnChequeChanged();
    partial void OnCreditcardChanging(System.Nullable<double> value);
    partial void OnCreditcardChanged();
    partial void OnVoucherChanging(System.Nullable<double> value);
    partial void OnVoucherChanged();
    partial void OnBankTransferChanging(System.Nullable<double> value);
    partial void OnBankTransferChanged();
    partial void OnTotalChanging(System.Nullable<double> value);
    partial void OnTotalChanged();
    partial void OnAccountChanging(System.Nullable<double> value);
    partial void OnAccountChanged();
    partial void OnTran1Changing(string value);
    partial void OnTran1Changed();
    partial void OnTran2Changing(string value);
    partial void OnTran2Changed();
    partial void OnTran3Changing(string value);
    partial void OnTran3Changed();
    partial void OnTran4Changing(string value);
    partial void OnTran4Changed();
    partial void OnTran5Changing(string value);
    partial void OnTran5Changed();
    partial void OnTran6Changing(string value);
    partial void OnTran6Changed();
    partial void OnReceiptnumberChanging(string value);
    partial void OnReceiptnumberChanged();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    partial void OnCustomerNameChanging(string value);
    partial void OnCustomerNameChanged();
    partial void OnJobNumberChanging(string value);
    partial void OnJobNumberChanged();
    partial void OnPaymentTypeChanging(string value);
    partial void OnPaymentTypeChanged();
    partial void OnAmmountChanging(string value);
    partial void OnAmmountChanged();
    partial void OnAccPaymentsChanging(string value);
    partial void OnAccPaymentsChanged();
    partial void OnCashPChanging(System.Nullable<double> value);
    partial void OnCashPChanged();
    partial void OnChequePChanging(System.Nullable<double> value);
    partial void OnChequePChanged();
    partial void OnCreditCardPChanging(System.Nullable<double> value);
    partial void OnCreditCardPChanged();
    partial void OnVoucherPChanging(System.Nullable<double> value);
    partial void OnVoucherPChanged();
    partial void OnBankTransferPChanging(System.Nullable<double> value);
    partial void OnBankTransferPChanged();
    partial void OnTillNoChanging(string value);
    partial void OnTillNoChanged();
    partial void OnCashDrawerChanging(string value);
    partial void OnCashDrawerChanged();
    partial void OnDateFromChanging(string value);
    partial void OnDateFromChanged();
    partial void OnDateToChanging(string value);
    partial void OnDateToChanged();
    partial void OnCashCashChanging(System.Nullable<double> value);
    partial void OnCashCashChanged();
    partial void OnCashAccChanging(System.Nullable<double> value);
    partial void OnCashAccChanged();
    partial void OnChequeCashChanging(System.Nullable<double> value);
    partial void OnChequeCashChanged();
    partial void OnChequeAccChanging(System.Nullable<double> value);
    partial void OnChequeAccChanged();
    partial void OnCCCashChanging(System.Nullable<double> value);
    partial void OnCCCashChanged();
    partial void OnCCAccChanging(System.Nullable<double> value);
    partial void OnCCAccChanged();
    partial void OnVoucherCAshChanging(System.Nullable<double> value);
    partial void OnVoucherCAshChanged();
    partial void OnVoucherAccChanging(System.Nullable<double> value);
    partial void OnVoucherAccChanged();
    partial void OnTotalCashChanging(System.Nullable<double> value);
    partial void OnTotalCashChanged();
    partial void OnTotalAccChanging(System.Nullable<double> value);
    partial void OnTotalAccChanged();
    partial void OnTotalCashableChanging(System.Nullable<double> value);
    partial void OnTotalCashableChanged();
    partial void OnCreditNotesChanging(System.Nullable<double> value);
    partial void OnCreditNotesChanged();
    #endregion
		
		public CashUpReport()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Storage="_PeintDate" makes LINQ to SQL write the field directly when it loads rows. The
		/// setter and its hooks therefore run only for assignments made in code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PeintDate", DbType="NVarChar(30)")]
		public string PeintDate
		{
			get
			{
				return this._PeintDate;
			}
			set
			{
				// Setting the same string again, or null over null, returns at once with no hook
				// calls.
				if ((this._PeintDate != value))
				{
					this.OnPeintDateChanging(value);
					// The write sits between the two hooks and raises no PropertyChanging or
					// PropertyChanged event, because the class implements neither interface.
					this._PeintDate = value;
					this.OnPeintDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Name="[user]" brackets the column name because USER is a reserved word in T-SQL. The C#
		/// property keeps the unbracketed name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[user]", Storage="_user", DbType="NVarChar(50)")]
		public string user
		{
			get
			{
				return this._user;
			}
			set
			{
				if ((this._user != value))
				{
					this.OnuserChanging(value);
					this._user = value;
					this.OnuserChanged();
				}
			}
		}
		
		/// <summary>
		/// DbType Float is the SQL Server 8-byte floating type, which matches double. Decimal
		/// fractions are inexact, so 0.1 + 0.2 gives 0.30000000000000004 rather than 0.3, and this
		/// equality test treats those two values as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Chargeablle", DbType="Float")]
		public System.Nullable<double> Chargeablle
		{
			get
			{
				return this._Chargeablle;
			}
			set
			{
				// This is the lifted != on Nullable<double>. Null against null is equal and
				// returns; null against 5.0 is a change; 5.0 against 5.0 is equal and returns.
				if ((this._Chargeablle != value))
				{
					this.OnChargeablleChanging(value);
					this._Chargeablle = value;
					this.OnChargeablleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtendedWarranty", DbType="Float")]
		public System.Nullable<double> ExtendedWarranty
		{
			get
			{
				return this._ExtendedWarranty;
			}
			set
			{
				if ((this._ExtendedWarranty != value))
				{
					this.OnExtendedWarrantyChanging(value);
					this._ExtendedWarranty = value;
					this.OnExtendedWarrantyChanged();
				}
			}
		}
		
		/// <summary>
		/// Like the other nullable Float totals, a null here means the row held NULL. A caller
		/// should keep that apart from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_No_Charge", DbType="Float")]
		public System.Nullable<double> No_Charge
		{
			get
			{
				return this._No_Charge;
			}
			set
			{
				if ((this._No_Charge != value))
				{
					this.OnNo_ChargeChanging(value);
					this._No_Charge = value;
					this.OnNo_ChargeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepeatJob", DbType="Float")]
		public System.Nullable<double> RepeatJob
		{
			get
			{
				return this._RepeatJob;
			}
			set
			{
				if ((this._RepeatJob != value))
				{
					this.OnRepeatJobChanging(value);
					this._RepeatJob = value;
					this.OnRepeatJobChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warranty", DbType="Float")]
		public System.Nullable<double> Warranty
		{
			get
			{
				return this._Warranty;
			}
			set
			{
				if ((this._Warranty != value))
				{
					this.OnWarrantyChanging(value);
					this._Warranty = value;
					this.OnWarrantyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashSales", DbType="Float")]
		public System.Nullable<double> CashSales
		{
			get
			{
				return this._CashSales;
			}
			set
			{
				if ((this._CashSales != value))
				{
					this.OnCashSalesChanging(value);
					this._CashSales = value;
					this.OnCashSalesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash", DbType="Float")]
		public System.Nullable<double> Cash
		{
			get
			{
				return this._Cash;
			}
			set
			{
				if ((this._Cash != value))
				{
					this.OnCashChanging(value);
					this._Cash = value;
					this.OnCashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cheque", DbType="Float")]
		public System.Nullable<double> Cheque
		{
			get
			{
				return this._Cheque;
			}
			set
			{
				if ((this._Cheque != value))
				{
					this.OnChequeChanging(value);
					this._Cheque = value;
					this.OnChequeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Creditcard", DbType="Float")]
		public System.Nullable<double> Creditcard
		{
			get
			{
				return this._Creditcard;
			}
			set
			{
				if ((this._Creditcard != value))
				{
					this.OnCreditcardChanging(value);
					this._Creditcard = value;
					this.OnCreditcardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Voucher", DbType="Float")]
		public System.Nullable<double> Voucher
		{
			get
			{
				return this._Voucher;
			}
			set
			{
				if ((this._Voucher != value))
				{
					this.OnVoucherChanging(value);
					this._Voucher = value;
					this.OnVoucherChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankTransfer", DbType="Float")]
		public System.Nullable<double> BankTransfer
		{
			get
			{
				return this._BankTransfer;
			}
			set
			{
				if ((this._BankTransfer != value))
				{
					this.OnBankTransferChanging(value);
					this._BankTransfer = value;
					this.OnBankTransferChanged();
				}
			}
		}
		
		/// <summary>
		/// Total is taken from the row as stored. This class does not recompute it from Cash,
		/// Cheque, Creditcard, Voucher and BankTransfer, so those values can disagree with it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float")]
		public System.Nullable<double> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				// NaN compares unequal to itself, so assigning NaN when NaN is already stored
				// passes this test and runs both hooks again.
				if ((this._Total != value))
				{
					this.OnTotalChanging(value);
					this._Total = value;
					this.OnTotalChanged();
				}
			}
		}
		
		/// <summary>
		/// Account is a separate Float column alongside Total, and no relation between the two is
		/// enforced here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="Float")]
		public System.Nullable<double> Account
		{
			get
			{
				return this._Account;
			}
			set
			{
				if ((this._Account != value))
				{
					this.OnAccountChanging(value);
					this._Account = value;
					this.OnAccountChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text of up to 50 characters. The mapping sets no NOT NULL, so null is a valid value
		/// for Tran1 through Tran6.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tran1", DbType="NVarChar(50)")]
		public string Tran1
		{
			get
			{
				return this._Tran1;
			}
			set
			{
				if ((this._Tran1 != value))
				{
					this.OnTran1Changing(value);
					this._Tran1 = value;
					this.OnTran1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tran2", DbType="NVarChar(50)")]
		public string Tran2
		{
			get
			{
				return this._Tran2;
			}
			set
			{
				if ((this._Tran2 != value))
				{
					this.OnTran2Changing(value);
					this._Tran2 = value;
					this.OnTran2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tran3", DbType="NVarChar(50)")]
		public string Tran3
		{
			get
			{
				return this._Tran3;
			}
			set
			{
				if ((this._Tran3 != value))
				{
					this.OnTran3Changing(value);
					this._Tran3 = value;
					this.OnTran3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tran4", DbType="NVarChar(50)")]
		public string Tran4
		{
			get
			{
				return this._Tran4;
			}
			set
			{
				if ((this._Tran4 != value))
				{
					this.OnTran4Changing(value);
					this._Tran4 = value;
					this.OnTran4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tran5", DbType="NVarChar(50)")]
		public string Tran5
		{
			get
			{
				return this._Tran5;
			}
			set
			{
				if ((this._Tran5 != value))
				{
					this.OnTran5Changing(value);
					this._Tran5 = value;
					this.OnTran5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tran6", DbType="NVarChar(50)")]
		public string Tran6
		{
			get
			{
				return this._Tran6;
			}
			set
			{
				if ((this._Tran6 != value))
				{
					this.OnTran6Changing(value);
					this._Tran6 = value;
					this.OnTran6Changed();
				}
			}
		}
		
		/// <summary>
		/// Receiptnumber, InvoiceNumber and JobNumber are kept as text. Leading zeros therefore
		/// survive, and "007" and "7" compare unequal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Receiptnumber", DbType="NVarChar(50)")]
		public string Receiptnumber
		{
			get
			{
				return this._Receiptnumber;
			}
			set
			{
				if ((this._Receiptnumber != value))
				{
					this.OnReceiptnumberChanging(value);
					this._Receiptnumber = value;
					this.OnReceiptnumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50)")]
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
					this.OnInvoiceNumberChanging(value);
					this._InvoiceNumber = value;
					this.OnInvoiceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(50)")]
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
					this.OnCustomerNameChanging(value);
					this._CustomerName = value;
					this.OnCustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="NVarChar(50)")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				if ((this._JobNumber != value))
				{
					this.OnJobNumberChanging(value);
					this._JobNumber = value;
					this.OnJobNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// PaymentType accepts any string. Matching on it depends on the exact characters stored,
		/// including case.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentType", DbType="NVarChar(50)")]
		public string PaymentType
		{
			get
			{
				return this._PaymentType;
			}
			set
			{
				if ((this._PaymentType != value))
				{
					this.OnPaymentTypeChanging(value);
					this._PaymentType = value;
					this.OnPaymentTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Because this is a string comparison, "10.50" and "10.5" count as different values and
		/// trigger the hooks, even though they parse to the same number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ammount", DbType="NVarChar(50)")]
		public string Ammount
		{
			get
			{
				return this._Ammount;
			}
			set
			{
				if ((this._Ammount != value))
				{
					this.OnAmmountChanging(value);
					this._Ammount = value;
					this.OnAmmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccPayments", DbType="NVarChar(50)")]
		public string AccPayments
		{
			get
			{
				return this._AccPayments;
			}
			set
			{
				if ((this._AccPayments != value))
				{
					this.OnAccPaymentsChanging(value);
					this._AccPayments = value;
					this.OnAccPaymentsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashP", DbType="Float")]
		public System.Nullable<double> CashP
		{
			get
			{
				return this._CashP;
			}
			set
			{
				if ((this._CashP != value))
				{
					this.OnCashPChanging(value);
					this._CashP = value;
					this.OnCashPChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeP", DbType="Float")]
		public System.Nullable<double> ChequeP
		{
			get
			{
				return this._ChequeP;
			}
			set
			{
				if ((this._ChequeP != value))
				{
					this.OnChequePChanging(value);
					this._ChequeP = value;
					this.OnChequePChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditCardP", DbType="Float")]
		public System.Nullable<double> CreditCardP
		{
			get
			{
				return this._CreditCardP;
			}
			set
			{
				if ((this._CreditCardP != value))
				{
					this.OnCreditCardPChanging(value);
					this._CreditCardP = value;
					this.OnCreditCardPChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherP", DbType="Float")]
		public System.Nullable<double> VoucherP
		{
			get
			{
				return this._VoucherP;
			}
			set
			{
				if ((this._VoucherP != value))
				{
					this.OnVoucherPChanging(value);
					this._VoucherP = value;
					this.OnVoucherPChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankTransferP", DbType="Float")]
		public System.Nullable<double> BankTransferP
		{
			get
			{
				return this._BankTransferP;
			}
			set
			{
				if ((this._BankTransferP != value))
				{
					this.OnBankTransferPChanging(value);
					this._BankTransferP = value;
					this.OnBankTransferPChanged();
				}
			}
		}
		
		/// <summary>
		/// The mapping limits TillNo to 8 characters, but the setter stores a longer string without
		/// checking it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TillNo", DbType="NVarChar(8)")]
		public string TillNo
		{
			get
			{
				return this._TillNo;
			}
			set
			{
				if ((this._TillNo != value))
				{
					this.OnTillNoChanging(value);
					this._TillNo = value;
					this.OnTillNoChanged();
				}
			}
		}
		
		/// <summary>
		/// CashDrawer is the only NVarChar(255) column here. The other text columns allow 50
		/// characters, except 30 for PeintDate, DateFrom and DateTo and 8 for TillNo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashDrawer", DbType="NVarChar(255)")]
		public string CashDrawer
		{
			get
			{
				return this._CashDrawer;
			}
			set
			{
				if ((this._CashDrawer != value))
				{
					this.OnCashDrawerChanging(value);
					this._CashDrawer = value;
					this.OnCashDrawerChanged();
				}
			}
		}
		
		/// <summary>
		/// DateFrom is text, so a range test needs parsing first. An ordinal string comparison
		/// would put "2/1" after "10/1".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateFrom", DbType="NVarChar(30)")]
		public string DateFrom
		{
			get
			{
				return this._DateFrom;
			}
			set
			{
				if ((this._DateFrom != value))
				{
					this.OnDateFromChanging(value);
					this._DateFrom = value;
					this.OnDateFromChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTo holds the other bound as text. An empty string and null are different values to
		/// the setter's test, so changing one to the other runs the hooks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTo", DbType="NVarChar(30)")]
		public string DateTo
		{
			get
			{
				return this._DateTo;
			}
			set
			{
				if ((this._DateTo != value))
				{
					this.OnDateToChanging(value);
					this._DateTo = value;
					this.OnDateToChanged();
				}
			}
		}
		
		/// <summary>
		/// CashCash, ChequeCash, CCCash and VoucherCAsh each pair with an Acc column: CashAcc,
		/// ChequeAcc, CCAcc and VoucherAcc. The class keeps all of them as independent nullable
		/// values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashCash", DbType="Float")]
		public System.Nullable<double> CashCash
		{
			get
			{
				return this._CashCash;
			}
			set
			{
				if ((this._CashCash != value))
				{
					this.OnCashCashChanging(value);
					this._CashCash = value;
					this.OnCashCashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashAcc", DbType="Float")]
		public System.Nullable<double> CashAcc
		{
			get
			{
				return this._CashAcc;
			}
			set
			{
				if ((this._CashAcc != value))
				{
					this.OnCashAccChanging(value);
					this._CashAcc = value;
					this.OnCashAccChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeCash", DbType="Float")]
		public System.Nullable<double> ChequeCash
		{
			get
			{
				return this._ChequeCash;
			}
			set
			{
				if ((this._ChequeCash != value))
				{
					this.OnChequeCashChanging(value);
					this._ChequeCash = value;
					this.OnChequeCashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeAcc", DbType="Float")]
		public System.Nullable<double> ChequeAcc
		{
			get
			{
				return this._ChequeAcc;
			}
			set
			{
				if ((this._ChequeAcc != value))
				{
					this.OnChequeAccChanging(value);
					this._ChequeAcc = value;
					this.OnChequeAccChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCCash", DbType="Float")]
		public System.Nullable<double> CCCash
		{
			get
			{
				return this._CCCash;
			}
			set
			{
				if ((this._CCCash != value))
				{
					this.OnCCCashChanging(value);
					this._CCCash = value;
					this.OnCCCashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCAcc", DbType="Float")]
		public System.Nullable<double> CCAcc
		{
			get
			{
				return this._CCAcc;
			}
			set
			{
				if ((this._CCAcc != value))
				{
					this.OnCCAccChanging(value);
					this._CCAcc = value;
					this.OnCCAccChanged();
				}
			}
		}
		
		/// <summary>
		/// The property, field and hook names all keep the casing VoucherCAsh. LINQ to SQL takes
		/// the column name from the member name when no Name is given, so renaming this property
		/// would require adding Name to the ColumnAttribute.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherCAsh", DbType="Float")]
		public System.Nullable<double> VoucherCAsh
		{
			get
			{
				return this._VoucherCAsh;
			}
			set
			{
				if ((this._VoucherCAsh != value))
				{
					this.OnVoucherCAshChanging(value);
					this._VoucherCAsh = value;
					this.OnVoucherCAshChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherAcc", DbType="Float")]
		public System.Nullable<double> VoucherAcc
		{
			get
			{
				return this._VoucherAcc;
			}
			set
			{
				if ((this._VoucherAcc != value))
				{
					this.OnVoucherAccChanging(value);
					this._VoucherAcc = value;
					this.OnVoucherAccChanged();
				}
			}
		}
		
		/// <summary>
		/// TotalCash, TotalAcc and TotalCashable come from the row as stored. If any part is null,
		/// a caller summing the parts in C# gets null rather than a partial total.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCash", DbType="Float")]
		public System.Nullable<double> TotalCash
		{
			get
			{
				return this._TotalCash;
			}
			set
			{
				if ((this._TotalCash != value))
				{
					this.OnTotalCashChanging(value);
					this._TotalCash = value;
					this.OnTotalCashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAcc", DbType="Float")]
		public System.Nullable<double> TotalAcc
		{
			get
			{
				return this._TotalAcc;
			}
			set
			{
				if ((this._TotalAcc != value))
				{
					this.OnTotalAccChanging(value);
					this._TotalAcc = value;
					this.OnTotalAccChanged();
				}
			}
		}
		
		/// <summary>
		/// TotalCashable is its own column. Whether it matches TotalCash or any other figure is not
		/// checked, so a reader sees the row's stored value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCashable", DbType="Float")]
		public System.Nullable<double> TotalCashable
		{
			get
			{
				return this._TotalCashable;
			}
			set
			{
				if ((this._TotalCashable != value))
				{
					this.OnTotalCashableChanging(value);
					this._TotalCashable = value;
					this.OnTotalCashableChanged();
				}
			}
		}
		
		/// <summary>
		/// Like the other Float columns, CreditNotes is read straight into _CreditNotes when rows
		/// load, so its hooks stay silent during loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNotes", DbType="Float")]
		public System.Nullable<double> CreditNotes
		{
			get
			{
				return this._CreditNotes;
			}
			set
			{
				if ((this._CreditNotes != value))
				{
					// This hook fires only after a real change. Code in OnCreditNotesChanging can
					// compare the incoming value with CreditNotes, which still returns the old one
					// at that point.
					this.OnCreditNotesChanging(value);
					this._CreditNotes = value;
					this.OnCreditNotesChanged();
				}
			}
		}
	}
}
#pragma warning restore 1591
