#pragma warning disable 1591
// LINQ to SQL entities that MelvinixDataContext maps.
// Each maps the members its callers use and the columns its SQL names.

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Payment")]
	public partial class Payment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Payment_Type;
		
		private System.DateTime _PaymentDate;
		
		private bool _Cashed_Up;
		
		private string _BranchCode;
		
		private System.Nullable<double> _AmountDue;
		
		private System.Nullable<double> _BankTransfer;
		
		private System.Nullable<double> _CreditCard;
		
		private System.Nullable<double> _Cash;
		
		private System.Nullable<double> _Cheque;
		
		private System.Nullable<double> _Voucher;
		
		private System.Nullable<double> _Change;
		
		private System.Nullable<double> _Loyalty;
		
		private System.Nullable<double> _Account;
		
		private string _CashDrawer;
		
		private string _InvoiceNumber;
		
		private string _Receipt_Number;
		
		private string _User;
		
		private string _TillNo;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private string _CustomerAccount;
		
		private string _JobNumber;
		
		private string _VoucherNumber;
		
		private string _Reference;
		
		private bool _Reconciled;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnPayment_TypeChanging(string value);
    partial void OnPayment_TypeChanged();
    partial void OnPaymentDateChanging(System.DateTime value);
    partial void OnPaymentDateChanged();
    partial void OnCashed_UpChanging(bool value);
    partial void OnCashed_UpChanged();
    partial void OnBranchCodeChanging(string value);
    partial void OnBranchCodeChanged();
    partial void OnAmountDueChanging(System.Nullable<double> value);
    partial void OnAmountDueChanged();
    partial void OnBankTransferChanging(System.Nullable<double> value);
    partial void OnBankTransferChanged();
    partial void OnCreditCardChanging(System.Nullable<double> value);
    partial void OnCreditCardChanged();
    partial void OnCashChanging(System.Nullable<double> value);
    partial void OnCashChanged();
    partial void OnChequeChanging(System.Nullable<double> value);
    partial void OnChequeChanged();
    partial void OnVoucherChanging(System.Nullable<double> value);
    partial void OnVoucherChanged();
    partial void OnChangeChanging(System.Nullable<double> value);
    partial void OnChangeChanged();
    partial void OnLoyaltyChanging(System.Nullable<double> value);
    partial void OnLoyaltyChanged();
    partial void OnAccountChanging(System.Nullable<double> value);
    partial void OnAccountChanged();
    partial void OnCashDrawerChanging(string value);
    partial void OnCashDrawerChanged();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    partial void OnReceipt_NumberChanging(string value);
    partial void OnReceipt_NumberChanged();
    partial void OnUserChanging(string value);
    partial void OnUserChanged();
    partial void OnTillNoChanging(string value);
    partial void OnTillNoChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnCustomerNameChanging(string value);
    partial void OnCustomerNameChanged();
    partial void OnCustomerAccountChanging(string value);
    partial void OnCustomerAccountChanged();
    partial void OnJobNumberChanging(string value);
    partial void OnJobNumberChanged();
    partial void OnVoucherNumberChanging(string value);
    partial void OnVoucherNumberChanged();
    partial void OnReferenceChanging(string value);
    partial void OnReferenceChanged();
    partial void OnReconciledChanging(bool value);
    partial void OnReconciledChanged();
    #endregion
		
		public Payment()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Payment Type]", Storage="_Payment_Type", DbType="NVarChar(50)")]
		public string Payment_Type
		{
			get
			{
				return this._Payment_Type;
			}
			set
			{
				if ((this._Payment_Type != value))
				{
					this.OnPayment_TypeChanging(value);
					this.SendPropertyChanging();
					this._Payment_Type = value;
					this.SendPropertyChanged("Payment_Type");
					this.OnPayment_TypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentDate", DbType="DateTime NOT NULL")]
		public System.DateTime PaymentDate
		{
			get
			{
				return this._PaymentDate;
			}
			set
			{
				if ((this._PaymentDate != value))
				{
					this.OnPaymentDateChanging(value);
					this.SendPropertyChanging();
					this._PaymentDate = value;
					this.SendPropertyChanged("PaymentDate");
					this.OnPaymentDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cashed Up]", Storage="_Cashed_Up", DbType="Bit NOT NULL")]
		public bool Cashed_Up
		{
			get
			{
				return this._Cashed_Up;
			}
			set
			{
				if ((this._Cashed_Up != value))
				{
					this.OnCashed_UpChanging(value);
					this.SendPropertyChanging();
					this._Cashed_Up = value;
					this.SendPropertyChanged("Cashed_Up");
					this.OnCashed_UpChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCode", DbType="NVarChar(50)")]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if ((this._BranchCode != value))
				{
					this.OnBranchCodeChanging(value);
					this.SendPropertyChanging();
					this._BranchCode = value;
					this.SendPropertyChanged("BranchCode");
					this.OnBranchCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountDue", DbType="Float")]
		public System.Nullable<double> AmountDue
		{
			get
			{
				return this._AmountDue;
			}
			set
			{
				if ((this._AmountDue != value))
				{
					this.OnAmountDueChanging(value);
					this.SendPropertyChanging();
					this._AmountDue = value;
					this.SendPropertyChanged("AmountDue");
					this.OnAmountDueChanged();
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
					this.SendPropertyChanging();
					this._BankTransfer = value;
					this.SendPropertyChanged("BankTransfer");
					this.OnBankTransferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditCard", DbType="Float")]
		public System.Nullable<double> CreditCard
		{
			get
			{
				return this._CreditCard;
			}
			set
			{
				if ((this._CreditCard != value))
				{
					this.OnCreditCardChanging(value);
					this.SendPropertyChanging();
					this._CreditCard = value;
					this.SendPropertyChanged("CreditCard");
					this.OnCreditCardChanged();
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
					this.SendPropertyChanging();
					this._Cash = value;
					this.SendPropertyChanged("Cash");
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
					this.SendPropertyChanging();
					this._Cheque = value;
					this.SendPropertyChanged("Cheque");
					this.OnChequeChanged();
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
					this.SendPropertyChanging();
					this._Voucher = value;
					this.SendPropertyChanged("Voucher");
					this.OnVoucherChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Change", DbType="Float")]
		public System.Nullable<double> Change
		{
			get
			{
				return this._Change;
			}
			set
			{
				if ((this._Change != value))
				{
					this.OnChangeChanging(value);
					this.SendPropertyChanging();
					this._Change = value;
					this.SendPropertyChanged("Change");
					this.OnChangeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Loyalty", DbType="Float")]
		public System.Nullable<double> Loyalty
		{
			get
			{
				return this._Loyalty;
			}
			set
			{
				if ((this._Loyalty != value))
				{
					this.OnLoyaltyChanging(value);
					this.SendPropertyChanging();
					this._Loyalty = value;
					this.SendPropertyChanged("Loyalty");
					this.OnLoyaltyChanged();
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Account = value;
					this.SendPropertyChanged("Account");
					this.OnAccountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashDrawer", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._CashDrawer = value;
					this.SendPropertyChanged("CashDrawer");
					this.OnCashDrawerChanged();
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
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
					this.OnInvoiceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Receipt Number]", Storage="_Receipt_Number", DbType="NVarChar(50)")]
		public string Receipt_Number
		{
			get
			{
				return this._Receipt_Number;
			}
			set
			{
				if ((this._Receipt_Number != value))
				{
					this.OnReceipt_NumberChanging(value);
					this.SendPropertyChanging();
					this._Receipt_Number = value;
					this.SendPropertyChanged("Receipt_Number");
					this.OnReceipt_NumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this.OnUserChanging(value);
					this.SendPropertyChanging();
					this._User = value;
					this.SendPropertyChanged("User");
					this.OnUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TillNo", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._TillNo = value;
					this.SendPropertyChanged("TillNo");
					this.OnTillNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this.OnCustomerNumberChanging(value);
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
					this.OnCustomerNumberChanged();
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
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
					this.OnCustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerAccount", DbType="NVarChar(50)")]
		public string CustomerAccount
		{
			get
			{
				return this._CustomerAccount;
			}
			set
			{
				if ((this._CustomerAccount != value))
				{
					this.OnCustomerAccountChanging(value);
					this.SendPropertyChanging();
					this._CustomerAccount = value;
					this.SendPropertyChanged("CustomerAccount");
					this.OnCustomerAccountChanged();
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
					this.SendPropertyChanging();
					this._JobNumber = value;
					this.SendPropertyChanged("JobNumber");
					this.OnJobNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherNumber", DbType="NVarChar(50)")]
		public string VoucherNumber
		{
			get
			{
				return this._VoucherNumber;
			}
			set
			{
				if ((this._VoucherNumber != value))
				{
					this.OnVoucherNumberChanging(value);
					this.SendPropertyChanging();
					this._VoucherNumber = value;
					this.SendPropertyChanged("VoucherNumber");
					this.OnVoucherNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(50)")]
		public string Reference
		{
			get
			{
				return this._Reference;
			}
			set
			{
				if ((this._Reference != value))
				{
					this.OnReferenceChanging(value);
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
					this.OnReferenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reconciled", DbType="Bit NOT NULL")]
		public bool Reconciled
		{
			get
			{
				return this._Reconciled;
			}
			set
			{
				if ((this._Reconciled != value))
				{
					this.OnReconciledChanging(value);
					this.SendPropertyChanging();
					this._Reconciled = value;
					this.SendPropertyChanged("Reconciled");
					this.OnReconciledChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PaymentTrans")]
	public partial class PaymentTrans : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Payment_Type;
		
		private System.DateTime _PaymentDate;
		
		private bool _Cashed_Up;
		
		private string _BranchCode;
		
		private System.Nullable<double> _AmountDue;
		
		private System.Nullable<double> _BankTransfer;
		
		private System.Nullable<double> _CreditCard;
		
		private System.Nullable<double> _Cash;
		
		private System.Nullable<double> _Cheque;
		
		private System.Nullable<double> _Voucher;
		
		private System.Nullable<double> _Change;
		
		private System.Nullable<double> _Loyalty;
		
		private System.Nullable<double> _Account;
		
		private string _CashDrawer;
		
		private string _InvoiceNumber;
		
		private string _Receipt_Number;
		
		private string _User;
		
		private string _TillNo;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private string _CustomerAccount;
		
		private string _JobNumber;
		
		private string _VoucherNumber;
		
		private string _Reference;
		
		private bool _Reconciled;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnPayment_TypeChanging(string value);
    partial void OnPayment_TypeChanged();
    partial void OnPaymentDateChanging(System.DateTime value);
    partial void OnPaymentDateChanged();
    partial void OnCashed_UpChanging(bool value);
    partial void OnCashed_UpChanged();
    partial void OnBranchCodeChanging(string value);
    partial void OnBranchCodeChanged();
    partial void OnAmountDueChanging(System.Nullable<double> value);
    partial void OnAmountDueChanged();
    partial void OnBankTransferChanging(System.Nullable<double> value);
    partial void OnBankTransferChanged();
    partial void OnCreditCardChanging(System.Nullable<double> value);
    partial void OnCreditCardChanged();
    partial void OnCashChanging(System.Nullable<double> value);
    partial void OnCashChanged();
    partial void OnChequeChanging(System.Nullable<double> value);
    partial void OnChequeChanged();
    partial void OnVoucherChanging(System.Nullable<double> value);
    partial void OnVoucherChanged();
    partial void OnChangeChanging(System.Nullable<double> value);
    partial void OnChangeChanged();
    partial void OnLoyaltyChanging(System.Nullable<double> value);
    partial void OnLoyaltyChanged();
    partial void OnAccountChanging(System.Nullable<double> value);
    partial void OnAccountChanged();
    partial void OnCashDrawerChanging(string value);
    partial void OnCashDrawerChanged();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    partial void OnReceipt_NumberChanging(string value);
    partial void OnReceipt_NumberChanged();
    partial void OnUserChanging(string value);
    partial void OnUserChanged();
    partial void OnTillNoChanging(string value);
    partial void OnTillNoChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnCustomerNameChanging(string value);
    partial void OnCustomerNameChanged();
    partial void OnCustomerAccountChanging(string value);
    partial void OnCustomerAccountChanged();
    partial void OnJobNumberChanging(string value);
    partial void OnJobNumberChanged();
    partial void OnVoucherNumberChanging(string value);
    partial void OnVoucherNumberChanged();
    partial void OnReferenceChanging(string value);
    partial void OnReferenceChanged();
    partial void OnReconciledChanging(bool value);
    partial void OnReconciledChanged();
    #endregion
		
		public PaymentTrans()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Payment Type]", Storage="_Payment_Type", DbType="NVarChar(50)")]
		public string Payment_Type
		{
			get
			{
				return this._Payment_Type;
			}
			set
			{
				if ((this._Payment_Type != value))
				{
					this.OnPayment_TypeChanging(value);
					this.SendPropertyChanging();
					this._Payment_Type = value;
					this.SendPropertyChanged("Payment_Type");
					this.OnPayment_TypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentDate", DbType="DateTime NOT NULL")]
		public System.DateTime PaymentDate
		{
			get
			{
				return this._PaymentDate;
			}
			set
			{
				if ((this._PaymentDate != value))
				{
					this.OnPaymentDateChanging(value);
					this.SendPropertyChanging();
					this._PaymentDate = value;
					this.SendPropertyChanged("PaymentDate");
					this.OnPaymentDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cashed Up]", Storage="_Cashed_Up", DbType="Bit NOT NULL")]
		public bool Cashed_Up
		{
			get
			{
				return this._Cashed_Up;
			}
			set
			{
				if ((this._Cashed_Up != value))
				{
					this.OnCashed_UpChanging(value);
					this.SendPropertyChanging();
					this._Cashed_Up = value;
					this.SendPropertyChanged("Cashed_Up");
					this.OnCashed_UpChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCode", DbType="NVarChar(50)")]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if ((this._BranchCode != value))
				{
					this.OnBranchCodeChanging(value);
					this.SendPropertyChanging();
					this._BranchCode = value;
					this.SendPropertyChanged("BranchCode");
					this.OnBranchCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountDue", DbType="Float")]
		public System.Nullable<double> AmountDue
		{
			get
			{
				return this._AmountDue;
			}
			set
			{
				if ((this._AmountDue != value))
				{
					this.OnAmountDueChanging(value);
					this.SendPropertyChanging();
					this._AmountDue = value;
					this.SendPropertyChanged("AmountDue");
					this.OnAmountDueChanged();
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
					this.SendPropertyChanging();
					this._BankTransfer = value;
					this.SendPropertyChanged("BankTransfer");
					this.OnBankTransferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditCard", DbType="Float")]
		public System.Nullable<double> CreditCard
		{
			get
			{
				return this._CreditCard;
			}
			set
			{
				if ((this._CreditCard != value))
				{
					this.OnCreditCardChanging(value);
					this.SendPropertyChanging();
					this._CreditCard = value;
					this.SendPropertyChanged("CreditCard");
					this.OnCreditCardChanged();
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
					this.SendPropertyChanging();
					this._Cash = value;
					this.SendPropertyChanged("Cash");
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
					this.SendPropertyChanging();
					this._Cheque = value;
					this.SendPropertyChanged("Cheque");
					this.OnChequeChanged();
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
					this.SendPropertyChanging();
					this._Voucher = value;
					this.SendPropertyChanged("Voucher");
					this.OnVoucherChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Change", DbType="Float")]
		public System.Nullable<double> Change
		{
			get
			{
				return this._Change;
			}
			set
			{
				if ((this._Change != value))
				{
					this.OnChangeChanging(value);
					this.SendPropertyChanging();
					this._Change = value;
					this.SendPropertyChanged("Change");
					this.OnChangeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Loyalty", DbType="Float")]
		public System.Nullable<double> Loyalty
		{
			get
			{
				return this._Loyalty;
			}
			set
			{
				if ((this._Loyalty != value))
				{
					this.OnLoyaltyChanging(value);
					this.SendPropertyChanging();
					this._Loyalty = value;
					this.SendPropertyChanged("Loyalty");
					this.OnLoyaltyChanged();
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Account = value;
					this.SendPropertyChanged("Account");
					this.OnAccountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashDrawer", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._CashDrawer = value;
					this.SendPropertyChanged("CashDrawer");
					this.OnCashDrawerChanged();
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
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
					this.OnInvoiceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Receipt Number]", Storage="_Receipt_Number", DbType="NVarChar(50)")]
		public string Receipt_Number
		{
			get
			{
				return this._Receipt_Number;
			}
			set
			{
				if ((this._Receipt_Number != value))
				{
					this.OnReceipt_NumberChanging(value);
					this.SendPropertyChanging();
					this._Receipt_Number = value;
					this.SendPropertyChanged("Receipt_Number");
					this.OnReceipt_NumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this.OnUserChanging(value);
					this.SendPropertyChanging();
					this._User = value;
					this.SendPropertyChanged("User");
					this.OnUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TillNo", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._TillNo = value;
					this.SendPropertyChanged("TillNo");
					this.OnTillNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this.OnCustomerNumberChanging(value);
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
					this.OnCustomerNumberChanged();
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
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
					this.OnCustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerAccount", DbType="NVarChar(50)")]
		public string CustomerAccount
		{
			get
			{
				return this._CustomerAccount;
			}
			set
			{
				if ((this._CustomerAccount != value))
				{
					this.OnCustomerAccountChanging(value);
					this.SendPropertyChanging();
					this._CustomerAccount = value;
					this.SendPropertyChanged("CustomerAccount");
					this.OnCustomerAccountChanged();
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
					this.SendPropertyChanging();
					this._JobNumber = value;
					this.SendPropertyChanged("JobNumber");
					this.OnJobNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherNumber", DbType="NVarChar(50)")]
		public string VoucherNumber
		{
			get
			{
				return this._VoucherNumber;
			}
			set
			{
				if ((this._VoucherNumber != value))
				{
					this.OnVoucherNumberChanging(value);
					this.SendPropertyChanging();
					this._VoucherNumber = value;
					this.SendPropertyChanged("VoucherNumber");
					this.OnVoucherNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(50)")]
		public string Reference
		{
			get
			{
				return this._Reference;
			}
			set
			{
				if ((this._Reference != value))
				{
					this.OnReferenceChanging(value);
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
					this.OnReferenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reconciled", DbType="Bit NOT NULL")]
		public bool Reconciled
		{
			get
			{
				return this._Reconciled;
			}
			set
			{
				if ((this._Reconciled != value))
				{
					this.OnReconciledChanging(value);
					this.SendPropertyChanging();
					this._Reconciled = value;
					this.SendPropertyChanged("Reconciled");
					this.OnReconciledChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OrderHeader")]
	public partial class OrderHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _OrderNumber;
		
		private string _SupplierNumber;
		
		private string _SupplierName;
		
		private string _AccountNumber;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private string _User;
		
		private string _Type;
		
		private System.DateTime _OrderDate;
		
		private double _SubTotal;
		
		private double _Discount;
		
		private double _Exclusive;
		
		private double _VAT;
		
		private double _Inclusive;
		
		private string _Notes;
		
		private bool _GRV;
		
		private bool _Closed;
		
		private string _WarehouseShortName;
		
		private bool _NoVat;
		
		private bool _PPO;
		
		private System.DateTime _EDDate;
		
		private bool _Cancelled;
		
		private string _CancelReason;
		
		private bool _IsInternational;
		
		private System.Nullable<double> _InternationalCost;
		
		private string _SCurrency;
		
		private bool _Completed;
		
		private double _ExchRate;
		
		private bool _POPO;
		
		private int _GRVCount;
		
		private string _StockList;
		
		private System.Nullable<bool> _IsConsignment;
		
		private System.Nullable<bool> _UseAddr2;
		
		private double _DiscountPerc;
		
		private double _InternationalDiscount;
		
		private EntitySet<OrderLine> _OrderLines;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnOrderNumberChanging(string value);
    partial void OnOrderNumberChanged();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnSupplierNameChanging(string value);
    partial void OnSupplierNameChanged();
    partial void OnAccountNumberChanging(string value);
    partial void OnAccountNumberChanged();
    partial void OnAddress1Changing(string value);
    partial void OnAddress1Changed();
    partial void OnAddress2Changing(string value);
    partial void OnAddress2Changed();
    partial void OnAddress3Changing(string value);
    partial void OnAddress3Changed();
    partial void OnAddress4Changing(string value);
    partial void OnAddress4Changed();
    partial void OnAddressCodeChanging(string value);
    partial void OnAddressCodeChanged();
    partial void OnUserChanging(string value);
    partial void OnUserChanged();
    partial void OnTypeChanging(string value);
    partial void OnTypeChanged();
    partial void OnOrderDateChanging(System.DateTime value);
    partial void OnOrderDateChanged();
    partial void OnSubTotalChanging(double value);
    partial void OnSubTotalChanged();
    partial void OnDiscountChanging(double value);
    partial void OnDiscountChanged();
    partial void OnExclusiveChanging(double value);
    partial void OnExclusiveChanged();
    partial void OnVATChanging(double value);
    partial void OnVATChanged();
    partial void OnInclusiveChanging(double value);
    partial void OnInclusiveChanged();
    partial void OnNotesChanging(string value);
    partial void OnNotesChanged();
    partial void OnGRVChanging(bool value);
    partial void OnGRVChanged();
    partial void OnClosedChanging(bool value);
    partial void OnClosedChanged();
    partial void OnWarehouseShortNameChanging(string value);
    partial void OnWarehouseShortNameChanged();
    partial void OnNoVatChanging(bool value);
    partial void OnNoVatChanged();
    partial void OnPPOChanging(bool value);
    partial void OnPPOChanged();
    partial void OnEDDateChanging(System.DateTime value);
    partial void OnEDDateChanged();
    partial void OnCancelledChanging(bool value);
    partial void OnCancelledChanged();
    partial void OnCancelReasonChanging(string value);
    partial void OnCancelReasonChanged();
    partial void OnIsInternationalChanging(bool value);
    partial void OnIsInternationalChanged();
    partial void OnInternationalCostChanging(System.Nullable<double> value);
    partial void OnInternationalCostChanged();
    partial void OnSCurrencyChanging(string value);
    partial void OnSCurrencyChanged();
    partial void OnCompletedChanging(bool value);
    partial void OnCompletedChanged();
    partial void OnExchRateChanging(double value);
    partial void OnExchRateChanged();
    partial void OnPOPOChanging(bool value);
    partial void OnPOPOChanged();
    partial void OnGRVCountChanging(int value);
    partial void OnGRVCountChanged();
    partial void OnStockListChanging(string value);
    partial void OnStockListChanged();
    partial void OnIsConsignmentChanging(System.Nullable<bool> value);
    partial void OnIsConsignmentChanged();
    partial void OnUseAddr2Changing(System.Nullable<bool> value);
    partial void OnUseAddr2Changed();
    partial void OnDiscountPercChanging(double value);
    partial void OnDiscountPercChanged();
    partial void OnInternationalDiscountChanging(double value);
    partial void OnInternationalDiscountChanged();
    #endregion
		
		public OrderHeader()
		{
			this._OrderLines = new EntitySet<OrderLine>(new Action<OrderLine>(this.attach_OrderLines), new Action<OrderLine>(this.detach_OrderLines));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="NVarChar(50)")]
		public string OrderNumber
		{
			get
			{
				return this._OrderNumber;
			}
			set
			{
				if ((this._OrderNumber != value))
				{
					this.OnOrderNumberChanging(value);
					this.SendPropertyChanging();
					this._OrderNumber = value;
					this.SendPropertyChanged("OrderNumber");
					this.OnOrderNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
		public string SupplierNumber
		{
			get
			{
				return this._SupplierNumber;
			}
			set
			{
				if ((this._SupplierNumber != value))
				{
					this.OnSupplierNumberChanging(value);
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
					this.OnSupplierNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(100)")]
		public string SupplierName
		{
			get
			{
				return this._SupplierName;
			}
			set
			{
				if ((this._SupplierName != value))
				{
					this.OnSupplierNameChanging(value);
					this.SendPropertyChanging();
					this._SupplierName = value;
					this.SendPropertyChanged("SupplierName");
					this.OnSupplierNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="NVarChar(20)")]
		public string AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				if ((this._AccountNumber != value))
				{
					this.OnAccountNumberChanging(value);
					this.SendPropertyChanging();
					this._AccountNumber = value;
					this.SendPropertyChanged("AccountNumber");
					this.OnAccountNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(50)")]
		public string Address1
		{
			get
			{
				return this._Address1;
			}
			set
			{
				if ((this._Address1 != value))
				{
					this.OnAddress1Changing(value);
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
					this.OnAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(50)")]
		public string Address2
		{
			get
			{
				return this._Address2;
			}
			set
			{
				if ((this._Address2 != value))
				{
					this.OnAddress2Changing(value);
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
					this.OnAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(50)")]
		public string Address3
		{
			get
			{
				return this._Address3;
			}
			set
			{
				if ((this._Address3 != value))
				{
					this.OnAddress3Changing(value);
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
					this.OnAddress3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(50)")]
		public string Address4
		{
			get
			{
				return this._Address4;
			}
			set
			{
				if ((this._Address4 != value))
				{
					this.OnAddress4Changing(value);
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
					this.OnAddress4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50)")]
		public string AddressCode
		{
			get
			{
				return this._AddressCode;
			}
			set
			{
				if ((this._AddressCode != value))
				{
					this.OnAddressCodeChanging(value);
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
					this.OnAddressCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this.OnUserChanging(value);
					this.SendPropertyChanging();
					this._User = value;
					this.SendPropertyChanged("User");
					this.OnUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(50)")]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.OnTypeChanging(value);
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					this.OnTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderDate", DbType="DateTime NOT NULL")]
		public System.DateTime OrderDate
		{
			get
			{
				return this._OrderDate;
			}
			set
			{
				if ((this._OrderDate != value))
				{
					this.OnOrderDateChanging(value);
					this.SendPropertyChanging();
					this._OrderDate = value;
					this.SendPropertyChanged("OrderDate");
					this.OnOrderDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubTotal", DbType="Float NOT NULL")]
		public double SubTotal
		{
			get
			{
				return this._SubTotal;
			}
			set
			{
				if ((this._SubTotal != value))
				{
					this.OnSubTotalChanging(value);
					this.SendPropertyChanging();
					this._SubTotal = value;
					this.SendPropertyChanged("SubTotal");
					this.OnSubTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Float NOT NULL")]
		public double Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this.OnDiscountChanging(value);
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
					this.OnDiscountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exclusive", DbType="Float NOT NULL")]
		public double Exclusive
		{
			get
			{
				return this._Exclusive;
			}
			set
			{
				if ((this._Exclusive != value))
				{
					this.OnExclusiveChanging(value);
					this.SendPropertyChanging();
					this._Exclusive = value;
					this.SendPropertyChanged("Exclusive");
					this.OnExclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Float NOT NULL")]
		public double VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					this.OnVATChanging(value);
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
					this.OnVATChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Float NOT NULL")]
		public double Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this.OnInclusiveChanging(value);
					this.SendPropertyChanging();
					this._Inclusive = value;
					this.SendPropertyChanged("Inclusive");
					this.OnInclusiveChanged();
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRV", DbType="Bit NOT NULL")]
		public bool GRV
		{
			get
			{
				return this._GRV;
			}
			set
			{
				if ((this._GRV != value))
				{
					this.OnGRVChanging(value);
					this.SendPropertyChanging();
					this._GRV = value;
					this.SendPropertyChanged("GRV");
					this.OnGRVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Closed", DbType="Bit NOT NULL")]
		public bool Closed
		{
			get
			{
				return this._Closed;
			}
			set
			{
				if ((this._Closed != value))
				{
					this.OnClosedChanging(value);
					this.SendPropertyChanging();
					this._Closed = value;
					this.SendPropertyChanged("Closed");
					this.OnClosedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseShortName", DbType="NVarChar(20)")]
		public string WarehouseShortName
		{
			get
			{
				return this._WarehouseShortName;
			}
			set
			{
				if ((this._WarehouseShortName != value))
				{
					this.OnWarehouseShortNameChanging(value);
					this.SendPropertyChanging();
					this._WarehouseShortName = value;
					this.SendPropertyChanged("WarehouseShortName");
					this.OnWarehouseShortNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoVat", DbType="Bit NOT NULL")]
		public bool NoVat
		{
			get
			{
				return this._NoVat;
			}
			set
			{
				if ((this._NoVat != value))
				{
					this.OnNoVatChanging(value);
					this.SendPropertyChanging();
					this._NoVat = value;
					this.SendPropertyChanged("NoVat");
					this.OnNoVatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PPO", DbType="Bit NOT NULL")]
		public bool PPO
		{
			get
			{
				return this._PPO;
			}
			set
			{
				if ((this._PPO != value))
				{
					this.OnPPOChanging(value);
					this.SendPropertyChanging();
					this._PPO = value;
					this.SendPropertyChanged("PPO");
					this.OnPPOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EDDate", DbType="DateTime NOT NULL")]
		public System.DateTime EDDate
		{
			get
			{
				return this._EDDate;
			}
			set
			{
				if ((this._EDDate != value))
				{
					this.OnEDDateChanging(value);
					this.SendPropertyChanging();
					this._EDDate = value;
					this.SendPropertyChanged("EDDate");
					this.OnEDDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cancelled", DbType="Bit NOT NULL")]
		public bool Cancelled
		{
			get
			{
				return this._Cancelled;
			}
			set
			{
				if ((this._Cancelled != value))
				{
					this.OnCancelledChanging(value);
					this.SendPropertyChanging();
					this._Cancelled = value;
					this.SendPropertyChanged("Cancelled");
					this.OnCancelledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelReason", DbType="NVarChar(50)")]
		public string CancelReason
		{
			get
			{
				return this._CancelReason;
			}
			set
			{
				if ((this._CancelReason != value))
				{
					this.OnCancelReasonChanging(value);
					this.SendPropertyChanging();
					this._CancelReason = value;
					this.SendPropertyChanged("CancelReason");
					this.OnCancelReasonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInternational", DbType="Bit NOT NULL")]
		public bool IsInternational
		{
			get
			{
				return this._IsInternational;
			}
			set
			{
				if ((this._IsInternational != value))
				{
					this.OnIsInternationalChanging(value);
					this.SendPropertyChanging();
					this._IsInternational = value;
					this.SendPropertyChanged("IsInternational");
					this.OnIsInternationalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternationalCost", DbType="Float")]
		public System.Nullable<double> InternationalCost
		{
			get
			{
				return this._InternationalCost;
			}
			set
			{
				if ((this._InternationalCost != value))
				{
					this.OnInternationalCostChanging(value);
					this.SendPropertyChanging();
					this._InternationalCost = value;
					this.SendPropertyChanged("InternationalCost");
					this.OnInternationalCostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCurrency", DbType="NVarChar(10)")]
		public string SCurrency
		{
			get
			{
				return this._SCurrency;
			}
			set
			{
				if ((this._SCurrency != value))
				{
					this.OnSCurrencyChanging(value);
					this.SendPropertyChanging();
					this._SCurrency = value;
					this.SendPropertyChanged("SCurrency");
					this.OnSCurrencyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Completed", DbType="Bit NOT NULL")]
		public bool Completed
		{
			get
			{
				return this._Completed;
			}
			set
			{
				if ((this._Completed != value))
				{
					this.OnCompletedChanging(value);
					this.SendPropertyChanging();
					this._Completed = value;
					this.SendPropertyChanged("Completed");
					this.OnCompletedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchRate", DbType="Float NOT NULL")]
		public double ExchRate
		{
			get
			{
				return this._ExchRate;
			}
			set
			{
				if ((this._ExchRate != value))
				{
					this.OnExchRateChanging(value);
					this.SendPropertyChanging();
					this._ExchRate = value;
					this.SendPropertyChanged("ExchRate");
					this.OnExchRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POPO", DbType="Bit NOT NULL")]
		public bool POPO
		{
			get
			{
				return this._POPO;
			}
			set
			{
				if ((this._POPO != value))
				{
					this.OnPOPOChanging(value);
					this.SendPropertyChanging();
					this._POPO = value;
					this.SendPropertyChanged("POPO");
					this.OnPOPOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVCount", DbType="Int NOT NULL")]
		public int GRVCount
		{
			get
			{
				return this._GRVCount;
			}
			set
			{
				if ((this._GRVCount != value))
				{
					this.OnGRVCountChanging(value);
					this.SendPropertyChanging();
					this._GRVCount = value;
					this.SendPropertyChanged("GRVCount");
					this.OnGRVCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockList", DbType="NVarChar(50)")]
		public string StockList
		{
			get
			{
				return this._StockList;
			}
			set
			{
				if ((this._StockList != value))
				{
					this.OnStockListChanging(value);
					this.SendPropertyChanging();
					this._StockList = value;
					this.SendPropertyChanged("StockList");
					this.OnStockListChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsConsignment", DbType="Bit")]
		public System.Nullable<bool> IsConsignment
		{
			get
			{
				return this._IsConsignment;
			}
			set
			{
				if ((this._IsConsignment != value))
				{
					this.OnIsConsignmentChanging(value);
					this.SendPropertyChanging();
					this._IsConsignment = value;
					this.SendPropertyChanged("IsConsignment");
					this.OnIsConsignmentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseAddr2", DbType="Bit")]
		public System.Nullable<bool> UseAddr2
		{
			get
			{
				return this._UseAddr2;
			}
			set
			{
				if ((this._UseAddr2 != value))
				{
					this.OnUseAddr2Changing(value);
					this.SendPropertyChanging();
					this._UseAddr2 = value;
					this.SendPropertyChanged("UseAddr2");
					this.OnUseAddr2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPerc", DbType="Float NOT NULL")]
		public double DiscountPerc
		{
			get
			{
				return this._DiscountPerc;
			}
			set
			{
				if ((this._DiscountPerc != value))
				{
					this.OnDiscountPercChanging(value);
					this.SendPropertyChanging();
					this._DiscountPerc = value;
					this.SendPropertyChanged("DiscountPerc");
					this.OnDiscountPercChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternationalDiscount", DbType="Float NOT NULL")]
		public double InternationalDiscount
		{
			get
			{
				return this._InternationalDiscount;
			}
			set
			{
				if ((this._InternationalDiscount != value))
				{
					this.OnInternationalDiscountChanging(value);
					this.SendPropertyChanging();
					this._InternationalDiscount = value;
					this.SendPropertyChanged("InternationalDiscount");
					this.OnInternationalDiscountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OrderHeader_OrderLine", Storage="_OrderLines", ThisKey="OrderNumber", OtherKey="OrderNumber")]
		public EntitySet<OrderLine> OrderLines
		{
			get
			{
				return this._OrderLines;
			}
			set
			{
				this._OrderLines.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_OrderLines(OrderLine entity)
		{
			this.SendPropertyChanging();
			entity.OrderHeader = this;
		}
		
		private void detach_OrderLines(OrderLine entity)
		{
			this.SendPropertyChanging();
			entity.OrderHeader = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.QuoteHeader")]
	public partial class QuoteHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _QuoteNumber;
		
		private System.Nullable<System.DateTime> _QuoteDate;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private string _OrderNumber;
		
		private string _JobNumber;
		
		private string _InvoiceNumber;
		
		private string _User;
		
		private double _Inclusive;
		
		private bool _Accepted;
		
		private bool _Invoiced;
		
		private bool _TransactionClosed;
		
		private bool _DNPrinted;
		
		private EntitySet<QuoteLine> _QuoteLines;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnQuoteNumberChanging(string value);
    partial void OnQuoteNumberChanged();
    partial void OnQuoteDateChanging(System.Nullable<System.DateTime> value);
    partial void OnQuoteDateChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnCustomerNameChanging(string value);
    partial void OnCustomerNameChanged();
    partial void OnAddress1Changing(string value);
    partial void OnAddress1Changed();
    partial void OnAddress2Changing(string value);
    partial void OnAddress2Changed();
    partial void OnAddress3Changing(string value);
    partial void OnAddress3Changed();
    partial void OnAddress4Changing(string value);
    partial void OnAddress4Changed();
    partial void OnAddressCodeChanging(string value);
    partial void OnAddressCodeChanged();
    partial void OnOrderNumberChanging(string value);
    partial void OnOrderNumberChanged();
    partial void OnJobNumberChanging(string value);
    partial void OnJobNumberChanged();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    partial void OnUserChanging(string value);
    partial void OnUserChanged();
    partial void OnInclusiveChanging(double value);
    partial void OnInclusiveChanged();
    partial void OnAcceptedChanging(bool value);
    partial void OnAcceptedChanged();
    partial void OnInvoicedChanging(bool value);
    partial void OnInvoicedChanged();
    partial void OnTransactionClosedChanging(bool value);
    partial void OnTransactionClosedChanged();
    partial void OnDNPrintedChanging(bool value);
    partial void OnDNPrintedChanged();
    #endregion
		
		public QuoteHeader()
		{
			this._QuoteLines = new EntitySet<QuoteLine>(new Action<QuoteLine>(this.attach_QuoteLines), new Action<QuoteLine>(this.detach_QuoteLines));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteNumber", DbType="NVarChar(50)")]
		public string QuoteNumber
		{
			get
			{
				return this._QuoteNumber;
			}
			set
			{
				if ((this._QuoteNumber != value))
				{
					this.OnQuoteNumberChanging(value);
					this.SendPropertyChanging();
					this._QuoteNumber = value;
					this.SendPropertyChanged("QuoteNumber");
					this.OnQuoteNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> QuoteDate
		{
			get
			{
				return this._QuoteDate;
			}
			set
			{
				if ((this._QuoteDate != value))
				{
					this.OnQuoteDateChanging(value);
					this.SendPropertyChanging();
					this._QuoteDate = value;
					this.SendPropertyChanged("QuoteDate");
					this.OnQuoteDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this.OnCustomerNumberChanging(value);
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
					this.OnCustomerNumberChanged();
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
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
					this.OnCustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(50)")]
		public string Address1
		{
			get
			{
				return this._Address1;
			}
			set
			{
				if ((this._Address1 != value))
				{
					this.OnAddress1Changing(value);
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
					this.OnAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(50)")]
		public string Address2
		{
			get
			{
				return this._Address2;
			}
			set
			{
				if ((this._Address2 != value))
				{
					this.OnAddress2Changing(value);
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
					this.OnAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(50)")]
		public string Address3
		{
			get
			{
				return this._Address3;
			}
			set
			{
				if ((this._Address3 != value))
				{
					this.OnAddress3Changing(value);
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
					this.OnAddress3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(50)")]
		public string Address4
		{
			get
			{
				return this._Address4;
			}
			set
			{
				if ((this._Address4 != value))
				{
					this.OnAddress4Changing(value);
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
					this.OnAddress4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50)")]
		public string AddressCode
		{
			get
			{
				return this._AddressCode;
			}
			set
			{
				if ((this._AddressCode != value))
				{
					this.OnAddressCodeChanging(value);
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
					this.OnAddressCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="NVarChar(50)")]
		public string OrderNumber
		{
			get
			{
				return this._OrderNumber;
			}
			set
			{
				if ((this._OrderNumber != value))
				{
					this.OnOrderNumberChanging(value);
					this.SendPropertyChanging();
					this._OrderNumber = value;
					this.SendPropertyChanged("OrderNumber");
					this.OnOrderNumberChanged();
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
					this.SendPropertyChanging();
					this._JobNumber = value;
					this.SendPropertyChanged("JobNumber");
					this.OnJobNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(30)")]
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
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
					this.OnInvoiceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this.OnUserChanging(value);
					this.SendPropertyChanging();
					this._User = value;
					this.SendPropertyChanged("User");
					this.OnUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Float NOT NULL")]
		public double Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this.OnInclusiveChanging(value);
					this.SendPropertyChanging();
					this._Inclusive = value;
					this.SendPropertyChanged("Inclusive");
					this.OnInclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Accepted", DbType="Bit NOT NULL")]
		public bool Accepted
		{
			get
			{
				return this._Accepted;
			}
			set
			{
				if ((this._Accepted != value))
				{
					this.OnAcceptedChanging(value);
					this.SendPropertyChanging();
					this._Accepted = value;
					this.SendPropertyChanged("Accepted");
					this.OnAcceptedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invoiced", DbType="Bit NOT NULL")]
		public bool Invoiced
		{
			get
			{
				return this._Invoiced;
			}
			set
			{
				if ((this._Invoiced != value))
				{
					this.OnInvoicedChanging(value);
					this.SendPropertyChanging();
					this._Invoiced = value;
					this.SendPropertyChanged("Invoiced");
					this.OnInvoicedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit NOT NULL")]
		public bool TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					this.OnTransactionClosedChanging(value);
					this.SendPropertyChanging();
					this._TransactionClosed = value;
					this.SendPropertyChanged("TransactionClosed");
					this.OnTransactionClosedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DNPrinted", DbType="Bit NOT NULL")]
		public bool DNPrinted
		{
			get
			{
				return this._DNPrinted;
			}
			set
			{
				if ((this._DNPrinted != value))
				{
					this.OnDNPrintedChanging(value);
					this.SendPropertyChanging();
					this._DNPrinted = value;
					this.SendPropertyChanged("DNPrinted");
					this.OnDNPrintedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="QuoteHeader_QuoteLine", Storage="_QuoteLines", ThisKey="QuoteNumber", OtherKey="QuoteNumber")]
		public EntitySet<QuoteLine> QuoteLines
		{
			get
			{
				return this._QuoteLines;
			}
			set
			{
				this._QuoteLines.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_QuoteLines(QuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.QuoteHeader = this;
		}
		
		private void detach_QuoteLines(QuoteLine entity)
		{
			this.SendPropertyChanging();
			entity.QuoteHeader = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryBackOrder")]
	public partial class InventoryBackOrder : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _BONumber;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private string _PartNumber;
		
		private System.Nullable<System.DateTime> _RequiredDate;
		
		private string _OrderUser;
		
		private double _Inclusive;
		
		private bool _Closed;
		
		private System.Nullable<System.DateTime> _ClosedDate;
		
		private bool _Cancelled;
		
		private string _CancelledBy;
		
		private bool _Completed;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnBONumberChanging(string value);
    partial void OnBONumberChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnCustomerNameChanging(string value);
    partial void OnCustomerNameChanged();
    partial void OnAddress1Changing(string value);
    partial void OnAddress1Changed();
    partial void OnAddress2Changing(string value);
    partial void OnAddress2Changed();
    partial void OnAddress3Changing(string value);
    partial void OnAddress3Changed();
    partial void OnAddress4Changing(string value);
    partial void OnAddress4Changed();
    partial void OnAddressCodeChanging(string value);
    partial void OnAddressCodeChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnRequiredDateChanging(System.Nullable<System.DateTime> value);
    partial void OnRequiredDateChanged();
    partial void OnOrderUserChanging(string value);
    partial void OnOrderUserChanged();
    partial void OnInclusiveChanging(double value);
    partial void OnInclusiveChanged();
    partial void OnClosedChanging(bool value);
    partial void OnClosedChanged();
    partial void OnClosedDateChanging(System.Nullable<System.DateTime> value);
    partial void OnClosedDateChanged();
    partial void OnCancelledChanging(bool value);
    partial void OnCancelledChanged();
    partial void OnCancelledByChanging(string value);
    partial void OnCancelledByChanged();
    partial void OnCompletedChanging(bool value);
    partial void OnCompletedChanged();
    #endregion
		
		public InventoryBackOrder()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BONumber", DbType="NVarChar(50)")]
		public string BONumber
		{
			get
			{
				return this._BONumber;
			}
			set
			{
				if ((this._BONumber != value))
				{
					this.OnBONumberChanging(value);
					this.SendPropertyChanging();
					this._BONumber = value;
					this.SendPropertyChanged("BONumber");
					this.OnBONumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this.OnCustomerNumberChanging(value);
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
					this.OnCustomerNumberChanged();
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
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
					this.OnCustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(50)")]
		public string Address1
		{
			get
			{
				return this._Address1;
			}
			set
			{
				if ((this._Address1 != value))
				{
					this.OnAddress1Changing(value);
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
					this.OnAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(50)")]
		public string Address2
		{
			get
			{
				return this._Address2;
			}
			set
			{
				if ((this._Address2 != value))
				{
					this.OnAddress2Changing(value);
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
					this.OnAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(50)")]
		public string Address3
		{
			get
			{
				return this._Address3;
			}
			set
			{
				if ((this._Address3 != value))
				{
					this.OnAddress3Changing(value);
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
					this.OnAddress3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(50)")]
		public string Address4
		{
			get
			{
				return this._Address4;
			}
			set
			{
				if ((this._Address4 != value))
				{
					this.OnAddress4Changing(value);
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
					this.OnAddress4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50)")]
		public string AddressCode
		{
			get
			{
				return this._AddressCode;
			}
			set
			{
				if ((this._AddressCode != value))
				{
					this.OnAddressCodeChanging(value);
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
					this.OnAddressCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequiredDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RequiredDate
		{
			get
			{
				return this._RequiredDate;
			}
			set
			{
				if ((this._RequiredDate != value))
				{
					this.OnRequiredDateChanging(value);
					this.SendPropertyChanging();
					this._RequiredDate = value;
					this.SendPropertyChanged("RequiredDate");
					this.OnRequiredDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderUser", DbType="NVarChar(50)")]
		public string OrderUser
		{
			get
			{
				return this._OrderUser;
			}
			set
			{
				if ((this._OrderUser != value))
				{
					this.OnOrderUserChanging(value);
					this.SendPropertyChanging();
					this._OrderUser = value;
					this.SendPropertyChanged("OrderUser");
					this.OnOrderUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Float NOT NULL")]
		public double Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this.OnInclusiveChanging(value);
					this.SendPropertyChanging();
					this._Inclusive = value;
					this.SendPropertyChanged("Inclusive");
					this.OnInclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Closed", DbType="Bit NOT NULL")]
		public bool Closed
		{
			get
			{
				return this._Closed;
			}
			set
			{
				if ((this._Closed != value))
				{
					this.OnClosedChanging(value);
					this.SendPropertyChanging();
					this._Closed = value;
					this.SendPropertyChanged("Closed");
					this.OnClosedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClosedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ClosedDate
		{
			get
			{
				return this._ClosedDate;
			}
			set
			{
				if ((this._ClosedDate != value))
				{
					this.OnClosedDateChanging(value);
					this.SendPropertyChanging();
					this._ClosedDate = value;
					this.SendPropertyChanged("ClosedDate");
					this.OnClosedDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cancelled", DbType="Bit NOT NULL")]
		public bool Cancelled
		{
			get
			{
				return this._Cancelled;
			}
			set
			{
				if ((this._Cancelled != value))
				{
					this.OnCancelledChanging(value);
					this.SendPropertyChanging();
					this._Cancelled = value;
					this.SendPropertyChanged("Cancelled");
					this.OnCancelledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelledBy", DbType="NVarChar(50)")]
		public string CancelledBy
		{
			get
			{
				return this._CancelledBy;
			}
			set
			{
				if ((this._CancelledBy != value))
				{
					this.OnCancelledByChanging(value);
					this.SendPropertyChanging();
					this._CancelledBy = value;
					this.SendPropertyChanged("CancelledBy");
					this.OnCancelledByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Completed", DbType="Bit NOT NULL")]
		public bool Completed
		{
			get
			{
				return this._Completed;
			}
			set
			{
				if ((this._Completed != value))
				{
					this.OnCompletedChanging(value);
					this.SendPropertyChanging();
					this._Completed = value;
					this.SendPropertyChanged("Completed");
					this.OnCompletedChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryBackOrderLine")]
	public partial class InventoryBackOrderLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _BONumber;
		
		private string _PartNumber;
		
		private string _AliasItemcode;
		
		private System.Nullable<int> _SupplierID;
		
		private System.Nullable<double> _RequiredQty;
		
		private System.Nullable<double> _InvoiceQty;
		
		private System.Nullable<double> _ReceivedQty;
		
		private System.Nullable<double> _OutstandingQty;
		
		private System.Nullable<bool> _Ordered;
		
		private System.Nullable<bool> _OrderPlaced;
		
		private System.Nullable<System.DateTime> _OrderPlacedDate;
		
		private string _PONumber;
		
		private System.Nullable<System.DateTime> _ExpectedDate;
		
		private System.Nullable<bool> _GRVed;
		
		private string _GRVNumber;
		
		private System.Nullable<System.DateTime> _GRVDate;
		
		private System.Nullable<bool> _Invoiced;
		
		private string _InvoiceNumber;
		
		private System.Nullable<bool> _CustDelivered;
		
		private System.Nullable<System.DateTime> _DeliverDate;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnBONumberChanging(string value);
    partial void OnBONumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnAliasItemcodeChanging(string value);
    partial void OnAliasItemcodeChanged();
    partial void OnSupplierIDChanging(System.Nullable<int> value);
    partial void OnSupplierIDChanged();
    partial void OnRequiredQtyChanging(System.Nullable<double> value);
    partial void OnRequiredQtyChanged();
    partial void OnInvoiceQtyChanging(System.Nullable<double> value);
    partial void OnInvoiceQtyChanged();
    partial void OnReceivedQtyChanging(System.Nullable<double> value);
    partial void OnReceivedQtyChanged();
    partial void OnOutstandingQtyChanging(System.Nullable<double> value);
    partial void OnOutstandingQtyChanged();
    partial void OnOrderedChanging(System.Nullable<bool> value);
    partial void OnOrderedChanged();
    partial void OnOrderPlacedChanging(System.Nullable<bool> value);
    partial void OnOrderPlacedChanged();
    partial void OnOrderPlacedDateChanging(System.Nullable<System.DateTime> value);
    partial void OnOrderPlacedDateChanged();
    partial void OnPONumberChanging(string value);
    partial void OnPONumberChanged();
    partial void OnExpectedDateChanging(System.Nullable<System.DateTime> value);
    partial void OnExpectedDateChanged();
    partial void OnGRVedChanging(System.Nullable<bool> value);
    partial void OnGRVedChanged();
    partial void OnGRVNumberChanging(string value);
    partial void OnGRVNumberChanged();
    partial void OnGRVDateChanging(System.Nullable<System.DateTime> value);
    partial void OnGRVDateChanged();
    partial void OnInvoicedChanging(System.Nullable<bool> value);
    partial void OnInvoicedChanged();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    partial void OnCustDeliveredChanging(System.Nullable<bool> value);
    partial void OnCustDeliveredChanged();
    partial void OnDeliverDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDeliverDateChanged();
    #endregion
		
		public InventoryBackOrderLine()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BONumber", DbType="NVarChar(50)")]
		public string BONumber
		{
			get
			{
				return this._BONumber;
			}
			set
			{
				if ((this._BONumber != value))
				{
					this.OnBONumberChanging(value);
					this.SendPropertyChanging();
					this._BONumber = value;
					this.SendPropertyChanged("BONumber");
					this.OnBONumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemcode", DbType="NVarChar(50)")]
		public string AliasItemcode
		{
			get
			{
				return this._AliasItemcode;
			}
			set
			{
				if ((this._AliasItemcode != value))
				{
					this.OnAliasItemcodeChanging(value);
					this.SendPropertyChanging();
					this._AliasItemcode = value;
					this.SendPropertyChanged("AliasItemcode");
					this.OnAliasItemcodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierID", DbType="Int")]
		public System.Nullable<int> SupplierID
		{
			get
			{
				return this._SupplierID;
			}
			set
			{
				if ((this._SupplierID != value))
				{
					this.OnSupplierIDChanging(value);
					this.SendPropertyChanging();
					this._SupplierID = value;
					this.SendPropertyChanged("SupplierID");
					this.OnSupplierIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequiredQty", DbType="Float")]
		public System.Nullable<double> RequiredQty
		{
			get
			{
				return this._RequiredQty;
			}
			set
			{
				if ((this._RequiredQty != value))
				{
					this.OnRequiredQtyChanging(value);
					this.SendPropertyChanging();
					this._RequiredQty = value;
					this.SendPropertyChanged("RequiredQty");
					this.OnRequiredQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Float")]
		public System.Nullable<double> InvoiceQty
		{
			get
			{
				return this._InvoiceQty;
			}
			set
			{
				if ((this._InvoiceQty != value))
				{
					this.OnInvoiceQtyChanging(value);
					this.SendPropertyChanging();
					this._InvoiceQty = value;
					this.SendPropertyChanged("InvoiceQty");
					this.OnInvoiceQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedQty", DbType="Float")]
		public System.Nullable<double> ReceivedQty
		{
			get
			{
				return this._ReceivedQty;
			}
			set
			{
				if ((this._ReceivedQty != value))
				{
					this.OnReceivedQtyChanging(value);
					this.SendPropertyChanging();
					this._ReceivedQty = value;
					this.SendPropertyChanged("ReceivedQty");
					this.OnReceivedQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutstandingQty", DbType="Float")]
		public System.Nullable<double> OutstandingQty
		{
			get
			{
				return this._OutstandingQty;
			}
			set
			{
				if ((this._OutstandingQty != value))
				{
					this.OnOutstandingQtyChanging(value);
					this.SendPropertyChanging();
					this._OutstandingQty = value;
					this.SendPropertyChanged("OutstandingQty");
					this.OnOutstandingQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ordered", DbType="Bit")]
		public System.Nullable<bool> Ordered
		{
			get
			{
				return this._Ordered;
			}
			set
			{
				if ((this._Ordered != value))
				{
					this.OnOrderedChanging(value);
					this.SendPropertyChanging();
					this._Ordered = value;
					this.SendPropertyChanged("Ordered");
					this.OnOrderedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderPlaced", DbType="Bit")]
		public System.Nullable<bool> OrderPlaced
		{
			get
			{
				return this._OrderPlaced;
			}
			set
			{
				if ((this._OrderPlaced != value))
				{
					this.OnOrderPlacedChanging(value);
					this.SendPropertyChanging();
					this._OrderPlaced = value;
					this.SendPropertyChanged("OrderPlaced");
					this.OnOrderPlacedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderPlacedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> OrderPlacedDate
		{
			get
			{
				return this._OrderPlacedDate;
			}
			set
			{
				if ((this._OrderPlacedDate != value))
				{
					this.OnOrderPlacedDateChanging(value);
					this.SendPropertyChanging();
					this._OrderPlacedDate = value;
					this.SendPropertyChanged("OrderPlacedDate");
					this.OnOrderPlacedDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONumber", DbType="NVarChar(50)")]
		public string PONumber
		{
			get
			{
				return this._PONumber;
			}
			set
			{
				if ((this._PONumber != value))
				{
					this.OnPONumberChanging(value);
					this.SendPropertyChanging();
					this._PONumber = value;
					this.SendPropertyChanged("PONumber");
					this.OnPONumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpectedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ExpectedDate
		{
			get
			{
				return this._ExpectedDate;
			}
			set
			{
				if ((this._ExpectedDate != value))
				{
					this.OnExpectedDateChanging(value);
					this.SendPropertyChanging();
					this._ExpectedDate = value;
					this.SendPropertyChanged("ExpectedDate");
					this.OnExpectedDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVed", DbType="Bit")]
		public System.Nullable<bool> GRVed
		{
			get
			{
				return this._GRVed;
			}
			set
			{
				if ((this._GRVed != value))
				{
					this.OnGRVedChanging(value);
					this.SendPropertyChanging();
					this._GRVed = value;
					this.SendPropertyChanged("GRVed");
					this.OnGRVedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(50)")]
		public string GRVNumber
		{
			get
			{
				return this._GRVNumber;
			}
			set
			{
				if ((this._GRVNumber != value))
				{
					this.OnGRVNumberChanging(value);
					this.SendPropertyChanging();
					this._GRVNumber = value;
					this.SendPropertyChanged("GRVNumber");
					this.OnGRVNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> GRVDate
		{
			get
			{
				return this._GRVDate;
			}
			set
			{
				if ((this._GRVDate != value))
				{
					this.OnGRVDateChanging(value);
					this.SendPropertyChanging();
					this._GRVDate = value;
					this.SendPropertyChanged("GRVDate");
					this.OnGRVDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invoiced", DbType="Bit")]
		public System.Nullable<bool> Invoiced
		{
			get
			{
				return this._Invoiced;
			}
			set
			{
				if ((this._Invoiced != value))
				{
					this.OnInvoicedChanging(value);
					this.SendPropertyChanging();
					this._Invoiced = value;
					this.SendPropertyChanged("Invoiced");
					this.OnInvoicedChanged();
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
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
					this.OnInvoiceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustDelivered", DbType="Bit")]
		public System.Nullable<bool> CustDelivered
		{
			get
			{
				return this._CustDelivered;
			}
			set
			{
				if ((this._CustDelivered != value))
				{
					this.OnCustDeliveredChanging(value);
					this.SendPropertyChanging();
					this._CustDelivered = value;
					this.SendPropertyChanged("CustDelivered");
					this.OnCustDeliveredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliverDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeliverDate
		{
			get
			{
				return this._DeliverDate;
			}
			set
			{
				if ((this._DeliverDate != value))
				{
					this.OnDeliverDateChanging(value);
					this.SendPropertyChanging();
					this._DeliverDate = value;
					this.SendPropertyChanged("DeliverDate");
					this.OnDeliverDateChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GRVHeader")]
	public partial class GRVHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GRVID;
		
		private string _GRVNumber;
		
		private string _SupplierNumber;
		
		private string _SupplierName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _InvoiceNo;
		
		private string _WarehouseShortName;
		
		private System.Nullable<double> _Exclusive;
		
		private System.Nullable<double> _VAT;
		
		private System.Nullable<double> _Inclusive;
		
		private System.Nullable<double> _DiscountPerc;
		
		private System.Nullable<bool> _IsConsignment;
		
		private System.Nullable<bool> _PreGrv;
		
		private System.Nullable<bool> _ImportCostsDone;
		
		private EntitySet<GRVLine> _GRVLines;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnGRVIDChanging(int value);
    partial void OnGRVIDChanged();
    partial void OnGRVNumberChanging(string value);
    partial void OnGRVNumberChanged();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnSupplierNameChanging(string value);
    partial void OnSupplierNameChanged();
    partial void OnAddress1Changing(string value);
    partial void OnAddress1Changed();
    partial void OnAddress2Changing(string value);
    partial void OnAddress2Changed();
    partial void OnAddress3Changing(string value);
    partial void OnAddress3Changed();
    partial void OnAddress4Changing(string value);
    partial void OnAddress4Changed();
    partial void OnAddressCodeChanging(string value);
    partial void OnAddressCodeChanged();
    partial void OnDeliveryDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDeliveryDateChanged();
    partial void OnInvoiceNoChanging(string value);
    partial void OnInvoiceNoChanged();
    partial void OnWarehouseShortNameChanging(string value);
    partial void OnWarehouseShortNameChanged();
    partial void OnExclusiveChanging(System.Nullable<double> value);
    partial void OnExclusiveChanged();
    partial void OnVATChanging(System.Nullable<double> value);
    partial void OnVATChanged();
    partial void OnInclusiveChanging(System.Nullable<double> value);
    partial void OnInclusiveChanged();
    partial void OnDiscountPercChanging(System.Nullable<double> value);
    partial void OnDiscountPercChanged();
    partial void OnIsConsignmentChanging(System.Nullable<bool> value);
    partial void OnIsConsignmentChanged();
    partial void OnPreGrvChanging(System.Nullable<bool> value);
    partial void OnPreGrvChanged();
    partial void OnImportCostsDoneChanging(System.Nullable<bool> value);
    partial void OnImportCostsDoneChanged();
    #endregion
		
		public GRVHeader()
		{
			this._GRVLines = new EntitySet<GRVLine>(new Action<GRVLine>(this.attach_GRVLines), new Action<GRVLine>(this.detach_GRVLines));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int GRVID
		{
			get
			{
				return this._GRVID;
			}
			set
			{
				if ((this._GRVID != value))
				{
					this.OnGRVIDChanging(value);
					this.SendPropertyChanging();
					this._GRVID = value;
					this.SendPropertyChanged("GRVID");
					this.OnGRVIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(50)")]
		public string GRVNumber
		{
			get
			{
				return this._GRVNumber;
			}
			set
			{
				if ((this._GRVNumber != value))
				{
					this.OnGRVNumberChanging(value);
					this.SendPropertyChanging();
					this._GRVNumber = value;
					this.SendPropertyChanged("GRVNumber");
					this.OnGRVNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
		public string SupplierNumber
		{
			get
			{
				return this._SupplierNumber;
			}
			set
			{
				if ((this._SupplierNumber != value))
				{
					this.OnSupplierNumberChanging(value);
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
					this.OnSupplierNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(100)")]
		public string SupplierName
		{
			get
			{
				return this._SupplierName;
			}
			set
			{
				if ((this._SupplierName != value))
				{
					this.OnSupplierNameChanging(value);
					this.SendPropertyChanging();
					this._SupplierName = value;
					this.SendPropertyChanged("SupplierName");
					this.OnSupplierNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(50)")]
		public string Address1
		{
			get
			{
				return this._Address1;
			}
			set
			{
				if ((this._Address1 != value))
				{
					this.OnAddress1Changing(value);
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
					this.OnAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(50)")]
		public string Address2
		{
			get
			{
				return this._Address2;
			}
			set
			{
				if ((this._Address2 != value))
				{
					this.OnAddress2Changing(value);
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
					this.OnAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(50)")]
		public string Address3
		{
			get
			{
				return this._Address3;
			}
			set
			{
				if ((this._Address3 != value))
				{
					this.OnAddress3Changing(value);
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
					this.OnAddress3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(50)")]
		public string Address4
		{
			get
			{
				return this._Address4;
			}
			set
			{
				if ((this._Address4 != value))
				{
					this.OnAddress4Changing(value);
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
					this.OnAddress4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50)")]
		public string AddressCode
		{
			get
			{
				return this._AddressCode;
			}
			set
			{
				if ((this._AddressCode != value))
				{
					this.OnAddressCodeChanging(value);
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
					this.OnAddressCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeliveryDate
		{
			get
			{
				return this._DeliveryDate;
			}
			set
			{
				if ((this._DeliveryDate != value))
				{
					this.OnDeliveryDateChanging(value);
					this.SendPropertyChanging();
					this._DeliveryDate = value;
					this.SendPropertyChanged("DeliveryDate");
					this.OnDeliveryDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNo", DbType="NVarChar(50)")]
		public string InvoiceNo
		{
			get
			{
				return this._InvoiceNo;
			}
			set
			{
				if ((this._InvoiceNo != value))
				{
					this.OnInvoiceNoChanging(value);
					this.SendPropertyChanging();
					this._InvoiceNo = value;
					this.SendPropertyChanged("InvoiceNo");
					this.OnInvoiceNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseShortName", DbType="NVarChar(20)")]
		public string WarehouseShortName
		{
			get
			{
				return this._WarehouseShortName;
			}
			set
			{
				if ((this._WarehouseShortName != value))
				{
					this.OnWarehouseShortNameChanging(value);
					this.SendPropertyChanging();
					this._WarehouseShortName = value;
					this.SendPropertyChanged("WarehouseShortName");
					this.OnWarehouseShortNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exclusive", DbType="Float")]
		public System.Nullable<double> Exclusive
		{
			get
			{
				return this._Exclusive;
			}
			set
			{
				if ((this._Exclusive != value))
				{
					this.OnExclusiveChanging(value);
					this.SendPropertyChanging();
					this._Exclusive = value;
					this.SendPropertyChanged("Exclusive");
					this.OnExclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Float")]
		public System.Nullable<double> VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					this.OnVATChanging(value);
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
					this.OnVATChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Float")]
		public System.Nullable<double> Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this.OnInclusiveChanging(value);
					this.SendPropertyChanging();
					this._Inclusive = value;
					this.SendPropertyChanged("Inclusive");
					this.OnInclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPerc", DbType="Float")]
		public System.Nullable<double> DiscountPerc
		{
			get
			{
				return this._DiscountPerc;
			}
			set
			{
				if ((this._DiscountPerc != value))
				{
					this.OnDiscountPercChanging(value);
					this.SendPropertyChanging();
					this._DiscountPerc = value;
					this.SendPropertyChanged("DiscountPerc");
					this.OnDiscountPercChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsConsignment", DbType="Bit")]
		public System.Nullable<bool> IsConsignment
		{
			get
			{
				return this._IsConsignment;
			}
			set
			{
				if ((this._IsConsignment != value))
				{
					this.OnIsConsignmentChanging(value);
					this.SendPropertyChanging();
					this._IsConsignment = value;
					this.SendPropertyChanged("IsConsignment");
					this.OnIsConsignmentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreGrv", DbType="Bit")]
		public System.Nullable<bool> PreGrv
		{
			get
			{
				return this._PreGrv;
			}
			set
			{
				if ((this._PreGrv != value))
				{
					this.OnPreGrvChanging(value);
					this.SendPropertyChanging();
					this._PreGrv = value;
					this.SendPropertyChanged("PreGrv");
					this.OnPreGrvChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportCostsDone", DbType="Bit")]
		public System.Nullable<bool> ImportCostsDone
		{
			get
			{
				return this._ImportCostsDone;
			}
			set
			{
				if ((this._ImportCostsDone != value))
				{
					this.OnImportCostsDoneChanging(value);
					this.SendPropertyChanging();
					this._ImportCostsDone = value;
					this.SendPropertyChanged("ImportCostsDone");
					this.OnImportCostsDoneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GRVHeader_GRVLine", Storage="_GRVLines", ThisKey="GRVNumber", OtherKey="GRVNumber")]
		public EntitySet<GRVLine> GRVLines
		{
			get
			{
				return this._GRVLines;
			}
			set
			{
				this._GRVLines.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_GRVLines(GRVLine entity)
		{
			this.SendPropertyChanging();
			entity.GRVHeader = this;
		}
		
		private void detach_GRVLines(GRVLine entity)
		{
			this.SendPropertyChanging();
			entity.GRVHeader = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransfersIBTHeader")]
	public partial class TransfersIBTHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _IBTNumber;
		
		private System.Nullable<System.DateTime> _IBTDate;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private string _VATNumber;
		
		private string _OrderNumber;
		
		private double _VAT;
		
		private double _Inclusive;
		
		private bool _IsConsignment;
		
		private bool _Processed;
		
		private bool _TransactionClosed;
		
		private System.Nullable<bool> _TransactionCancelled;
		
		private string _CancelReason;
		
		private System.Nullable<bool> _BranchGRV;
		
		private string _BranchGRVNumber;
		
		private EntitySet<TransfersIBTLine> _TransfersIBTLines;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnIBTNumberChanging(string value);
    partial void OnIBTNumberChanged();
    partial void OnIBTDateChanging(System.Nullable<System.DateTime> value);
    partial void OnIBTDateChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnCustomerNameChanging(string value);
    partial void OnCustomerNameChanged();
    partial void OnAddress1Changing(string value);
    partial void OnAddress1Changed();
    partial void OnAddress2Changing(string value);
    partial void OnAddress2Changed();
    partial void OnAddress3Changing(string value);
    partial void OnAddress3Changed();
    partial void OnAddress4Changing(string value);
    partial void OnAddress4Changed();
    partial void OnAddressCodeChanging(string value);
    partial void OnAddressCodeChanged();
    partial void OnVATNumberChanging(string value);
    partial void OnVATNumberChanged();
    partial void OnOrderNumberChanging(string value);
    partial void OnOrderNumberChanged();
    partial void OnVATChanging(double value);
    partial void OnVATChanged();
    partial void OnInclusiveChanging(double value);
    partial void OnInclusiveChanged();
    partial void OnIsConsignmentChanging(bool value);
    partial void OnIsConsignmentChanged();
    partial void OnProcessedChanging(bool value);
    partial void OnProcessedChanged();
    partial void OnTransactionClosedChanging(bool value);
    partial void OnTransactionClosedChanged();
    partial void OnTransactionCancelledChanging(System.Nullable<bool> value);
    partial void OnTransactionCancelledChanged();
    partial void OnCancelReasonChanging(string value);
    partial void OnCancelReasonChanged();
    partial void OnBranchGRVChanging(System.Nullable<bool> value);
    partial void OnBranchGRVChanged();
    partial void OnBranchGRVNumberChanging(string value);
    partial void OnBranchGRVNumberChanged();
    #endregion
		
		public TransfersIBTHeader()
		{
			this._TransfersIBTLines = new EntitySet<TransfersIBTLine>(new Action<TransfersIBTLine>(this.attach_TransfersIBTLines), new Action<TransfersIBTLine>(this.detach_TransfersIBTLines));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string IBTNumber
		{
			get
			{
				return this._IBTNumber;
			}
			set
			{
				if ((this._IBTNumber != value))
				{
					this.OnIBTNumberChanging(value);
					this.SendPropertyChanging();
					this._IBTNumber = value;
					this.SendPropertyChanged("IBTNumber");
					this.OnIBTNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> IBTDate
		{
			get
			{
				return this._IBTDate;
			}
			set
			{
				if ((this._IBTDate != value))
				{
					this.OnIBTDateChanging(value);
					this.SendPropertyChanging();
					this._IBTDate = value;
					this.SendPropertyChanged("IBTDate");
					this.OnIBTDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this.OnCustomerNumberChanging(value);
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
					this.OnCustomerNumberChanged();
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
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
					this.OnCustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(50)")]
		public string Address1
		{
			get
			{
				return this._Address1;
			}
			set
			{
				if ((this._Address1 != value))
				{
					this.OnAddress1Changing(value);
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
					this.OnAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(50)")]
		public string Address2
		{
			get
			{
				return this._Address2;
			}
			set
			{
				if ((this._Address2 != value))
				{
					this.OnAddress2Changing(value);
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
					this.OnAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(50)")]
		public string Address3
		{
			get
			{
				return this._Address3;
			}
			set
			{
				if ((this._Address3 != value))
				{
					this.OnAddress3Changing(value);
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
					this.OnAddress3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(50)")]
		public string Address4
		{
			get
			{
				return this._Address4;
			}
			set
			{
				if ((this._Address4 != value))
				{
					this.OnAddress4Changing(value);
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
					this.OnAddress4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50)")]
		public string AddressCode
		{
			get
			{
				return this._AddressCode;
			}
			set
			{
				if ((this._AddressCode != value))
				{
					this.OnAddressCodeChanging(value);
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
					this.OnAddressCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATNumber", DbType="NVarChar(50)")]
		public string VATNumber
		{
			get
			{
				return this._VATNumber;
			}
			set
			{
				if ((this._VATNumber != value))
				{
					this.OnVATNumberChanging(value);
					this.SendPropertyChanging();
					this._VATNumber = value;
					this.SendPropertyChanged("VATNumber");
					this.OnVATNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="NVarChar(50)")]
		public string OrderNumber
		{
			get
			{
				return this._OrderNumber;
			}
			set
			{
				if ((this._OrderNumber != value))
				{
					this.OnOrderNumberChanging(value);
					this.SendPropertyChanging();
					this._OrderNumber = value;
					this.SendPropertyChanged("OrderNumber");
					this.OnOrderNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Float NOT NULL")]
		public double VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					this.OnVATChanging(value);
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
					this.OnVATChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Float NOT NULL")]
		public double Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this.OnInclusiveChanging(value);
					this.SendPropertyChanging();
					this._Inclusive = value;
					this.SendPropertyChanged("Inclusive");
					this.OnInclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsConsignment", DbType="Bit NOT NULL")]
		public bool IsConsignment
		{
			get
			{
				return this._IsConsignment;
			}
			set
			{
				if ((this._IsConsignment != value))
				{
					this.OnIsConsignmentChanging(value);
					this.SendPropertyChanging();
					this._IsConsignment = value;
					this.SendPropertyChanged("IsConsignment");
					this.OnIsConsignmentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Bit NOT NULL")]
		public bool Processed
		{
			get
			{
				return this._Processed;
			}
			set
			{
				if ((this._Processed != value))
				{
					this.OnProcessedChanging(value);
					this.SendPropertyChanging();
					this._Processed = value;
					this.SendPropertyChanged("Processed");
					this.OnProcessedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit NOT NULL")]
		public bool TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					this.OnTransactionClosedChanging(value);
					this.SendPropertyChanging();
					this._TransactionClosed = value;
					this.SendPropertyChanged("TransactionClosed");
					this.OnTransactionClosedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionCancelled", DbType="Bit")]
		public System.Nullable<bool> TransactionCancelled
		{
			get
			{
				return this._TransactionCancelled;
			}
			set
			{
				if ((this._TransactionCancelled != value))
				{
					this.OnTransactionCancelledChanging(value);
					this.SendPropertyChanging();
					this._TransactionCancelled = value;
					this.SendPropertyChanged("TransactionCancelled");
					this.OnTransactionCancelledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelReason", DbType="NVarChar(50)")]
		public string CancelReason
		{
			get
			{
				return this._CancelReason;
			}
			set
			{
				if ((this._CancelReason != value))
				{
					this.OnCancelReasonChanging(value);
					this.SendPropertyChanging();
					this._CancelReason = value;
					this.SendPropertyChanged("CancelReason");
					this.OnCancelReasonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchGRV", DbType="Bit")]
		public System.Nullable<bool> BranchGRV
		{
			get
			{
				return this._BranchGRV;
			}
			set
			{
				if ((this._BranchGRV != value))
				{
					this.OnBranchGRVChanging(value);
					this.SendPropertyChanging();
					this._BranchGRV = value;
					this.SendPropertyChanged("BranchGRV");
					this.OnBranchGRVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchGRVNumber", DbType="NVarChar(50)")]
		public string BranchGRVNumber
		{
			get
			{
				return this._BranchGRVNumber;
			}
			set
			{
				if ((this._BranchGRVNumber != value))
				{
					this.OnBranchGRVNumberChanging(value);
					this.SendPropertyChanging();
					this._BranchGRVNumber = value;
					this.SendPropertyChanged("BranchGRVNumber");
					this.OnBranchGRVNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TransfersIBTHeader_TransfersIBTLine", Storage="_TransfersIBTLines", ThisKey="IBTNumber", OtherKey="IBTNumber")]
		public EntitySet<TransfersIBTLine> TransfersIBTLines
		{
			get
			{
				return this._TransfersIBTLines;
			}
			set
			{
				this._TransfersIBTLines.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_TransfersIBTLines(TransfersIBTLine entity)
		{
			this.SendPropertyChanging();
			entity.TransfersIBTHeader = this;
		}
		
		private void detach_TransfersIBTLines(TransfersIBTLine entity)
		{
			this.SendPropertyChanging();
			entity.TransfersIBTHeader = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransfersIBTSerialNumbers")]
	public partial class TransfersIBTSerialNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _IBTNumber;
		
		private string _PartNumber;
		
		private string _SerialNumber;
		
		private string _Warehouse;
		
		private System.Nullable<int> _FARegID;
		
		private bool _IsFirearm;
		
		private System.Nullable<bool> _Dispatched;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnIBTNumberChanging(string value);
    partial void OnIBTNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnSerialNumberChanging(string value);
    partial void OnSerialNumberChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnFARegIDChanging(System.Nullable<int> value);
    partial void OnFARegIDChanged();
    partial void OnIsFirearmChanging(bool value);
    partial void OnIsFirearmChanged();
    partial void OnDispatchedChanging(System.Nullable<bool> value);
    partial void OnDispatchedChanged();
    #endregion
		
		public TransfersIBTSerialNumber()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTNumber", DbType="NVarChar(50)")]
		public string IBTNumber
		{
			get
			{
				return this._IBTNumber;
			}
			set
			{
				if ((this._IBTNumber != value))
				{
					this.OnIBTNumberChanging(value);
					this.SendPropertyChanging();
					this._IBTNumber = value;
					this.SendPropertyChanged("IBTNumber");
					this.OnIBTNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FARegID", DbType="Int")]
		public System.Nullable<int> FARegID
		{
			get
			{
				return this._FARegID;
			}
			set
			{
				if ((this._FARegID != value))
				{
					this.OnFARegIDChanging(value);
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
					this.OnFARegIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFirearm", DbType="Bit NOT NULL")]
		public bool IsFirearm
		{
			get
			{
				return this._IsFirearm;
			}
			set
			{
				if ((this._IsFirearm != value))
				{
					this.OnIsFirearmChanging(value);
					this.SendPropertyChanging();
					this._IsFirearm = value;
					this.SendPropertyChanged("IsFirearm");
					this.OnIsFirearmChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dispatched", DbType="Bit")]
		public System.Nullable<bool> Dispatched
		{
			get
			{
				return this._Dispatched;
			}
			set
			{
				if ((this._Dispatched != value))
				{
					this.OnDispatchedChanging(value);
					this.SendPropertyChanging();
					this._Dispatched = value;
					this.SendPropertyChanged("Dispatched");
					this.OnDispatchedChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CCVLine")]
	public partial class CCVLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CCVLineID;
		
		private string _CCVNumber;
		
		private string _PartNumber;
		
		private string _AliasItemcode;
		
		private string _WareHouse;
		
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<double> _UnitPrice;
		
		private System.Nullable<double> _Total;
		
		private System.Nullable<bool> _Dispatched;
		
		private System.Nullable<bool> _Received;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCCVLineIDChanging(int value);
    partial void OnCCVLineIDChanged();
    partial void OnCCVNumberChanging(string value);
    partial void OnCCVNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnAliasItemcodeChanging(string value);
    partial void OnAliasItemcodeChanged();
    partial void OnWareHouseChanging(string value);
    partial void OnWareHouseChanged();
    partial void OnQuantityChanging(System.Nullable<double> value);
    partial void OnQuantityChanged();
    partial void OnUnitPriceChanging(System.Nullable<double> value);
    partial void OnUnitPriceChanged();
    partial void OnTotalChanging(System.Nullable<double> value);
    partial void OnTotalChanged();
    partial void OnDispatchedChanging(System.Nullable<bool> value);
    partial void OnDispatchedChanged();
    partial void OnReceivedChanging(System.Nullable<bool> value);
    partial void OnReceivedChanged();
    #endregion
		
		public CCVLine()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVLineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CCVLineID
		{
			get
			{
				return this._CCVLineID;
			}
			set
			{
				if ((this._CCVLineID != value))
				{
					this.OnCCVLineIDChanging(value);
					this.SendPropertyChanging();
					this._CCVLineID = value;
					this.SendPropertyChanged("CCVLineID");
					this.OnCCVLineIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVNumber", DbType="NVarChar(50)")]
		public string CCVNumber
		{
			get
			{
				return this._CCVNumber;
			}
			set
			{
				if ((this._CCVNumber != value))
				{
					this.OnCCVNumberChanging(value);
					this.SendPropertyChanging();
					this._CCVNumber = value;
					this.SendPropertyChanged("CCVNumber");
					this.OnCCVNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemcode", DbType="NVarChar(50)")]
		public string AliasItemcode
		{
			get
			{
				return this._AliasItemcode;
			}
			set
			{
				if ((this._AliasItemcode != value))
				{
					this.OnAliasItemcodeChanging(value);
					this.SendPropertyChanging();
					this._AliasItemcode = value;
					this.SendPropertyChanged("AliasItemcode");
					this.OnAliasItemcodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WareHouse", DbType="NVarChar(50)")]
		public string WareHouse
		{
			get
			{
				return this._WareHouse;
			}
			set
			{
				if ((this._WareHouse != value))
				{
					this.OnWareHouseChanging(value);
					this.SendPropertyChanging();
					this._WareHouse = value;
					this.SendPropertyChanged("WareHouse");
					this.OnWareHouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.OnQuantityChanging(value);
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
					this.OnQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPrice", DbType="Float")]
		public System.Nullable<double> UnitPrice
		{
			get
			{
				return this._UnitPrice;
			}
			set
			{
				if ((this._UnitPrice != value))
				{
					this.OnUnitPriceChanging(value);
					this.SendPropertyChanging();
					this._UnitPrice = value;
					this.SendPropertyChanged("UnitPrice");
					this.OnUnitPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float")]
		public System.Nullable<double> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this.OnTotalChanging(value);
					this.SendPropertyChanging();
					this._Total = value;
					this.SendPropertyChanged("Total");
					this.OnTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dispatched", DbType="Bit")]
		public System.Nullable<bool> Dispatched
		{
			get
			{
				return this._Dispatched;
			}
			set
			{
				if ((this._Dispatched != value))
				{
					this.OnDispatchedChanging(value);
					this.SendPropertyChanging();
					this._Dispatched = value;
					this.SendPropertyChanged("Dispatched");
					this.OnDispatchedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Received", DbType="Bit")]
		public System.Nullable<bool> Received
		{
			get
			{
				return this._Received;
			}
			set
			{
				if ((this._Received != value))
				{
					this.OnReceivedChanging(value);
					this.SendPropertyChanging();
					this._Received = value;
					this.SendPropertyChanged("Received");
					this.OnReceivedChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SerialTransaction")]
	public partial class SerialTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Warehouse;
		
		private string _SerialNumber;
		
		private string _PartNumber;
		
		private string _TransactionType;
		
		private string _TransactionNumber;
		
		private string _User;
		
		private System.DateTime _TransDate;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnSerialNumberChanging(string value);
    partial void OnSerialNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnTransactionTypeChanging(string value);
    partial void OnTransactionTypeChanged();
    partial void OnTransactionNumberChanging(string value);
    partial void OnTransactionNumberChanged();
    partial void OnUserChanging(string value);
    partial void OnUserChanged();
    partial void OnTransDateChanging(System.DateTime value);
    partial void OnTransDateChanged();
    #endregion
		
		public SerialTransaction()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionType", DbType="NVarChar(30)")]
		public string TransactionType
		{
			get
			{
				return this._TransactionType;
			}
			set
			{
				if ((this._TransactionType != value))
				{
					this.OnTransactionTypeChanging(value);
					this.SendPropertyChanging();
					this._TransactionType = value;
					this.SendPropertyChanged("TransactionType");
					this.OnTransactionTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionNumber", DbType="NVarChar(50)")]
		public string TransactionNumber
		{
			get
			{
				return this._TransactionNumber;
			}
			set
			{
				if ((this._TransactionNumber != value))
				{
					this.OnTransactionNumberChanging(value);
					this.SendPropertyChanging();
					this._TransactionNumber = value;
					this.SendPropertyChanged("TransactionNumber");
					this.OnTransactionNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this.OnUserChanging(value);
					this.SendPropertyChanging();
					this._User = value;
					this.SendPropertyChanged("User");
					this.OnUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransDate", DbType="DateTime NOT NULL")]
		public System.DateTime TransDate
		{
			get
			{
				return this._TransDate;
			}
			set
			{
				if ((this._TransDate != value))
				{
					this.OnTransDateChanging(value);
					this.SendPropertyChanging();
					this._TransDate = value;
					this.SendPropertyChanged("TransDate");
					this.OnTransDateChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CodeLinksTB")]
	public partial class CodeLinksTB : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _InventoryType;
		
		private string _InventoryBrand;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnInventoryTypeChanging(string value);
    partial void OnInventoryTypeChanged();
    partial void OnInventoryBrandChanging(string value);
    partial void OnInventoryBrandChanged();
    #endregion
		
		public CodeLinksTB()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(100)")]
		public string InventoryType
		{
			get
			{
				return this._InventoryType;
			}
			set
			{
				if ((this._InventoryType != value))
				{
					this.OnInventoryTypeChanging(value);
					this.SendPropertyChanging();
					this._InventoryType = value;
					this.SendPropertyChanged("InventoryType");
					this.OnInventoryTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryBrand", DbType="NVarChar(100)")]
		public string InventoryBrand
		{
			get
			{
				return this._InventoryBrand;
			}
			set
			{
				if ((this._InventoryBrand != value))
				{
					this.OnInventoryBrandChanging(value);
					this.SendPropertyChanging();
					this._InventoryBrand = value;
					this.SendPropertyChanged("InventoryBrand");
					this.OnInventoryBrandChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CodeLinksGT")]
	public partial class CodeLinksGT : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _InventoryGroup;
		
		private string _InventoryType;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnInventoryGroupChanging(string value);
    partial void OnInventoryGroupChanged();
    partial void OnInventoryTypeChanging(string value);
    partial void OnInventoryTypeChanged();
    #endregion
		
		public CodeLinksGT()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryGroup", DbType="NVarChar(100)")]
		public string InventoryGroup
		{
			get
			{
				return this._InventoryGroup;
			}
			set
			{
				if ((this._InventoryGroup != value))
				{
					this.OnInventoryGroupChanging(value);
					this.SendPropertyChanging();
					this._InventoryGroup = value;
					this.SendPropertyChanged("InventoryGroup");
					this.OnInventoryGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(100)")]
		public string InventoryType
		{
			get
			{
				return this._InventoryType;
			}
			set
			{
				if ((this._InventoryType != value))
				{
					this.OnInventoryTypeChanging(value);
					this.SendPropertyChanging();
					this._InventoryType = value;
					this.SendPropertyChanged("InventoryType");
					this.OnInventoryTypeChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.transaction_numbers")]
	public partial class transaction_number : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _TransID;
		
		private string _Branch;
		
		private int _SequenceNo;
		
		private string _Number;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnTransIDChanging(string value);
    partial void OnTransIDChanged();
    partial void OnBranchChanging(string value);
    partial void OnBranchChanged();
    partial void OnSequenceNoChanging(int value);
    partial void OnSequenceNoChanged();
    partial void OnNumberChanging(string value);
    partial void OnNumberChanged();
    #endregion
		
		public transaction_number()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransID", DbType="NVarChar(10)")]
		public string TransID
		{
			get
			{
				return this._TransID;
			}
			set
			{
				if ((this._TransID != value))
				{
					this.OnTransIDChanging(value);
					this.SendPropertyChanging();
					this._TransID = value;
					this.SendPropertyChanged("TransID");
					this.OnTransIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Branch", DbType="NVarChar(50)")]
		public string Branch
		{
			get
			{
				return this._Branch;
			}
			set
			{
				if ((this._Branch != value))
				{
					this.OnBranchChanging(value);
					this.SendPropertyChanging();
					this._Branch = value;
					this.SendPropertyChanged("Branch");
					this.OnBranchChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SequenceNo", DbType="Int NOT NULL")]
		public int SequenceNo
		{
			get
			{
				return this._SequenceNo;
			}
			set
			{
				if ((this._SequenceNo != value))
				{
					this.OnSequenceNoChanging(value);
					this.SendPropertyChanging();
					this._SequenceNo = value;
					this.SendPropertyChanged("SequenceNo");
					this.OnSequenceNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="NVarChar(50)")]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if ((this._Number != value))
				{
					this.OnNumberChanging(value);
					this.SendPropertyChanging();
					this._Number = value;
					this.SendPropertyChanged("Number");
					this.OnNumberChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.transaction_numbers_temp")]
	public partial class transaction_numbers_temp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SequenceNo;
		
		private string _Branch;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnSequenceNoChanging(string value);
    partial void OnSequenceNoChanged();
    partial void OnBranchChanging(string value);
    partial void OnBranchChanged();
    #endregion
		
		public transaction_numbers_temp()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SequenceNo", DbType="NVarChar(50)")]
		public string SequenceNo
		{
			get
			{
				return this._SequenceNo;
			}
			set
			{
				if ((this._SequenceNo != value))
				{
					this.OnSequenceNoChanging(value);
					this.SendPropertyChanging();
					this._SequenceNo = value;
					this.SendPropertyChanged("SequenceNo");
					this.OnSequenceNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Branch", DbType="NVarChar(50)")]
		public string Branch
		{
			get
			{
				return this._Branch;
			}
			set
			{
				if ((this._Branch != value))
				{
					this.OnBranchChanging(value);
					this.SendPropertyChanging();
					this._Branch = value;
					this.SendPropertyChanged("Branch");
					this.OnBranchChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LBPayment")]
	public partial class LBPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _LayByID;
		
		private System.DateTime _JournalDate;
		
		private string _JournalType;
		
		private string _ReceiptNumber;
		
		private string _Client;
		
		private double _Amount;
		
		private string _ByUser;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnLayByIDChanging(int value);
    partial void OnLayByIDChanged();
    partial void OnJournalDateChanging(System.DateTime value);
    partial void OnJournalDateChanged();
    partial void OnJournalTypeChanging(string value);
    partial void OnJournalTypeChanged();
    partial void OnReceiptNumberChanging(string value);
    partial void OnReceiptNumberChanged();
    partial void OnClientChanging(string value);
    partial void OnClientChanged();
    partial void OnAmountChanging(double value);
    partial void OnAmountChanged();
    partial void OnByUserChanging(string value);
    partial void OnByUserChanged();
    #endregion
		
		public LBPayment()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayByID", DbType="Int NOT NULL")]
		public int LayByID
		{
			get
			{
				return this._LayByID;
			}
			set
			{
				if ((this._LayByID != value))
				{
					this.OnLayByIDChanging(value);
					this.SendPropertyChanging();
					this._LayByID = value;
					this.SendPropertyChanged("LayByID");
					this.OnLayByIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDate", DbType="DateTime NOT NULL")]
		public System.DateTime JournalDate
		{
			get
			{
				return this._JournalDate;
			}
			set
			{
				if ((this._JournalDate != value))
				{
					this.OnJournalDateChanging(value);
					this.SendPropertyChanging();
					this._JournalDate = value;
					this.SendPropertyChanged("JournalDate");
					this.OnJournalDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalType", DbType="NVarChar(50)")]
		public string JournalType
		{
			get
			{
				return this._JournalType;
			}
			set
			{
				if ((this._JournalType != value))
				{
					this.OnJournalTypeChanging(value);
					this.SendPropertyChanging();
					this._JournalType = value;
					this.SendPropertyChanged("JournalType");
					this.OnJournalTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiptNumber", DbType="NVarChar(50)")]
		public string ReceiptNumber
		{
			get
			{
				return this._ReceiptNumber;
			}
			set
			{
				if ((this._ReceiptNumber != value))
				{
					this.OnReceiptNumberChanging(value);
					this.SendPropertyChanging();
					this._ReceiptNumber = value;
					this.SendPropertyChanged("ReceiptNumber");
					this.OnReceiptNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Client", DbType="NVarChar(50)")]
		public string Client
		{
			get
			{
				return this._Client;
			}
			set
			{
				if ((this._Client != value))
				{
					this.OnClientChanging(value);
					this.SendPropertyChanging();
					this._Client = value;
					this.SendPropertyChanged("Client");
					this.OnClientChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Float NOT NULL")]
		public double Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ByUser", DbType="NVarChar(50)")]
		public string ByUser
		{
			get
			{
				return this._ByUser;
			}
			set
			{
				if ((this._ByUser != value))
				{
					this.OnByUserChanging(value);
					this.SendPropertyChanging();
					this._ByUser = value;
					this.SendPropertyChanged("ByUser");
					this.OnByUserChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ToDoNotes")]
	public partial class ToDoNote : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _LinkIdKey;
		
		private string _Notes;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnLinkIdKeyChanging(int value);
    partial void OnLinkIdKeyChanged();
    partial void OnNotesChanging(string value);
    partial void OnNotesChanged();
    #endregion
		
		public ToDoNote()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[LinkIDKey]", Storage="_LinkIdKey", DbType="Int NOT NULL")]
		public int LinkIdKey
		{
			get
			{
				return this._LinkIdKey;
			}
			set
			{
				if ((this._LinkIdKey != value))
				{
					this.OnLinkIdKeyChanging(value);
					this.SendPropertyChanging();
					this._LinkIdKey = value;
					this.SendPropertyChanged("LinkIdKey");
					this.OnLinkIdKeyChanged();
				}
			}
		}
		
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Training_Course")]
	public partial class Training_Course : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _TrainingType_ID;
		
		private string _TrainingCourse;
		
		private string _Description;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnTrainingType_IDChanging(int value);
    partial void OnTrainingType_IDChanged();
    partial void OnTrainingCourseChanging(string value);
    partial void OnTrainingCourseChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    #endregion
		
		public Training_Course()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrainingType_ID", DbType="Int NOT NULL")]
		public int TrainingType_ID
		{
			get
			{
				return this._TrainingType_ID;
			}
			set
			{
				if ((this._TrainingType_ID != value))
				{
					this.OnTrainingType_IDChanging(value);
					this.SendPropertyChanging();
					this._TrainingType_ID = value;
					this.SendPropertyChanged("TrainingType_ID");
					this.OnTrainingType_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrainingCourse", DbType="NVarChar(100)")]
		public string TrainingCourse
		{
			get
			{
				return this._TrainingCourse;
			}
			set
			{
				if ((this._TrainingCourse != value))
				{
					this.OnTrainingCourseChanging(value);
					this.SendPropertyChanging();
					this._TrainingCourse = value;
					this.SendPropertyChanged("TrainingCourse");
					this.OnTrainingCourseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Training_Type")]
	public partial class Training_Type : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _TrainingType;
		
		private string _Description;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnTrainingTypeChanging(string value);
    partial void OnTrainingTypeChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    #endregion
		
		public Training_Type()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrainingType", DbType="NVarChar(100)")]
		public string TrainingType
		{
			get
			{
				return this._TrainingType;
			}
			set
			{
				if ((this._TrainingType != value))
				{
					this.OnTrainingTypeChanging(value);
					this.SendPropertyChanging();
					this._TrainingType = value;
					this.SendPropertyChanged("TrainingType");
					this.OnTrainingTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DefaultPrinter")]
	public partial class DefaultPrinter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _UserName;
		
		private string _CPUID;
		
		private string _DefaultPrinter1;
		
		private string _ReceiptPrinter;
		
		private string _LabelPrinter;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    partial void OnCPUIDChanging(string value);
    partial void OnCPUIDChanged();
    partial void OnDefaultPrinter1Changing(string value);
    partial void OnDefaultPrinter1Changed();
    partial void OnReceiptPrinterChanging(string value);
    partial void OnReceiptPrinterChanged();
    partial void OnLabelPrinterChanging(string value);
    partial void OnLabelPrinterChanged();
    #endregion
		
		public DefaultPrinter()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPUID", DbType="NVarChar(100)")]
		public string CPUID
		{
			get
			{
				return this._CPUID;
			}
			set
			{
				if ((this._CPUID != value))
				{
					this.OnCPUIDChanging(value);
					this.SendPropertyChanging();
					this._CPUID = value;
					this.SendPropertyChanged("CPUID");
					this.OnCPUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[DefaultPrinter]", Storage="_DefaultPrinter1", DbType="NVarChar(255)")]
		public string DefaultPrinter1
		{
			get
			{
				return this._DefaultPrinter1;
			}
			set
			{
				if ((this._DefaultPrinter1 != value))
				{
					this.OnDefaultPrinter1Changing(value);
					this.SendPropertyChanging();
					this._DefaultPrinter1 = value;
					this.SendPropertyChanged("DefaultPrinter1");
					this.OnDefaultPrinter1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiptPrinter", DbType="NVarChar(255)")]
		public string ReceiptPrinter
		{
			get
			{
				return this._ReceiptPrinter;
			}
			set
			{
				if ((this._ReceiptPrinter != value))
				{
					this.OnReceiptPrinterChanging(value);
					this.SendPropertyChanging();
					this._ReceiptPrinter = value;
					this.SendPropertyChanged("ReceiptPrinter");
					this.OnReceiptPrinterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelPrinter", DbType="NVarChar(255)")]
		public string LabelPrinter
		{
			get
			{
				return this._LabelPrinter;
			}
			set
			{
				if ((this._LabelPrinter != value))
				{
					this.OnLabelPrinterChanging(value);
					this.SendPropertyChanging();
					this._LabelPrinter = value;
					this.SendPropertyChanged("LabelPrinter");
					this.OnLabelPrinterChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StockListInfo")]
	public partial class StockListInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _StockList;
		
		private string _ListWarehouse;
		
		private bool _Imported;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnStockListChanging(string value);
    partial void OnStockListChanged();
    partial void OnListWarehouseChanging(string value);
    partial void OnListWarehouseChanged();
    partial void OnImportedChanging(bool value);
    partial void OnImportedChanged();
    #endregion
		
		public StockListInfo()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockList", DbType="NVarChar(50)")]
		public string StockList
		{
			get
			{
				return this._StockList;
			}
			set
			{
				if ((this._StockList != value))
				{
					this.OnStockListChanging(value);
					this.SendPropertyChanging();
					this._StockList = value;
					this.SendPropertyChanged("StockList");
					this.OnStockListChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListWarehouse", DbType="NVarChar(50)")]
		public string ListWarehouse
		{
			get
			{
				return this._ListWarehouse;
			}
			set
			{
				if ((this._ListWarehouse != value))
				{
					this.OnListWarehouseChanging(value);
					this.SendPropertyChanging();
					this._ListWarehouse = value;
					this.SendPropertyChanged("ListWarehouse");
					this.OnListWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imported", DbType="Bit NOT NULL")]
		public bool Imported
		{
			get
			{
				return this._Imported;
			}
			set
			{
				if ((this._Imported != value))
				{
					this.OnImportedChanging(value);
					this.SendPropertyChanging();
					this._Imported = value;
					this.SendPropertyChanged("Imported");
					this.OnImportedChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserWarehouses")]
	public partial class UserWarehouse : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _UserID;
		
		private string _User;
		
		private string _WarehouseShortName;
		
		private System.Nullable<bool> _Active;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUserIDChanging(int value);
    partial void OnUserIDChanged();
    partial void OnUserChanging(string value);
    partial void OnUserChanged();
    partial void OnWarehouseShortNameChanging(string value);
    partial void OnWarehouseShortNameChanged();
    partial void OnActiveChanging(System.Nullable<bool> value);
    partial void OnActiveChanged();
    #endregion
		
		public UserWarehouse()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int NOT NULL")]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this.OnUserIDChanging(value);
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
					this.OnUserIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this.OnUserChanging(value);
					this.SendPropertyChanging();
					this._User = value;
					this.SendPropertyChanged("User");
					this.OnUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseShortName", DbType="NVarChar(20)")]
		public string WarehouseShortName
		{
			get
			{
				return this._WarehouseShortName;
			}
			set
			{
				if ((this._WarehouseShortName != value))
				{
					this.OnWarehouseShortNameChanging(value);
					this.SendPropertyChanging();
					this._WarehouseShortName = value;
					this.SendPropertyChanged("WarehouseShortName");
					this.OnWarehouseShortNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit")]
		public System.Nullable<bool> Active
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserGroup")]
	public partial class UserGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _GroupName;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnGroupNameChanging(string value);
    partial void OnGroupNameChanged();
    #endregion
		
		public UserGroup()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupName", DbType="NVarChar(50)")]
		public string GroupName
		{
			get
			{
				return this._GroupName;
			}
			set
			{
				if ((this._GroupName != value))
				{
					this.OnGroupNameChanging(value);
					this.SendPropertyChanging();
					this._GroupName = value;
					this.SendPropertyChanged("GroupName");
					this.OnGroupNameChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UsersInGroup")]
	public partial class UsersInGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _GroupName;
		
		private string _UserName;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnGroupNameChanging(string value);
    partial void OnGroupNameChanged();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    #endregion
		
		public UsersInGroup()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupName", DbType="NVarChar(50)")]
		public string GroupName
		{
			get
			{
				return this._GroupName;
			}
			set
			{
				if ((this._GroupName != value))
				{
					this.OnGroupNameChanging(value);
					this.SendPropertyChanging();
					this._GroupName = value;
					this.SendPropertyChanged("GroupName");
					this.OnGroupNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Title")]
	public partial class Title : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Title1;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnTitle1Changing(string value);
    partial void OnTitle1Changed();
    #endregion
		
		public Title()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Title]", Storage="_Title1", DbType="NVarChar(50)")]
		public string Title1
		{
			get
			{
				return this._Title1;
			}
			set
			{
				if ((this._Title1 != value))
				{
					this.OnTitle1Changing(value);
					this.SendPropertyChanging();
					this._Title1 = value;
					this.SendPropertyChanged("Title1");
					this.OnTitle1Changed();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierDebitNoteHeader")]
	public partial class SupplierDebitNoteHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _DebitNoteNumber;
		
		private System.Nullable<System.DateTime> _DebitNoteDate;
		
		private string _SupplierNumber;
		
		private double _Inclusive;
		
		private bool _Closed;
		
		private EntitySet<SupplierDebitNoteLine> _SupplierDebitNoteLines;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDebitNoteNumberChanging(string value);
    partial void OnDebitNoteNumberChanged();
    partial void OnDebitNoteDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDebitNoteDateChanged();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnInclusiveChanging(double value);
    partial void OnInclusiveChanged();
    partial void OnClosedChanging(bool value);
    partial void OnClosedChanged();
    #endregion
		
		public SupplierDebitNoteHeader()
		{
			this._SupplierDebitNoteLines = new EntitySet<SupplierDebitNoteLine>(new Action<SupplierDebitNoteLine>(this.attach_SupplierDebitNoteLines), new Action<SupplierDebitNoteLine>(this.detach_SupplierDebitNoteLines));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebitNoteNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DebitNoteNumber
		{
			get
			{
				return this._DebitNoteNumber;
			}
			set
			{
				if ((this._DebitNoteNumber != value))
				{
					this.OnDebitNoteNumberChanging(value);
					this.SendPropertyChanging();
					this._DebitNoteNumber = value;
					this.SendPropertyChanged("DebitNoteNumber");
					this.OnDebitNoteNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebitNoteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DebitNoteDate
		{
			get
			{
				return this._DebitNoteDate;
			}
			set
			{
				if ((this._DebitNoteDate != value))
				{
					this.OnDebitNoteDateChanging(value);
					this.SendPropertyChanging();
					this._DebitNoteDate = value;
					this.SendPropertyChanged("DebitNoteDate");
					this.OnDebitNoteDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
		public string SupplierNumber
		{
			get
			{
				return this._SupplierNumber;
			}
			set
			{
				if ((this._SupplierNumber != value))
				{
					this.OnSupplierNumberChanging(value);
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
					this.OnSupplierNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Float NOT NULL")]
		public double Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this.OnInclusiveChanging(value);
					this.SendPropertyChanging();
					this._Inclusive = value;
					this.SendPropertyChanged("Inclusive");
					this.OnInclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Closed", DbType="Bit NOT NULL")]
		public bool Closed
		{
			get
			{
				return this._Closed;
			}
			set
			{
				if ((this._Closed != value))
				{
					this.OnClosedChanging(value);
					this.SendPropertyChanging();
					this._Closed = value;
					this.SendPropertyChanged("Closed");
					this.OnClosedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierDebitNoteHeader_SupplierDebitNoteLine", Storage="_SupplierDebitNoteLines", ThisKey="ID,DebitNoteNumber", OtherKey="DebitNoteID,DebitNoteNumber")]
		public EntitySet<SupplierDebitNoteLine> SupplierDebitNoteLines
		{
			get
			{
				return this._SupplierDebitNoteLines;
			}
			set
			{
				this._SupplierDebitNoteLines.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_SupplierDebitNoteLines(SupplierDebitNoteLine entity)
		{
			this.SendPropertyChanging();
			entity.SupplierDebitNoteHeader = this;
		}
		
		private void detach_SupplierDebitNoteLines(SupplierDebitNoteLine entity)
		{
			this.SendPropertyChanging();
			entity.SupplierDebitNoteHeader = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Module")]
	public partial class Module : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Name;
		
		private string _Key;
		
		private bool _Active;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnKeyChanging(string value);
    partial void OnKeyChanged();
    partial void OnActiveChanging(bool value);
    partial void OnActiveChanged();
    #endregion
		
		public Module()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Key]", Storage="_Key", DbType="NVarChar(255)")]
		public string Key
		{
			get
			{
				return this._Key;
			}
			set
			{
				if ((this._Key != value))
				{
					this.OnKeyChanging(value);
					this.SendPropertyChanging();
					this._Key = value;
					this.SendPropertyChanged("Key");
					this.OnKeyChanged();
				}
			}
		}
		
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PFFinanceItem")]
	public partial class PFFinanceItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _LoanApplicationID;
		
		private EntityRef<PFFinance> _PFFinance;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnLoanApplicationIDChanging(int value);
    partial void OnLoanApplicationIDChanged();
    #endregion
		
		public PFFinanceItem()
		{
			this._PFFinance = default(EntityRef<PFFinance>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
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
					if (this._PFFinance.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnLoanApplicationIDChanging(value);
					this.SendPropertyChanging();
					this._LoanApplicationID = value;
					this.SendPropertyChanged("LoanApplicationID");
					this.OnLoanApplicationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PFFinance_PFFinanceItem", Storage="_PFFinance", ThisKey="LoanApplicationID", OtherKey="LoanApplicationID", IsForeignKey=true)]
		public PFFinance PFFinance
		{
			get
			{
				return this._PFFinance.Entity;
			}
			set
			{
				PFFinance previousValue = this._PFFinance.Entity;
				if (((previousValue != value) 
							|| (this._PFFinance.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PFFinance.Entity = null;
						previousValue.PFFinanceItems.Remove(this);
					}
					this._PFFinance.Entity = value;
					if ((value != null))
					{
						value.PFFinanceItems.Add(this);
						this._LoanApplicationID = value.LoanApplicationID;
					}
					else
					{
						this._LoanApplicationID = default(int);
					}
					this.SendPropertyChanged("PFFinance");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PFQuoteReportInfo")]
	public partial class PFQuoteReportInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _QuoteID;
		
		private EntityRef<PFFinance> _PFFinance;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnQuoteIDChanging(int value);
    partial void OnQuoteIDChanged();
    #endregion
		
		public PFQuoteReportInfo()
		{
			this._PFFinance = default(EntityRef<PFFinance>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteID", DbType="Int NOT NULL")]
		public int QuoteID
		{
			get
			{
				return this._QuoteID;
			}
			set
			{
				if ((this._QuoteID != value))
				{
					if (this._PFFinance.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnQuoteIDChanging(value);
					this.SendPropertyChanging();
					this._QuoteID = value;
					this.SendPropertyChanged("QuoteID");
					this.OnQuoteIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PFFinance_PFQuoteReportInfo", Storage="_PFFinance", ThisKey="QuoteID", OtherKey="ID", IsForeignKey=true)]
		public PFFinance PFFinance
		{
			get
			{
				return this._PFFinance.Entity;
			}
			set
			{
				PFFinance previousValue = this._PFFinance.Entity;
				if (((previousValue != value) 
							|| (this._PFFinance.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PFFinance.Entity = null;
						previousValue.PFQuoteReportInfos.Remove(this);
					}
					this._PFFinance.Entity = value;
					if ((value != null))
					{
						value.PFQuoteReportInfos.Add(this);
						this._QuoteID = value.ID;
					}
					else
					{
						this._QuoteID = default(int);
					}
					this.SendPropertyChanged("PFFinance");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryVarCost")]
	public partial class InventoryVarCost : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _PartNumber;
		
		private EntityRef<Inventory> _Inventory;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    #endregion
		
		public InventoryVarCost()
		{
			this._Inventory = default(EntityRef<Inventory>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					if (this._Inventory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inventory_InventoryVarCost", Storage="_Inventory", ThisKey="PartNumber", OtherKey="PartNumber", IsForeignKey=true)]
		public Inventory Inventory
		{
			get
			{
				return this._Inventory.Entity;
			}
			set
			{
				Inventory previousValue = this._Inventory.Entity;
				if (((previousValue != value) 
							|| (this._Inventory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Inventory.Entity = null;
						previousValue.InventoryVarCosts.Remove(this);
					}
					this._Inventory.Entity = value;
					if ((value != null))
					{
						value.InventoryVarCosts.Add(this);
						this._PartNumber = value.PartNumber;
					}
					else
					{
						this._PartNumber = default(string);
					}
					this.SendPropertyChanged("Inventory");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryAliasWarehouse")]
	public partial class InventoryAliasWarehouse : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Alias;
		
		private string _WareHouse;
		
		private int _OnHandQty;
		
		private System.Nullable<int> _ConsOnHandQty;
		
		private System.Nullable<int> _KeepID;
		
		private EntityRef<InventoryAlia> _InventoryAlia;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnAliasChanging(string value);
    partial void OnAliasChanged();
    partial void OnWareHouseChanging(string value);
    partial void OnWareHouseChanged();
    partial void OnOnHandQtyChanging(int value);
    partial void OnOnHandQtyChanged();
    partial void OnConsOnHandQtyChanging(System.Nullable<int> value);
    partial void OnConsOnHandQtyChanged();
    partial void OnKeepIDChanging(System.Nullable<int> value);
    partial void OnKeepIDChanged();
    #endregion
		
		public InventoryAliasWarehouse()
		{
			this._InventoryAlia = default(EntityRef<InventoryAlia>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alias", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Alias
		{
			get
			{
				return this._Alias;
			}
			set
			{
				if ((this._Alias != value))
				{
					if (this._InventoryAlia.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAliasChanging(value);
					this.SendPropertyChanging();
					this._Alias = value;
					this.SendPropertyChanged("Alias");
					this.OnAliasChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WareHouse", DbType="NVarChar(50)")]
		public string WareHouse
		{
			get
			{
				return this._WareHouse;
			}
			set
			{
				if ((this._WareHouse != value))
				{
					this.OnWareHouseChanging(value);
					this.SendPropertyChanging();
					this._WareHouse = value;
					this.SendPropertyChanged("WareHouse");
					this.OnWareHouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnHandQty", DbType="Int NOT NULL")]
		public int OnHandQty
		{
			get
			{
				return this._OnHandQty;
			}
			set
			{
				if ((this._OnHandQty != value))
				{
					this.OnOnHandQtyChanging(value);
					this.SendPropertyChanging();
					this._OnHandQty = value;
					this.SendPropertyChanged("OnHandQty");
					this.OnOnHandQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsOnHandQty", DbType="Int")]
		public System.Nullable<int> ConsOnHandQty
		{
			get
			{
				return this._ConsOnHandQty;
			}
			set
			{
				if ((this._ConsOnHandQty != value))
				{
					this.OnConsOnHandQtyChanging(value);
					this.SendPropertyChanging();
					this._ConsOnHandQty = value;
					this.SendPropertyChanged("ConsOnHandQty");
					this.OnConsOnHandQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KeepID", DbType="Int")]
		public System.Nullable<int> KeepID
		{
			get
			{
				return this._KeepID;
			}
			set
			{
				if ((this._KeepID != value))
				{
					this.OnKeepIDChanging(value);
					this.SendPropertyChanging();
					this._KeepID = value;
					this.SendPropertyChanged("KeepID");
					this.OnKeepIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InventoryAlia_InventoryAliasWarehouse", Storage="_InventoryAlia", ThisKey="Alias", OtherKey="Alias", IsForeignKey=true)]
		public InventoryAlia InventoryAlia
		{
			get
			{
				return this._InventoryAlia.Entity;
			}
			set
			{
				InventoryAlia previousValue = this._InventoryAlia.Entity;
				if (((previousValue != value) 
							|| (this._InventoryAlia.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InventoryAlia.Entity = null;
						previousValue.InventoryAliasWarehouses.Remove(this);
					}
					this._InventoryAlia.Entity = value;
					if ((value != null))
					{
						value.InventoryAliasWarehouses.Add(this);
						this._Alias = value.Alias;
					}
					else
					{
						this._Alias = default(string);
					}
					this.SendPropertyChanged("InventoryAlia");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserMessage")]
	public partial class UserMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _UserID;
		
		private int _MessageID;
		
		private string _MessageClass;
		
		private EntityRef<MessageClass> _MessageClass1;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUserIDChanging(int value);
    partial void OnUserIDChanged();
    partial void OnMessageIDChanging(int value);
    partial void OnMessageIDChanged();
    partial void OnMessageClassChanging(string value);
    partial void OnMessageClassChanged();
    #endregion
		
		public UserMessage()
		{
			this._MessageClass1 = default(EntityRef<MessageClass>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int NOT NULL")]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this.OnUserIDChanging(value);
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
					this.OnUserIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageID", DbType="Int NOT NULL")]
		public int MessageID
		{
			get
			{
				return this._MessageID;
			}
			set
			{
				if ((this._MessageID != value))
				{
					if (this._MessageClass1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMessageIDChanging(value);
					this.SendPropertyChanging();
					this._MessageID = value;
					this.SendPropertyChanged("MessageID");
					this.OnMessageIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageClass", DbType="NVarChar(50)")]
		public string MessageClass
		{
			get
			{
				return this._MessageClass;
			}
			set
			{
				if ((this._MessageClass != value))
				{
					this.OnMessageClassChanging(value);
					this.SendPropertyChanging();
					this._MessageClass = value;
					this.SendPropertyChanged("MessageClass");
					this.OnMessageClassChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MessageClass_UserMessage", Storage="_MessageClass1", ThisKey="MessageID", OtherKey="ID", IsForeignKey=true)]
		public MessageClass MessageClass1
		{
			get
			{
				return this._MessageClass1.Entity;
			}
			set
			{
				MessageClass previousValue = this._MessageClass1.Entity;
				if (((previousValue != value) 
							|| (this._MessageClass1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MessageClass1.Entity = null;
						previousValue.UserMessages.Remove(this);
					}
					this._MessageClass1.Entity = value;
					if ((value != null))
					{
						value.UserMessages.Add(this);
						this._MessageID = value.ID;
					}
					else
					{
						this._MessageID = default(int);
					}
					this.SendPropertyChanged("MessageClass1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DefaultMessages")]
	public partial class DefaultMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _MessageSubClass;
		
		private string _Message;
		
		private EntityRef<MessageClassBridge> _MessageClassBridge;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnMessageSubClassChanging(int value);
    partial void OnMessageSubClassChanged();
    partial void OnMessageChanging(string value);
    partial void OnMessageChanged();
    #endregion
		
		public DefaultMessage()
		{
			this._MessageClassBridge = default(EntityRef<MessageClassBridge>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageSubClass", DbType="Int NOT NULL")]
		public int MessageSubClass
		{
			get
			{
				return this._MessageSubClass;
			}
			set
			{
				if ((this._MessageSubClass != value))
				{
					if (this._MessageClassBridge.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMessageSubClassChanging(value);
					this.SendPropertyChanging();
					this._MessageSubClass = value;
					this.SendPropertyChanged("MessageSubClass");
					this.OnMessageSubClassChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Message", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				if ((this._Message != value))
				{
					this.OnMessageChanging(value);
					this.SendPropertyChanging();
					this._Message = value;
					this.SendPropertyChanged("Message");
					this.OnMessageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MessageClassBridge_DefaultMessage", Storage="_MessageClassBridge", ThisKey="MessageSubClass", OtherKey="ID", IsForeignKey=true)]
		public MessageClassBridge MessageClassBridge
		{
			get
			{
				return this._MessageClassBridge.Entity;
			}
			set
			{
				MessageClassBridge previousValue = this._MessageClassBridge.Entity;
				if (((previousValue != value) 
							|| (this._MessageClassBridge.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._MessageClassBridge.Entity = null;
						previousValue.DefaultMessages.Remove(this);
					}
					this._MessageClassBridge.Entity = value;
					if ((value != null))
					{
						value.DefaultMessages.Add(this);
						this._MessageSubClass = value.ID;
					}
					else
					{
						this._MessageSubClass = default(int);
					}
					this.SendPropertyChanged("MessageClassBridge");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransferRequestHeader")]
	public partial class TransferRequestHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _TRNumber;
		
		private string _FromBranchCode;
		
		private System.Nullable<bool> _RequestSent;
		
		private bool _Completed;
		
		private bool _Cancelled;
		
		private string _CancelReason;
		
		private System.Nullable<bool> _IBTCreated;
		
		private string _IBTNumber;
		
		private System.Nullable<System.DateTime> _IBTDate;
		
		private EntitySet<TransferRequestLine> _TransferRequestLines;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnTRNumberChanging(string value);
    partial void OnTRNumberChanged();
    partial void OnFromBranchCodeChanging(string value);
    partial void OnFromBranchCodeChanged();
    partial void OnRequestSentChanging(System.Nullable<bool> value);
    partial void OnRequestSentChanged();
    partial void OnCompletedChanging(bool value);
    partial void OnCompletedChanged();
    partial void OnCancelledChanging(bool value);
    partial void OnCancelledChanged();
    partial void OnCancelReasonChanging(string value);
    partial void OnCancelReasonChanged();
    partial void OnIBTCreatedChanging(System.Nullable<bool> value);
    partial void OnIBTCreatedChanged();
    partial void OnIBTNumberChanging(string value);
    partial void OnIBTNumberChanged();
    partial void OnIBTDateChanging(System.Nullable<System.DateTime> value);
    partial void OnIBTDateChanged();
    #endregion
		
		public TransferRequestHeader()
		{
			this._TransferRequestLines = new EntitySet<TransferRequestLine>(new Action<TransferRequestLine>(this.attach_TransferRequestLines), new Action<TransferRequestLine>(this.detach_TransferRequestLines));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TRNumber
		{
			get
			{
				return this._TRNumber;
			}
			set
			{
				if ((this._TRNumber != value))
				{
					this.OnTRNumberChanging(value);
					this.SendPropertyChanging();
					this._TRNumber = value;
					this.SendPropertyChanged("TRNumber");
					this.OnTRNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBranchCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FromBranchCode
		{
			get
			{
				return this._FromBranchCode;
			}
			set
			{
				if ((this._FromBranchCode != value))
				{
					this.OnFromBranchCodeChanging(value);
					this.SendPropertyChanging();
					this._FromBranchCode = value;
					this.SendPropertyChanged("FromBranchCode");
					this.OnFromBranchCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestSent", DbType="Bit")]
		public System.Nullable<bool> RequestSent
		{
			get
			{
				return this._RequestSent;
			}
			set
			{
				if ((this._RequestSent != value))
				{
					this.OnRequestSentChanging(value);
					this.SendPropertyChanging();
					this._RequestSent = value;
					this.SendPropertyChanged("RequestSent");
					this.OnRequestSentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Completed", DbType="Bit NOT NULL")]
		public bool Completed
		{
			get
			{
				return this._Completed;
			}
			set
			{
				if ((this._Completed != value))
				{
					this.OnCompletedChanging(value);
					this.SendPropertyChanging();
					this._Completed = value;
					this.SendPropertyChanged("Completed");
					this.OnCompletedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cancelled", DbType="Bit NOT NULL")]
		public bool Cancelled
		{
			get
			{
				return this._Cancelled;
			}
			set
			{
				if ((this._Cancelled != value))
				{
					this.OnCancelledChanging(value);
					this.SendPropertyChanging();
					this._Cancelled = value;
					this.SendPropertyChanged("Cancelled");
					this.OnCancelledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelReason", DbType="NVarChar(50)")]
		public string CancelReason
		{
			get
			{
				return this._CancelReason;
			}
			set
			{
				if ((this._CancelReason != value))
				{
					this.OnCancelReasonChanging(value);
					this.SendPropertyChanging();
					this._CancelReason = value;
					this.SendPropertyChanged("CancelReason");
					this.OnCancelReasonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTCreated", DbType="Bit")]
		public System.Nullable<bool> IBTCreated
		{
			get
			{
				return this._IBTCreated;
			}
			set
			{
				if ((this._IBTCreated != value))
				{
					this.OnIBTCreatedChanging(value);
					this.SendPropertyChanging();
					this._IBTCreated = value;
					this.SendPropertyChanged("IBTCreated");
					this.OnIBTCreatedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTNumber", DbType="NVarChar(50)")]
		public string IBTNumber
		{
			get
			{
				return this._IBTNumber;
			}
			set
			{
				if ((this._IBTNumber != value))
				{
					this.OnIBTNumberChanging(value);
					this.SendPropertyChanging();
					this._IBTNumber = value;
					this.SendPropertyChanged("IBTNumber");
					this.OnIBTNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> IBTDate
		{
			get
			{
				return this._IBTDate;
			}
			set
			{
				if ((this._IBTDate != value))
				{
					this.OnIBTDateChanging(value);
					this.SendPropertyChanging();
					this._IBTDate = value;
					this.SendPropertyChanged("IBTDate");
					this.OnIBTDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TransferRequestHeader_TransferRequestLine", Storage="_TransferRequestLines", ThisKey="TRNumber,FromBranchCode", OtherKey="TRNumber,BranchCode")]
		public EntitySet<TransferRequestLine> TransferRequestLines
		{
			get
			{
				return this._TransferRequestLines;
			}
			set
			{
				this._TransferRequestLines.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_TransferRequestLines(TransferRequestLine entity)
		{
			this.SendPropertyChanging();
			entity.TransferRequestHeader = this;
		}
		
		private void detach_TransferRequestLines(TransferRequestLine entity)
		{
			this.SendPropertyChanging();
			entity.TransferRequestHeader = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IWTHeader")]
	public partial class IWTHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _IWTNumber;
		
		private System.Nullable<System.DateTime> _IWTDate;
		
		private string _WarehouseFrom;
		
		private string _WarehouseTo;
		
		private System.Nullable<double> _Total;
		
		private bool _Processed;
		
		private bool _TransactionClosed;
		
		private System.Nullable<bool> _IsFromStockList;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnIWTNumberChanging(string value);
    partial void OnIWTNumberChanged();
    partial void OnIWTDateChanging(System.Nullable<System.DateTime> value);
    partial void OnIWTDateChanged();
    partial void OnWarehouseFromChanging(string value);
    partial void OnWarehouseFromChanged();
    partial void OnWarehouseToChanging(string value);
    partial void OnWarehouseToChanged();
    partial void OnTotalChanging(System.Nullable<double> value);
    partial void OnTotalChanged();
    partial void OnProcessedChanging(bool value);
    partial void OnProcessedChanged();
    partial void OnTransactionClosedChanging(bool value);
    partial void OnTransactionClosedChanged();
    partial void OnIsFromStockListChanging(System.Nullable<bool> value);
    partial void OnIsFromStockListChanged();
    #endregion
		
		public IWTHeader()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IWTNumber", DbType="NVarChar(50)")]
		public string IWTNumber
		{
			get
			{
				return this._IWTNumber;
			}
			set
			{
				if ((this._IWTNumber != value))
				{
					this.OnIWTNumberChanging(value);
					this.SendPropertyChanging();
					this._IWTNumber = value;
					this.SendPropertyChanged("IWTNumber");
					this.OnIWTNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IWTDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> IWTDate
		{
			get
			{
				return this._IWTDate;
			}
			set
			{
				if ((this._IWTDate != value))
				{
					this.OnIWTDateChanging(value);
					this.SendPropertyChanging();
					this._IWTDate = value;
					this.SendPropertyChanged("IWTDate");
					this.OnIWTDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseFrom", DbType="NVarChar(50)")]
		public string WarehouseFrom
		{
			get
			{
				return this._WarehouseFrom;
			}
			set
			{
				if ((this._WarehouseFrom != value))
				{
					this.OnWarehouseFromChanging(value);
					this.SendPropertyChanging();
					this._WarehouseFrom = value;
					this.SendPropertyChanged("WarehouseFrom");
					this.OnWarehouseFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseTo", DbType="NVarChar(50)")]
		public string WarehouseTo
		{
			get
			{
				return this._WarehouseTo;
			}
			set
			{
				if ((this._WarehouseTo != value))
				{
					this.OnWarehouseToChanging(value);
					this.SendPropertyChanging();
					this._WarehouseTo = value;
					this.SendPropertyChanged("WarehouseTo");
					this.OnWarehouseToChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float")]
		public System.Nullable<double> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this.OnTotalChanging(value);
					this.SendPropertyChanging();
					this._Total = value;
					this.SendPropertyChanged("Total");
					this.OnTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Bit NOT NULL")]
		public bool Processed
		{
			get
			{
				return this._Processed;
			}
			set
			{
				if ((this._Processed != value))
				{
					this.OnProcessedChanging(value);
					this.SendPropertyChanging();
					this._Processed = value;
					this.SendPropertyChanged("Processed");
					this.OnProcessedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit NOT NULL")]
		public bool TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					this.OnTransactionClosedChanging(value);
					this.SendPropertyChanging();
					this._TransactionClosed = value;
					this.SendPropertyChanged("TransactionClosed");
					this.OnTransactionClosedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFromStockList", DbType="Bit")]
		public System.Nullable<bool> IsFromStockList
		{
			get
			{
				return this._IsFromStockList;
			}
			set
			{
				if ((this._IsFromStockList != value))
				{
					this.OnIsFromStockListChanging(value);
					this.SendPropertyChanging();
					this._IsFromStockList = value;
					this.SendPropertyChanged("IsFromStockList");
					this.OnIsFromStockListChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IWTLine")]
	public partial class IWTLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _IWTNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		private string _WarehouseFrom;
		
		private System.Nullable<double> _AvailableQty;
		
		private System.Nullable<double> _InvAvailQty;
		
		private System.Nullable<double> _ConsAvailQty;
		
		private System.Nullable<double> _TransferQty;
		
		private System.Nullable<double> _InvQty;
		
		private System.Nullable<double> _ConsQty;
		
		private System.Nullable<double> _UnitCost;
		
		private System.Nullable<double> _Total;
		
		private System.Nullable<bool> _IsConsignment;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnIWTNumberChanging(string value);
    partial void OnIWTNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnWarehouseFromChanging(string value);
    partial void OnWarehouseFromChanged();
    partial void OnAvailableQtyChanging(System.Nullable<double> value);
    partial void OnAvailableQtyChanged();
    partial void OnInvAvailQtyChanging(System.Nullable<double> value);
    partial void OnInvAvailQtyChanged();
    partial void OnConsAvailQtyChanging(System.Nullable<double> value);
    partial void OnConsAvailQtyChanged();
    partial void OnTransferQtyChanging(System.Nullable<double> value);
    partial void OnTransferQtyChanged();
    partial void OnInvQtyChanging(System.Nullable<double> value);
    partial void OnInvQtyChanged();
    partial void OnConsQtyChanging(System.Nullable<double> value);
    partial void OnConsQtyChanged();
    partial void OnUnitCostChanging(System.Nullable<double> value);
    partial void OnUnitCostChanged();
    partial void OnTotalChanging(System.Nullable<double> value);
    partial void OnTotalChanged();
    partial void OnIsConsignmentChanging(System.Nullable<bool> value);
    partial void OnIsConsignmentChanged();
    #endregion
		
		public IWTLine()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IWTNumber", DbType="NVarChar(50)")]
		public string IWTNumber
		{
			get
			{
				return this._IWTNumber;
			}
			set
			{
				if ((this._IWTNumber != value))
				{
					this.OnIWTNumberChanging(value);
					this.SendPropertyChanging();
					this._IWTNumber = value;
					this.SendPropertyChanged("IWTNumber");
					this.OnIWTNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseFrom", DbType="NVarChar(50)")]
		public string WarehouseFrom
		{
			get
			{
				return this._WarehouseFrom;
			}
			set
			{
				if ((this._WarehouseFrom != value))
				{
					this.OnWarehouseFromChanging(value);
					this.SendPropertyChanging();
					this._WarehouseFrom = value;
					this.SendPropertyChanged("WarehouseFrom");
					this.OnWarehouseFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvailableQty", DbType="Float")]
		public System.Nullable<double> AvailableQty
		{
			get
			{
				return this._AvailableQty;
			}
			set
			{
				if ((this._AvailableQty != value))
				{
					this.OnAvailableQtyChanging(value);
					this.SendPropertyChanging();
					this._AvailableQty = value;
					this.SendPropertyChanged("AvailableQty");
					this.OnAvailableQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvAvailQty", DbType="Float")]
		public System.Nullable<double> InvAvailQty
		{
			get
			{
				return this._InvAvailQty;
			}
			set
			{
				if ((this._InvAvailQty != value))
				{
					this.OnInvAvailQtyChanging(value);
					this.SendPropertyChanging();
					this._InvAvailQty = value;
					this.SendPropertyChanged("InvAvailQty");
					this.OnInvAvailQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsAvailQty", DbType="Float")]
		public System.Nullable<double> ConsAvailQty
		{
			get
			{
				return this._ConsAvailQty;
			}
			set
			{
				if ((this._ConsAvailQty != value))
				{
					this.OnConsAvailQtyChanging(value);
					this.SendPropertyChanging();
					this._ConsAvailQty = value;
					this.SendPropertyChanged("ConsAvailQty");
					this.OnConsAvailQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransferQty", DbType="Float")]
		public System.Nullable<double> TransferQty
		{
			get
			{
				return this._TransferQty;
			}
			set
			{
				if ((this._TransferQty != value))
				{
					this.OnTransferQtyChanging(value);
					this.SendPropertyChanging();
					this._TransferQty = value;
					this.SendPropertyChanged("TransferQty");
					this.OnTransferQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvQty", DbType="Float")]
		public System.Nullable<double> InvQty
		{
			get
			{
				return this._InvQty;
			}
			set
			{
				if ((this._InvQty != value))
				{
					this.OnInvQtyChanging(value);
					this.SendPropertyChanging();
					this._InvQty = value;
					this.SendPropertyChanged("InvQty");
					this.OnInvQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsQty", DbType="Float")]
		public System.Nullable<double> ConsQty
		{
			get
			{
				return this._ConsQty;
			}
			set
			{
				if ((this._ConsQty != value))
				{
					this.OnConsQtyChanging(value);
					this.SendPropertyChanging();
					this._ConsQty = value;
					this.SendPropertyChanged("ConsQty");
					this.OnConsQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCost", DbType="Float")]
		public System.Nullable<double> UnitCost
		{
			get
			{
				return this._UnitCost;
			}
			set
			{
				if ((this._UnitCost != value))
				{
					this.OnUnitCostChanging(value);
					this.SendPropertyChanging();
					this._UnitCost = value;
					this.SendPropertyChanged("UnitCost");
					this.OnUnitCostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float")]
		public System.Nullable<double> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this.OnTotalChanging(value);
					this.SendPropertyChanging();
					this._Total = value;
					this.SendPropertyChanged("Total");
					this.OnTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsConsignment", DbType="Bit")]
		public System.Nullable<bool> IsConsignment
		{
			get
			{
				return this._IsConsignment;
			}
			set
			{
				if ((this._IsConsignment != value))
				{
					this.OnIsConsignmentChanging(value);
					this.SendPropertyChanging();
					this._IsConsignment = value;
					this.SendPropertyChanged("IsConsignment");
					this.OnIsConsignmentChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IWTSerials")]
	public partial class IWTSerial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _IWTNumber;
		
		private string _PartNumber;
		
		private string _SerialNumber;
		
		private System.Nullable<int> _FARegID;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnIWTNumberChanging(string value);
    partial void OnIWTNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnSerialNumberChanging(string value);
    partial void OnSerialNumberChanged();
    partial void OnFARegIDChanging(System.Nullable<int> value);
    partial void OnFARegIDChanged();
    #endregion
		
		public IWTSerial()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IWTNumber", DbType="NVarChar(50)")]
		public string IWTNumber
		{
			get
			{
				return this._IWTNumber;
			}
			set
			{
				if ((this._IWTNumber != value))
				{
					this.OnIWTNumberChanging(value);
					this.SendPropertyChanging();
					this._IWTNumber = value;
					this.SendPropertyChanged("IWTNumber");
					this.OnIWTNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FARegID", DbType="Int")]
		public System.Nullable<int> FARegID
		{
			get
			{
				return this._FARegID;
			}
			set
			{
				if ((this._FARegID != value))
				{
					this.OnFARegIDChanging(value);
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
					this.OnFARegIDChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CashDisb")]
	public partial class CashDisb : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _DisbursementNo;
		
		private System.Nullable<System.DateTime> _DisbDate;
		
		private string _SupplierNumber;
		
		private string _PaymentNumber;
		
		private System.Nullable<double> _DisbAmount;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDisbursementNoChanging(string value);
    partial void OnDisbursementNoChanged();
    partial void OnDisbDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDisbDateChanged();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnPaymentNumberChanging(string value);
    partial void OnPaymentNumberChanged();
    partial void OnDisbAmountChanging(System.Nullable<double> value);
    partial void OnDisbAmountChanged();
    #endregion
		
		public CashDisb()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisbursementNo", DbType="NVarChar(50)")]
		public string DisbursementNo
		{
			get
			{
				return this._DisbursementNo;
			}
			set
			{
				if ((this._DisbursementNo != value))
				{
					this.OnDisbursementNoChanging(value);
					this.SendPropertyChanging();
					this._DisbursementNo = value;
					this.SendPropertyChanged("DisbursementNo");
					this.OnDisbursementNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisbDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DisbDate
		{
			get
			{
				return this._DisbDate;
			}
			set
			{
				if ((this._DisbDate != value))
				{
					this.OnDisbDateChanging(value);
					this.SendPropertyChanging();
					this._DisbDate = value;
					this.SendPropertyChanged("DisbDate");
					this.OnDisbDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
		public string SupplierNumber
		{
			get
			{
				return this._SupplierNumber;
			}
			set
			{
				if ((this._SupplierNumber != value))
				{
					this.OnSupplierNumberChanging(value);
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
					this.OnSupplierNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentNumber", DbType="NVarChar(50)")]
		public string PaymentNumber
		{
			get
			{
				return this._PaymentNumber;
			}
			set
			{
				if ((this._PaymentNumber != value))
				{
					this.OnPaymentNumberChanging(value);
					this.SendPropertyChanging();
					this._PaymentNumber = value;
					this.SendPropertyChanged("PaymentNumber");
					this.OnPaymentNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisbAmount", DbType="Float")]
		public System.Nullable<double> DisbAmount
		{
			get
			{
				return this._DisbAmount;
			}
			set
			{
				if ((this._DisbAmount != value))
				{
					this.OnDisbAmountChanging(value);
					this.SendPropertyChanging();
					this._DisbAmount = value;
					this.SendPropertyChanged("DisbAmount");
					this.OnDisbAmountChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CashDisbPays")]
	public partial class CashDisbPay : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _DisbursementNo;
		
		private string _SupInvNo;
		
		private System.Nullable<double> _RemitAmount;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDisbursementNoChanging(string value);
    partial void OnDisbursementNoChanged();
    partial void OnSupInvNoChanging(string value);
    partial void OnSupInvNoChanged();
    partial void OnRemitAmountChanging(System.Nullable<double> value);
    partial void OnRemitAmountChanged();
    #endregion
		
		public CashDisbPay()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisbursementNo", DbType="NVarChar(50)")]
		public string DisbursementNo
		{
			get
			{
				return this._DisbursementNo;
			}
			set
			{
				if ((this._DisbursementNo != value))
				{
					this.OnDisbursementNoChanging(value);
					this.SendPropertyChanging();
					this._DisbursementNo = value;
					this.SendPropertyChanged("DisbursementNo");
					this.OnDisbursementNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvNo", DbType="NVarChar(50)")]
		public string SupInvNo
		{
			get
			{
				return this._SupInvNo;
			}
			set
			{
				if ((this._SupInvNo != value))
				{
					this.OnSupInvNoChanging(value);
					this.SendPropertyChanging();
					this._SupInvNo = value;
					this.SendPropertyChanged("SupInvNo");
					this.OnSupInvNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemitAmount", DbType="Float")]
		public System.Nullable<double> RemitAmount
		{
			get
			{
				return this._RemitAmount;
			}
			set
			{
				if ((this._RemitAmount != value))
				{
					this.OnRemitAmountChanging(value);
					this.SendPropertyChanging();
					this._RemitAmount = value;
					this.SendPropertyChanged("RemitAmount");
					this.OnRemitAmountChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Divisions")]
	public partial class Division : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _DefaultWareHouse;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDefaultWareHouseChanging(string value);
    partial void OnDefaultWareHouseChanged();
    #endregion
		
		public Division()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultWareHouse", DbType="NVarChar(50)")]
		public string DefaultWareHouse
		{
			get
			{
				return this._DefaultWareHouse;
			}
			set
			{
				if ((this._DefaultWareHouse != value))
				{
					this.OnDefaultWareHouseChanging(value);
					this.SendPropertyChanging();
					this._DefaultWareHouse = value;
					this.SendPropertyChanged("DefaultWareHouse");
					this.OnDefaultWareHouseChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FANotes")]
	public partial class FANote : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SerialNumber;
		
		private string _Notes;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnSerialNumberChanging(string value);
    partial void OnSerialNumberChanged();
    partial void OnNotesChanging(string value);
    partial void OnNotesChanged();
    #endregion
		
		public FANote()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FAVerifyHistory")]
	public partial class FAVerifyHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _FARegID;
		
		private string _ItemCode;
		
		private string _SerialNumber;
		
		private System.Nullable<System.DateTime> _VerifyDate;
		
		private string _VerifyPeriod;
		
		private string _VerifyType;
		
		private string _VerifyUser;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnFARegIDChanging(System.Nullable<int> value);
    partial void OnFARegIDChanged();
    partial void OnItemCodeChanging(string value);
    partial void OnItemCodeChanged();
    partial void OnSerialNumberChanging(string value);
    partial void OnSerialNumberChanged();
    partial void OnVerifyDateChanging(System.Nullable<System.DateTime> value);
    partial void OnVerifyDateChanged();
    partial void OnVerifyPeriodChanging(string value);
    partial void OnVerifyPeriodChanged();
    partial void OnVerifyTypeChanging(string value);
    partial void OnVerifyTypeChanged();
    partial void OnVerifyUserChanging(string value);
    partial void OnVerifyUserChanged();
    #endregion
		
		public FAVerifyHistory()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FARegID", DbType="Int")]
		public System.Nullable<int> FARegID
		{
			get
			{
				return this._FARegID;
			}
			set
			{
				if ((this._FARegID != value))
				{
					this.OnFARegIDChanging(value);
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
					this.OnFARegIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50)")]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				if ((this._ItemCode != value))
				{
					this.OnItemCodeChanging(value);
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
					this.OnItemCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifyDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> VerifyDate
		{
			get
			{
				return this._VerifyDate;
			}
			set
			{
				if ((this._VerifyDate != value))
				{
					this.OnVerifyDateChanging(value);
					this.SendPropertyChanging();
					this._VerifyDate = value;
					this.SendPropertyChanged("VerifyDate");
					this.OnVerifyDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifyPeriod", DbType="NVarChar(50)")]
		public string VerifyPeriod
		{
			get
			{
				return this._VerifyPeriod;
			}
			set
			{
				if ((this._VerifyPeriod != value))
				{
					this.OnVerifyPeriodChanging(value);
					this.SendPropertyChanging();
					this._VerifyPeriod = value;
					this.SendPropertyChanged("VerifyPeriod");
					this.OnVerifyPeriodChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifyType", DbType="NVarChar(50)")]
		public string VerifyType
		{
			get
			{
				return this._VerifyType;
			}
			set
			{
				if ((this._VerifyType != value))
				{
					this.OnVerifyTypeChanging(value);
					this.SendPropertyChanging();
					this._VerifyType = value;
					this.SendPropertyChanged("VerifyType");
					this.OnVerifyTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifyUser", DbType="NVarChar(50)")]
		public string VerifyUser
		{
			get
			{
				return this._VerifyUser;
			}
			set
			{
				if ((this._VerifyUser != value))
				{
					this.OnVerifyUserChanging(value);
					this.SendPropertyChanging();
					this._VerifyUser = value;
					this.SendPropertyChanged("VerifyUser");
					this.OnVerifyUserChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FAVerifyPeriod")]
	public partial class FAVerifyPeriod : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _FAVerifyPeriod1;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnFAVerifyPeriod1Changing(string value);
    partial void OnFAVerifyPeriod1Changed();
    #endregion
		
		public FAVerifyPeriod()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[FAVerifyPeriod]", Storage="_FAVerifyPeriod1", DbType="NVarChar(50)")]
		public string FAVerifyPeriod1
		{
			get
			{
				return this._FAVerifyPeriod1;
			}
			set
			{
				if ((this._FAVerifyPeriod1 != value))
				{
					this.OnFAVerifyPeriod1Changing(value);
					this.SendPropertyChanging();
					this._FAVerifyPeriod1 = value;
					this.SendPropertyChanged("FAVerifyPeriod1");
					this.OnFAVerifyPeriod1Changed();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceSerials")]
	public partial class InvoiceSerial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _InvoiceNumber;
		
		private string _PartNumber;
		
		private string _SerialNumber;
		
		private string _Warehouse;
		
		private System.Nullable<int> _FARegID;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnSerialNumberChanging(string value);
    partial void OnSerialNumberChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnFARegIDChanging(System.Nullable<int> value);
    partial void OnFARegIDChanged();
    #endregion
		
		public InvoiceSerial()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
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
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
					this.OnInvoiceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FARegID", DbType="Int")]
		public System.Nullable<int> FARegID
		{
			get
			{
				return this._FARegID;
			}
			set
			{
				if ((this._FARegID != value))
				{
					this.OnFARegIDChanging(value);
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
					this.OnFARegIDChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ServiceDocket")]
	public partial class ServiceDocket : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SupplierNumber;
		
		private string _SupplierName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnSupplierNameChanging(string value);
    partial void OnSupplierNameChanged();
    partial void OnAddress1Changing(string value);
    partial void OnAddress1Changed();
    partial void OnAddress2Changing(string value);
    partial void OnAddress2Changed();
    partial void OnAddress3Changing(string value);
    partial void OnAddress3Changed();
    partial void OnAddress4Changing(string value);
    partial void OnAddress4Changed();
    partial void OnAddressCodeChanging(string value);
    partial void OnAddressCodeChanged();
    #endregion
		
		public ServiceDocket()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
		public string SupplierNumber
		{
			get
			{
				return this._SupplierNumber;
			}
			set
			{
				if ((this._SupplierNumber != value))
				{
					this.OnSupplierNumberChanging(value);
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
					this.OnSupplierNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(100)")]
		public string SupplierName
		{
			get
			{
				return this._SupplierName;
			}
			set
			{
				if ((this._SupplierName != value))
				{
					this.OnSupplierNameChanging(value);
					this.SendPropertyChanging();
					this._SupplierName = value;
					this.SendPropertyChanged("SupplierName");
					this.OnSupplierNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(50)")]
		public string Address1
		{
			get
			{
				return this._Address1;
			}
			set
			{
				if ((this._Address1 != value))
				{
					this.OnAddress1Changing(value);
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
					this.OnAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(50)")]
		public string Address2
		{
			get
			{
				return this._Address2;
			}
			set
			{
				if ((this._Address2 != value))
				{
					this.OnAddress2Changing(value);
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
					this.OnAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(50)")]
		public string Address3
		{
			get
			{
				return this._Address3;
			}
			set
			{
				if ((this._Address3 != value))
				{
					this.OnAddress3Changing(value);
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
					this.OnAddress3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(50)")]
		public string Address4
		{
			get
			{
				return this._Address4;
			}
			set
			{
				if ((this._Address4 != value))
				{
					this.OnAddress4Changing(value);
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
					this.OnAddress4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50)")]
		public string AddressCode
		{
			get
			{
				return this._AddressCode;
			}
			set
			{
				if ((this._AddressCode != value))
				{
					this.OnAddressCodeChanging(value);
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
					this.OnAddressCodeChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StockListFull")]
	public partial class StockListFull : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _StockList;
		
		private string _PartNumber;
		
		private string _Barcode;
		
		private string _Warehouse;
		
		private string _Location;
		
		private System.Nullable<int> _SupplierID;
		
		private System.Nullable<double> _ReqHandQty;
		
		private System.Nullable<bool> _POrdered;
		
		private System.Nullable<bool> _Finalized;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnStockListChanging(string value);
    partial void OnStockListChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnBarcodeChanging(string value);
    partial void OnBarcodeChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnLocationChanging(string value);
    partial void OnLocationChanged();
    partial void OnSupplierIDChanging(System.Nullable<int> value);
    partial void OnSupplierIDChanged();
    partial void OnReqHandQtyChanging(System.Nullable<double> value);
    partial void OnReqHandQtyChanged();
    partial void OnPOrderedChanging(System.Nullable<bool> value);
    partial void OnPOrderedChanged();
    partial void OnFinalizedChanging(System.Nullable<bool> value);
    partial void OnFinalizedChanged();
    #endregion
		
		public StockListFull()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockList", DbType="NVarChar(50)")]
		public string StockList
		{
			get
			{
				return this._StockList;
			}
			set
			{
				if ((this._StockList != value))
				{
					this.OnStockListChanging(value);
					this.SendPropertyChanging();
					this._StockList = value;
					this.SendPropertyChanged("StockList");
					this.OnStockListChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="NVarChar(50)")]
		public string Barcode
		{
			get
			{
				return this._Barcode;
			}
			set
			{
				if ((this._Barcode != value))
				{
					this.OnBarcodeChanging(value);
					this.SendPropertyChanging();
					this._Barcode = value;
					this.SendPropertyChanged("Barcode");
					this.OnBarcodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NVarChar(50)")]
		public string Location
		{
			get
			{
				return this._Location;
			}
			set
			{
				if ((this._Location != value))
				{
					this.OnLocationChanging(value);
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
					this.OnLocationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierID", DbType="Int")]
		public System.Nullable<int> SupplierID
		{
			get
			{
				return this._SupplierID;
			}
			set
			{
				if ((this._SupplierID != value))
				{
					this.OnSupplierIDChanging(value);
					this.SendPropertyChanging();
					this._SupplierID = value;
					this.SendPropertyChanged("SupplierID");
					this.OnSupplierIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReqHandQty", DbType="Float")]
		public System.Nullable<double> ReqHandQty
		{
			get
			{
				return this._ReqHandQty;
			}
			set
			{
				if ((this._ReqHandQty != value))
				{
					this.OnReqHandQtyChanging(value);
					this.SendPropertyChanging();
					this._ReqHandQty = value;
					this.SendPropertyChanged("ReqHandQty");
					this.OnReqHandQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POrdered", DbType="Bit")]
		public System.Nullable<bool> POrdered
		{
			get
			{
				return this._POrdered;
			}
			set
			{
				if ((this._POrdered != value))
				{
					this.OnPOrderedChanging(value);
					this.SendPropertyChanging();
					this._POrdered = value;
					this.SendPropertyChanged("POrdered");
					this.OnPOrderedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Finalized", DbType="Bit")]
		public System.Nullable<bool> Finalized
		{
			get
			{
				return this._Finalized;
			}
			set
			{
				if ((this._Finalized != value))
				{
					this.OnFinalizedChanging(value);
					this.SendPropertyChanging();
					this._Finalized = value;
					this.SendPropertyChanged("Finalized");
					this.OnFinalizedChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierCommunication")]
	public partial class SupplierCommunication : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SupplierNumber;
		
		private System.Nullable<System.DateTime> _CommDate;
		
		private string _Sender;
		
		private string _Subject;
		
		private string _Message;
		
		private string _EmailAddress;
		
		private string _TelCellNumber;
		
		private string _Attachment;
		
		private System.Nullable<bool> _TypeMAIL;
		
		private System.Nullable<bool> _TypeSMS;
		
		private string _TempKey;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnCommDateChanging(System.Nullable<System.DateTime> value);
    partial void OnCommDateChanged();
    partial void OnSenderChanging(string value);
    partial void OnSenderChanged();
    partial void OnSubjectChanging(string value);
    partial void OnSubjectChanged();
    partial void OnMessageChanging(string value);
    partial void OnMessageChanged();
    partial void OnEmailAddressChanging(string value);
    partial void OnEmailAddressChanged();
    partial void OnTelCellNumberChanging(string value);
    partial void OnTelCellNumberChanged();
    partial void OnAttachmentChanging(string value);
    partial void OnAttachmentChanged();
    partial void OnTypeMAILChanging(System.Nullable<bool> value);
    partial void OnTypeMAILChanged();
    partial void OnTypeSMSChanging(System.Nullable<bool> value);
    partial void OnTypeSMSChanged();
    partial void OnTempKeyChanging(string value);
    partial void OnTempKeyChanged();
    #endregion
		
		public SupplierCommunication()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
		public string SupplierNumber
		{
			get
			{
				return this._SupplierNumber;
			}
			set
			{
				if ((this._SupplierNumber != value))
				{
					this.OnSupplierNumberChanging(value);
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
					this.OnSupplierNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CommDate
		{
			get
			{
				return this._CommDate;
			}
			set
			{
				if ((this._CommDate != value))
				{
					this.OnCommDateChanging(value);
					this.SendPropertyChanging();
					this._CommDate = value;
					this.SendPropertyChanged("CommDate");
					this.OnCommDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sender", DbType="NVarChar(50)")]
		public string Sender
		{
			get
			{
				return this._Sender;
			}
			set
			{
				if ((this._Sender != value))
				{
					this.OnSenderChanging(value);
					this.SendPropertyChanging();
					this._Sender = value;
					this.SendPropertyChanged("Sender");
					this.OnSenderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Subject", DbType="NVarChar(255)")]
		public string Subject
		{
			get
			{
				return this._Subject;
			}
			set
			{
				if ((this._Subject != value))
				{
					this.OnSubjectChanging(value);
					this.SendPropertyChanging();
					this._Subject = value;
					this.SendPropertyChanged("Subject");
					this.OnSubjectChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Message", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				if ((this._Message != value))
				{
					this.OnMessageChanging(value);
					this.SendPropertyChanging();
					this._Message = value;
					this.SendPropertyChanged("Message");
					this.OnMessageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(255)")]
		public string EmailAddress
		{
			get
			{
				return this._EmailAddress;
			}
			set
			{
				if ((this._EmailAddress != value))
				{
					this.OnEmailAddressChanging(value);
					this.SendPropertyChanging();
					this._EmailAddress = value;
					this.SendPropertyChanged("EmailAddress");
					this.OnEmailAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCellNumber", DbType="NVarChar(50)")]
		public string TelCellNumber
		{
			get
			{
				return this._TelCellNumber;
			}
			set
			{
				if ((this._TelCellNumber != value))
				{
					this.OnTelCellNumberChanging(value);
					this.SendPropertyChanging();
					this._TelCellNumber = value;
					this.SendPropertyChanged("TelCellNumber");
					this.OnTelCellNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment", DbType="NVarChar(MAX)")]
		public string Attachment
		{
			get
			{
				return this._Attachment;
			}
			set
			{
				if ((this._Attachment != value))
				{
					this.OnAttachmentChanging(value);
					this.SendPropertyChanging();
					this._Attachment = value;
					this.SendPropertyChanged("Attachment");
					this.OnAttachmentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeMAIL", DbType="Bit")]
		public System.Nullable<bool> TypeMAIL
		{
			get
			{
				return this._TypeMAIL;
			}
			set
			{
				if ((this._TypeMAIL != value))
				{
					this.OnTypeMAILChanging(value);
					this.SendPropertyChanging();
					this._TypeMAIL = value;
					this.SendPropertyChanged("TypeMAIL");
					this.OnTypeMAILChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeSMS", DbType="Bit")]
		public System.Nullable<bool> TypeSMS
		{
			get
			{
				return this._TypeSMS;
			}
			set
			{
				if ((this._TypeSMS != value))
				{
					this.OnTypeSMSChanging(value);
					this.SendPropertyChanging();
					this._TypeSMS = value;
					this.SendPropertyChanged("TypeSMS");
					this.OnTypeSMSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TempKey", DbType="NVarChar(50)")]
		public string TempKey
		{
			get
			{
				return this._TempKey;
			}
			set
			{
				if ((this._TempKey != value))
				{
					this.OnTempKeyChanging(value);
					this.SendPropertyChanging();
					this._TempKey = value;
					this.SendPropertyChanged("TempKey");
					this.OnTempKeyChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TermsCond")]
	public partial class TermsCond : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _DocName;
		
		private string _TANDC;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDocNameChanging(string value);
    partial void OnDocNameChanged();
    partial void OnTANDCChanging(string value);
    partial void OnTANDCChanged();
    #endregion
		
		public TermsCond()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocName", DbType="NVarChar(50)")]
		public string DocName
		{
			get
			{
				return this._DocName;
			}
			set
			{
				if ((this._DocName != value))
				{
					this.OnDocNameChanging(value);
					this.SendPropertyChanging();
					this._DocName = value;
					this.SendPropertyChanged("DocName");
					this.OnDocNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TANDC", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string TANDC
		{
			get
			{
				return this._TANDC;
			}
			set
			{
				if ((this._TANDC != value))
				{
					this.OnTANDCChanging(value);
					this.SendPropertyChanging();
					this._TANDC = value;
					this.SendPropertyChanged("TANDC");
					this.OnTANDCChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserEmails")]
	public partial class UserEmail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _UserID;
		
		private string _UserEmail1;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUserIDChanging(int value);
    partial void OnUserIDChanged();
    partial void OnUserEmail1Changing(string value);
    partial void OnUserEmail1Changed();
    #endregion
		
		public UserEmail()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int NOT NULL")]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this.OnUserIDChanging(value);
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
					this.OnUserIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[UserEmail]", Storage="_UserEmail1", DbType="NVarChar(255)")]
		public string UserEmail1
		{
			get
			{
				return this._UserEmail1;
			}
			set
			{
				if ((this._UserEmail1 != value))
				{
					this.OnUserEmail1Changing(value);
					this.SendPropertyChanging();
					this._UserEmail1 = value;
					this.SendPropertyChanged("UserEmail1");
					this.OnUserEmail1Changed();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Files")]
	public partial class Files : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private byte[] _FileData;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIdChanging(int value);
    partial void OnIdChanged();
    partial void OnFileDataChanging(byte[] value);
    partial void OnFileDataChanged();
    #endregion
		
		public Files()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileData", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public byte[] FileData
		{
			get
			{
				return this._FileData;
			}
			set
			{
				if ((this._FileData != value))
				{
					this.OnFileDataChanging(value);
					this.SendPropertyChanging();
					this._FileData = value;
					this.SendPropertyChanged("FileData");
					this.OnFileDataChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
