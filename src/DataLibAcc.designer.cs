#pragma warning disable 1591

namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccConfig")]
	public partial class AccConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private bool _InitialDateSet;
		
		private System.DateTime _InitialDate;
		
		private int _PostInterval;
		
		private bool _AutoProcess;
		
		private int _ProcessInterval;
		
		private bool _EnableGiftCard;
		
		private string _GCControlAccount;
		
		private string _GCInventryType;
		
		private bool _ConfigCompleted;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnInitialDateSetChanging(bool value);
    partial void OnInitialDateSetChanged();
    partial void OnInitialDateChanging(System.DateTime value);
    partial void OnInitialDateChanged();
    partial void OnPostIntervalChanging(int value);
    partial void OnPostIntervalChanged();
    partial void OnAutoProcessChanging(bool value);
    partial void OnAutoProcessChanged();
    partial void OnProcessIntervalChanging(int value);
    partial void OnProcessIntervalChanged();
    partial void OnEnableGiftCardChanging(bool value);
    partial void OnEnableGiftCardChanged();
    partial void OnGCControlAccountChanging(string value);
    partial void OnGCControlAccountChanged();
    partial void OnGCInventryTypeChanging(string value);
    partial void OnGCInventryTypeChanged();
    partial void OnConfigCompletedChanging(bool value);
    partial void OnConfigCompletedChanged();
    #endregion
		
    public AccConfig()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InitialDateSet", DbType="Bit NOT NULL")]
		public bool InitialDateSet
		{
			get
			{
				return this._InitialDateSet;
			}
			set
			{
				if ((this._InitialDateSet != value))
				{
					this.OnInitialDateSetChanging(value);
					this.SendPropertyChanging();
					this._InitialDateSet = value;
					this.SendPropertyChanged("InitialDateSet");
					this.OnInitialDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InitialDate", DbType="DateTime NOT NULL")]
		public System.DateTime InitialDate
		{
			get
			{
				return this._InitialDate;
			}
			set
			{
				if ((this._InitialDate != value))
				{
					this.OnInitialDateChanging(value);
					this.SendPropertyChanging();
					this._InitialDate = value;
					this.SendPropertyChanged("InitialDate");
					this.OnInitialDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostInterval", DbType="Int NOT NULL")]
		public int PostInterval
		{
			get
			{
				return this._PostInterval;
			}
			set
			{
				if ((this._PostInterval != value))
				{
					this.OnPostIntervalChanging(value);
					this.SendPropertyChanging();
					this._PostInterval = value;
					this.SendPropertyChanged("PostInterval");
					this.OnPostIntervalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoProcess", DbType="Bit NOT NULL")]
		public bool AutoProcess
		{
			get
			{
				return this._AutoProcess;
			}
			set
			{
				if ((this._AutoProcess != value))
				{
					this.OnAutoProcessChanging(value);
					this.SendPropertyChanging();
					this._AutoProcess = value;
					this.SendPropertyChanged("AutoProcess");
					this.OnAutoProcessChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessInterval", DbType="Int NOT NULL")]
		public int ProcessInterval
		{
			get
			{
				return this._ProcessInterval;
			}
			set
			{
				if ((this._ProcessInterval != value))
				{
					this.OnProcessIntervalChanging(value);
					this.SendPropertyChanging();
					this._ProcessInterval = value;
					this.SendPropertyChanged("ProcessInterval");
					this.OnProcessIntervalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnableGiftCard", DbType="Bit NOT NULL")]
		public bool EnableGiftCard
		{
			get
			{
				return this._EnableGiftCard;
			}
			set
			{
				if ((this._EnableGiftCard != value))
				{
					this.OnEnableGiftCardChanging(value);
					this.SendPropertyChanging();
					this._EnableGiftCard = value;
					this.SendPropertyChanged("EnableGiftCard");
					this.OnEnableGiftCardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GCControlAccount", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string GCControlAccount
		{
			get
			{
				return this._GCControlAccount;
			}
			set
			{
				if ((this._GCControlAccount != value))
				{
					this.OnGCControlAccountChanging(value);
					this.SendPropertyChanging();
					this._GCControlAccount = value;
					this.SendPropertyChanged("GCControlAccount");
					this.OnGCControlAccountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GCInventryType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string GCInventryType
		{
			get
			{
				return this._GCInventryType;
			}
			set
			{
				if ((this._GCInventryType != value))
				{
					this.OnGCInventryTypeChanging(value);
					this.SendPropertyChanging();
					this._GCInventryType = value;
					this.SendPropertyChanged("GCInventryType");
					this.OnGCInventryTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigCompleted", DbType="Bit NOT NULL")]
		public bool ConfigCompleted
		{
			get
			{
				return this._ConfigCompleted;
			}
			set
			{
				if ((this._ConfigCompleted != value))
				{
					this.OnConfigCompletedChanging(value);
					this.SendPropertyChanging();
					this._ConfigCompleted = value;
					this.SendPropertyChanged("ConfigCompleted");
					this.OnConfigCompletedChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountsPayable")]
	public partial class AccountsPayable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SupplierNumber;
		
		private string _PONumber;
		
		private System.Nullable<System.DateTime> _PODate;
		
		private string _GRVNumber;
		
		private System.Nullable<System.DateTime> _GRVDate;
		
		private string _SupInvNo;
		
		private System.DateTime _SupInvDate;
		
		private decimal _SupInvExl;
		
		private decimal _SupInvVAT;
		
		private decimal _SupInvTotal;
		
		private System.Nullable<System.DateTime> _InvDueDate;
		
		private System.Nullable<System.DateTime> _DiscountDueDate;
		
		private System.Nullable<System.DateTime> _DatePaid;
		
		private string _PaymentRef;
		
		private bool _Cheque;
		
		private bool _EFT;
		
		private bool _Cash;
		
		private System.Nullable<double> _AmountPaid;
		
		private System.Nullable<decimal> _Balance;
		
		private bool _PaidInFull;
		
		private System.Nullable<decimal> _OtherDebit;
		
		private System.Nullable<decimal> _OtherCredit;
		
		private bool _IsInternational;
		
		private System.Nullable<double> _IntTotal;
		
		private System.Nullable<double> _ExchRate;
		
		private System.Nullable<double> _IntAmountPaid;
		
		private System.Nullable<double> _IntBalance;
		
		private bool _IsImportCost;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnPONumberChanging(string value);
    partial void OnPONumberChanged();
    partial void OnPODateChanging(System.Nullable<System.DateTime> value);
    partial void OnPODateChanged();
    partial void OnGRVNumberChanging(string value);
    partial void OnGRVNumberChanged();
    partial void OnGRVDateChanging(System.Nullable<System.DateTime> value);
    partial void OnGRVDateChanged();
    partial void OnSupInvNoChanging(string value);
    partial void OnSupInvNoChanged();
    partial void OnSupInvDateChanging(System.DateTime value);
    partial void OnSupInvDateChanged();
    partial void OnSupInvExlChanging(decimal value);
    partial void OnSupInvExlChanged();
    partial void OnSupInvVATChanging(decimal value);
    partial void OnSupInvVATChanged();
    partial void OnSupInvTotalChanging(decimal value);
    partial void OnSupInvTotalChanged();
    partial void OnInvDueDateChanging(System.Nullable<System.DateTime> value);
    partial void OnInvDueDateChanged();
    partial void OnDiscountDueDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDiscountDueDateChanged();
    partial void OnDatePaidChanging(System.Nullable<System.DateTime> value);
    partial void OnDatePaidChanged();
    partial void OnPaymentRefChanging(string value);
    partial void OnPaymentRefChanged();
    partial void OnChequeChanging(bool value);
    partial void OnChequeChanged();
    partial void OnEFTChanging(bool value);
    partial void OnEFTChanged();
    partial void OnCashChanging(bool value);
    partial void OnCashChanged();
    partial void OnAmountPaidChanging(System.Nullable<double> value);
    partial void OnAmountPaidChanged();
    partial void OnBalanceChanging(System.Nullable<decimal> value);
    partial void OnBalanceChanged();
    partial void OnPaidInFullChanging(bool value);
    partial void OnPaidInFullChanged();
    partial void OnOtherDebitChanging(System.Nullable<decimal> value);
    partial void OnOtherDebitChanged();
    partial void OnOtherCreditChanging(System.Nullable<decimal> value);
    partial void OnOtherCreditChanged();
    partial void OnIsInternationalChanging(bool value);
    partial void OnIsInternationalChanged();
    partial void OnIntTotalChanging(System.Nullable<double> value);
    partial void OnIntTotalChanged();
    partial void OnExchRateChanging(System.Nullable<double> value);
    partial void OnExchRateChanged();
    partial void OnIntAmountPaidChanging(System.Nullable<double> value);
    partial void OnIntAmountPaidChanged();
    partial void OnIntBalanceChanging(System.Nullable<double> value);
    partial void OnIntBalanceChanged();
    partial void OnIsImportCostChanging(bool value);
    partial void OnIsImportCostChanged();
    #endregion
		
    public AccountsPayable()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PODate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PODate
		{
			get
			{
				return this._PODate;
			}
			set
			{
				if ((this._PODate != value))
				{
					this.OnPODateChanging(value);
					this.SendPropertyChanging();
					this._PODate = value;
					this.SendPropertyChanged("PODate");
					this.OnPODateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvDate", DbType="DateTime NOT NULL")]
		public System.DateTime SupInvDate
		{
			get
			{
				return this._SupInvDate;
			}
			set
			{
				if ((this._SupInvDate != value))
				{
					this.OnSupInvDateChanging(value);
					this.SendPropertyChanging();
					this._SupInvDate = value;
					this.SendPropertyChanged("SupInvDate");
					this.OnSupInvDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvExl", DbType="Money NOT NULL")]
		public decimal SupInvExl
		{
			get
			{
				return this._SupInvExl;
			}
			set
			{
				if ((this._SupInvExl != value))
				{
					this.OnSupInvExlChanging(value);
					this.SendPropertyChanging();
					this._SupInvExl = value;
					this.SendPropertyChanged("SupInvExl");
					this.OnSupInvExlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvVAT", DbType="Money NOT NULL")]
		public decimal SupInvVAT
		{
			get
			{
				return this._SupInvVAT;
			}
			set
			{
				if ((this._SupInvVAT != value))
				{
					this.OnSupInvVATChanging(value);
					this.SendPropertyChanging();
					this._SupInvVAT = value;
					this.SendPropertyChanged("SupInvVAT");
					this.OnSupInvVATChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvTotal", DbType="Money NOT NULL")]
		public decimal SupInvTotal
		{
			get
			{
				return this._SupInvTotal;
			}
			set
			{
				if ((this._SupInvTotal != value))
				{
					this.OnSupInvTotalChanging(value);
					this.SendPropertyChanging();
					this._SupInvTotal = value;
					this.SendPropertyChanged("SupInvTotal");
					this.OnSupInvTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvDueDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InvDueDate
		{
			get
			{
				return this._InvDueDate;
			}
			set
			{
				if ((this._InvDueDate != value))
				{
					this.OnInvDueDateChanging(value);
					this.SendPropertyChanging();
					this._InvDueDate = value;
					this.SendPropertyChanged("InvDueDate");
					this.OnInvDueDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountDueDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DiscountDueDate
		{
			get
			{
				return this._DiscountDueDate;
			}
			set
			{
				if ((this._DiscountDueDate != value))
				{
					this.OnDiscountDueDateChanging(value);
					this.SendPropertyChanging();
					this._DiscountDueDate = value;
					this.SendPropertyChanged("DiscountDueDate");
					this.OnDiscountDueDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatePaid", DbType="DateTime")]
		public System.Nullable<System.DateTime> DatePaid
		{
			get
			{
				return this._DatePaid;
			}
			set
			{
				if ((this._DatePaid != value))
				{
					this.OnDatePaidChanging(value);
					this.SendPropertyChanging();
					this._DatePaid = value;
					this.SendPropertyChanged("DatePaid");
					this.OnDatePaidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentRef", DbType="NVarChar(50)")]
		public string PaymentRef
		{
			get
			{
				return this._PaymentRef;
			}
			set
			{
				if ((this._PaymentRef != value))
				{
					this.OnPaymentRefChanging(value);
					this.SendPropertyChanging();
					this._PaymentRef = value;
					this.SendPropertyChanged("PaymentRef");
					this.OnPaymentRefChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cheque", DbType="Bit NOT NULL")]
		public bool Cheque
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EFT", DbType="Bit NOT NULL")]
		public bool EFT
		{
			get
			{
				return this._EFT;
			}
			set
			{
				if ((this._EFT != value))
				{
					this.OnEFTChanging(value);
					this.SendPropertyChanging();
					this._EFT = value;
					this.SendPropertyChanged("EFT");
					this.OnEFTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash", DbType="Bit NOT NULL")]
		public bool Cash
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountPaid", DbType="Float")]
		public System.Nullable<double> AmountPaid
		{
			get
			{
				return this._AmountPaid;
			}
			set
			{
				if ((this._AmountPaid != value))
				{
					this.OnAmountPaidChanging(value);
					this.SendPropertyChanging();
					this._AmountPaid = value;
					this.SendPropertyChanged("AmountPaid");
					this.OnAmountPaidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this.OnBalanceChanging(value);
					this.SendPropertyChanging();
					this._Balance = value;
					this.SendPropertyChanged("Balance");
					this.OnBalanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaidInFull", DbType="Bit NOT NULL")]
		public bool PaidInFull
		{
			get
			{
				return this._PaidInFull;
			}
			set
			{
				if ((this._PaidInFull != value))
				{
					this.OnPaidInFullChanging(value);
					this.SendPropertyChanging();
					this._PaidInFull = value;
					this.SendPropertyChanged("PaidInFull");
					this.OnPaidInFullChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherDebit", DbType="Money")]
		public System.Nullable<decimal> OtherDebit
		{
			get
			{
				return this._OtherDebit;
			}
			set
			{
				if ((this._OtherDebit != value))
				{
					this.OnOtherDebitChanging(value);
					this.SendPropertyChanging();
					this._OtherDebit = value;
					this.SendPropertyChanged("OtherDebit");
					this.OnOtherDebitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCredit", DbType="Money")]
		public System.Nullable<decimal> OtherCredit
		{
			get
			{
				return this._OtherCredit;
			}
			set
			{
				if ((this._OtherCredit != value))
				{
					this.OnOtherCreditChanging(value);
					this.SendPropertyChanging();
					this._OtherCredit = value;
					this.SendPropertyChanged("OtherCredit");
					this.OnOtherCreditChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntTotal", DbType="Float")]
		public System.Nullable<double> IntTotal
		{
			get
			{
				return this._IntTotal;
			}
			set
			{
				if ((this._IntTotal != value))
				{
					this.OnIntTotalChanging(value);
					this.SendPropertyChanging();
					this._IntTotal = value;
					this.SendPropertyChanged("IntTotal");
					this.OnIntTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchRate", DbType="Float")]
		public System.Nullable<double> ExchRate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntAmountPaid", DbType="Float")]
		public System.Nullable<double> IntAmountPaid
		{
			get
			{
				return this._IntAmountPaid;
			}
			set
			{
				if ((this._IntAmountPaid != value))
				{
					this.OnIntAmountPaidChanging(value);
					this.SendPropertyChanging();
					this._IntAmountPaid = value;
					this.SendPropertyChanged("IntAmountPaid");
					this.OnIntAmountPaidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntBalance", DbType="Float")]
		public System.Nullable<double> IntBalance
		{
			get
			{
				return this._IntBalance;
			}
			set
			{
				if ((this._IntBalance != value))
				{
					this.OnIntBalanceChanging(value);
					this.SendPropertyChanging();
					this._IntBalance = value;
					this.SendPropertyChanged("IntBalance");
					this.OnIntBalanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsImportCost", DbType="Bit NOT NULL")]
		public bool IsImportCost
		{
			get
			{
				return this._IsImportCost;
			}
			set
			{
				if ((this._IsImportCost != value))
				{
					this.OnIsImportCostChanging(value);
					this.SendPropertyChanging();
					this._IsImportCost = value;
					this.SendPropertyChanged("IsImportCost");
					this.OnIsImportCostChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ACCStoredData")]
	public partial class ACCStoredData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _TType;
		
		private string _Reference;
		
		private global::System.Data.Linq.Binary _StoredData;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnTTypeChanging(string value);
    partial void OnTTypeChanged();
    partial void OnReferenceChanging(string value);
    partial void OnReferenceChanged();
    partial void OnStoredDataChanging(global::System.Data.Linq.Binary value);
    partial void OnStoredDataChanged();
    #endregion
		
    public ACCStoredData()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TType", DbType="NVarChar(50)")]
		public string TType
		{
			get
			{
				return this._TType;
			}
			set
			{
				if ((this._TType != value))
				{
					this.OnTTypeChanging(value);
					this.SendPropertyChanging();
					this._TType = value;
					this.SendPropertyChanged("TType");
					this.OnTTypeChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoredData", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary StoredData
		{
			get
			{
				return this._StoredData;
			}
			set
			{
				if ((this._StoredData != value))
				{
					this.OnStoredDataChanging(value);
					this.SendPropertyChanging();
					this._StoredData = value;
					this.SendPropertyChanged("StoredData");
					this.OnStoredDataChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AuditTrail")]
	public partial class AuditTrailTA : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<System.DateTime> _DateAndTime;
		
		private string _UserName;
		
		private string _FunctionType;
		
		private string _ActionType;
		
		private string _ObjectID;
		
		private string _ObjectType;
		
		private string _ObjectName;
		
		private string _OldValue;
		
		private string _NewValue;
		
		private string _HostName;
		
		private string _IPAddress;
		
		private string _Reason;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDateAndTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnDateAndTimeChanged();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    partial void OnFunctionTypeChanging(string value);
    partial void OnFunctionTypeChanged();
    partial void OnActionTypeChanging(string value);
    partial void OnActionTypeChanged();
    partial void OnObjectIDChanging(string value);
    partial void OnObjectIDChanged();
    partial void OnObjectTypeChanging(string value);
    partial void OnObjectTypeChanged();
    partial void OnObjectNameChanging(string value);
    partial void OnObjectNameChanged();
    partial void OnOldValueChanging(string value);
    partial void OnOldValueChanged();
    partial void OnNewValueChanging(string value);
    partial void OnNewValueChanged();
    partial void OnHostNameChanging(string value);
    partial void OnHostNameChanged();
    partial void OnIPAddressChanging(string value);
    partial void OnIPAddressChanged();
    partial void OnReasonChanging(string value);
    partial void OnReasonChanged();
    #endregion
		
    public AuditTrailTA()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateAndTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateAndTime
		{
			get
			{
				return this._DateAndTime;
			}
			set
			{
				if ((this._DateAndTime != value))
				{
					this.OnDateAndTimeChanging(value);
					this.SendPropertyChanging();
					this._DateAndTime = value;
					this.SendPropertyChanged("DateAndTime");
					this.OnDateAndTimeChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FunctionType", DbType="NVarChar(50)")]
		public string FunctionType
		{
			get
			{
				return this._FunctionType;
			}
			set
			{
				if ((this._FunctionType != value))
				{
					this.OnFunctionTypeChanging(value);
					this.SendPropertyChanging();
					this._FunctionType = value;
					this.SendPropertyChanged("FunctionType");
					this.OnFunctionTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActionType", DbType="NVarChar(50)")]
		public string ActionType
		{
			get
			{
				return this._ActionType;
			}
			set
			{
				if ((this._ActionType != value))
				{
					this.OnActionTypeChanging(value);
					this.SendPropertyChanging();
					this._ActionType = value;
					this.SendPropertyChanged("ActionType");
					this.OnActionTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectID", DbType="NVarChar(MAX)")]
		public string ObjectID
		{
			get
			{
				return this._ObjectID;
			}
			set
			{
				if ((this._ObjectID != value))
				{
					this.OnObjectIDChanging(value);
					this.SendPropertyChanging();
					this._ObjectID = value;
					this.SendPropertyChanged("ObjectID");
					this.OnObjectIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectType", DbType="NVarChar(50)")]
		public string ObjectType
		{
			get
			{
				return this._ObjectType;
			}
			set
			{
				if ((this._ObjectType != value))
				{
					this.OnObjectTypeChanging(value);
					this.SendPropertyChanging();
					this._ObjectType = value;
					this.SendPropertyChanged("ObjectType");
					this.OnObjectTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectName", DbType="NVarChar(MAX)")]
		public string ObjectName
		{
			get
			{
				return this._ObjectName;
			}
			set
			{
				if ((this._ObjectName != value))
				{
					this.OnObjectNameChanging(value);
					this.SendPropertyChanging();
					this._ObjectName = value;
					this.SendPropertyChanged("ObjectName");
					this.OnObjectNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldValue", DbType="NVarChar(MAX)")]
		public string OldValue
		{
			get
			{
				return this._OldValue;
			}
			set
			{
				if ((this._OldValue != value))
				{
					this.OnOldValueChanging(value);
					this.SendPropertyChanging();
					this._OldValue = value;
					this.SendPropertyChanged("OldValue");
					this.OnOldValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NewValue", DbType="NVarChar(MAX)")]
		public string NewValue
		{
			get
			{
				return this._NewValue;
			}
			set
			{
				if ((this._NewValue != value))
				{
					this.OnNewValueChanging(value);
					this.SendPropertyChanging();
					this._NewValue = value;
					this.SendPropertyChanged("NewValue");
					this.OnNewValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HostName", DbType="NVarChar(50)")]
		public string HostName
		{
			get
			{
				return this._HostName;
			}
			set
			{
				if ((this._HostName != value))
				{
					this.OnHostNameChanging(value);
					this.SendPropertyChanging();
					this._HostName = value;
					this.SendPropertyChanged("HostName");
					this.OnHostNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPAddress", DbType="NVarChar(50)")]
		public string IPAddress
		{
			get
			{
				return this._IPAddress;
			}
			set
			{
				if ((this._IPAddress != value))
				{
					this.OnIPAddressChanging(value);
					this.SendPropertyChanging();
					this._IPAddress = value;
					this.SendPropertyChanged("IPAddress");
					this.OnIPAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="NVarChar(MAX)", CanBeNull=false)]
		public string Reason
		{
			get
			{
				return this._Reason;
			}
			set
			{
				if ((this._Reason != value))
				{
					this.OnReasonChanging(value);
					this.SendPropertyChanging();
					this._Reason = value;
					this.SendPropertyChanged("Reason");
					this.OnReasonChanged();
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
