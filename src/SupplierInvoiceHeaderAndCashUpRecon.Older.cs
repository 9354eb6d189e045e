namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierInvoiceHeader")]
	public class SupplierInvoiceHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SupplierInvoiceNumber;
		
		private string _SupplierNumber;
		
		private string _SupplierName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private string _ByUser;
		
		private System.Nullable<System.DateTime> _InvoiceDate;
		
		private double _Exclusive;
		
		private double _VAT;
		
		private double _Inclusive;
		
		private string _Notes;
		
		private bool _Vatable;
		
		private bool _Posted;
		
		private bool _IsInternational;
		
		private string _Currency;
		
		private double _ExchangeRate;
		
		private bool _Closed;
		
		private bool _Paid;
		
		private string _DefaultExpenseAccount;
		
		private System.Nullable<System.Guid> _FileID;
		
		private EntitySet<SupplierInvoiceLine> _SupplierInvoiceLines;
		
		public SupplierInvoiceHeader()
		{
			this._SupplierInvoiceLines = new EntitySet<SupplierInvoiceLine>(new Action<SupplierInvoiceLine>(this.attach_SupplierInvoiceLines), new Action<SupplierInvoiceLine>(this.detach_SupplierInvoiceLines));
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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierInvoiceNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SupplierInvoiceNumber
		{
			get
			{
				return this._SupplierInvoiceNumber;
			}
			set
			{
				if ((this._SupplierInvoiceNumber != value))
				{
					this.SendPropertyChanging();
					this._SupplierInvoiceNumber = value;
					this.SendPropertyChanged("SupplierInvoiceNumber");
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
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(MAX)")]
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
					this.SendPropertyChanging();
					this._SupplierName = value;
					this.SendPropertyChanged("SupplierName");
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
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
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
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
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
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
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
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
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
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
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
					this.SendPropertyChanging();
					this._ByUser = value;
					this.SendPropertyChanged("ByUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InvoiceDate
		{
			get
			{
				return this._InvoiceDate;
			}
			set
			{
				if ((this._InvoiceDate != value))
				{
					this.SendPropertyChanging();
					this._InvoiceDate = value;
					this.SendPropertyChanged("InvoiceDate");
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
					this.SendPropertyChanging();
					this._Exclusive = value;
					this.SendPropertyChanged("Exclusive");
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
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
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
					this.SendPropertyChanging();
					this._Inclusive = value;
					this.SendPropertyChanged("Inclusive");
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
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vatable", DbType="Bit NOT NULL")]
		public bool Vatable
		{
			get
			{
				return this._Vatable;
			}
			set
			{
				if ((this._Vatable != value))
				{
					this.SendPropertyChanging();
					this._Vatable = value;
					this.SendPropertyChanged("Vatable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Posted", DbType="Bit NOT NULL")]
		public bool Posted
		{
			get
			{
				return this._Posted;
			}
			set
			{
				if ((this._Posted != value))
				{
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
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
					this.SendPropertyChanging();
					this._IsInternational = value;
					this.SendPropertyChanged("IsInternational");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Currency", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Currency
		{
			get
			{
				return this._Currency;
			}
			set
			{
				if ((this._Currency != value))
				{
					this.SendPropertyChanging();
					this._Currency = value;
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchangeRate", DbType="Float NOT NULL")]
		public double ExchangeRate
		{
			get
			{
				return this._ExchangeRate;
			}
			set
			{
				if ((this._ExchangeRate != value))
				{
					this.SendPropertyChanging();
					this._ExchangeRate = value;
					this.SendPropertyChanged("ExchangeRate");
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
					this.SendPropertyChanging();
					this._Closed = value;
					this.SendPropertyChanged("Closed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Paid", DbType="Bit NOT NULL")]
		public bool Paid
		{
			get
			{
				return this._Paid;
			}
			set
			{
				if ((this._Paid != value))
				{
					this.SendPropertyChanging();
					this._Paid = value;
					this.SendPropertyChanged("Paid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultExpenseAccount", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DefaultExpenseAccount
		{
			get
			{
				return this._DefaultExpenseAccount;
			}
			set
			{
				if ((this._DefaultExpenseAccount != value))
				{
					this.SendPropertyChanging();
					this._DefaultExpenseAccount = value;
					this.SendPropertyChanged("DefaultExpenseAccount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> FileID
		{
			get
			{
				return this._FileID;
			}
			set
			{
				if ((this._FileID != value))
				{
					this.SendPropertyChanging();
					this._FileID = value;
					this.SendPropertyChanged("FileID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInvoiceHeader_SupplierInvoiceLine", Storage="_SupplierInvoiceLines", ThisKey="ID,SupplierInvoiceNumber", OtherKey="InvoiceID,SupplierInvoiceNumber")]
		public EntitySet<SupplierInvoiceLine> SupplierInvoiceLines
		{
			get
			{
				return this._SupplierInvoiceLines;
			}
			set
			{
				this._SupplierInvoiceLines.Assign(value);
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

        #region Child attach/detach methods
        
        private void attach_SupplierInvoiceLines(SupplierInvoiceLine entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInvoiceHeader = this;
		}
		
		private void detach_SupplierInvoiceLines(SupplierInvoiceLine entity)
		{
			this.SendPropertyChanging();
			entity.SupplierInvoiceHeader = null;
		}

        #endregion
    }
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CashUpRecon")]
	public class CashUpRecon : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		private int _ID;
		
		private System.DateTime _CashUpDate;
		
		private string _CashDrawer;
		
		private string _Branch;
		
		private double _CashFloat;
		
		private int _Cash10cQty;
		
		private int _Cash20cQty;
		
		private int _Cash50cQty;
		
		private int _CashR1Qty;
		
		private int _CashR2Qty;
		
		private int _CashR5Qty;
		
		private int _CashR10Qty;
		
		private int _CashR20Qty;
		
		private int _CashR50Qty;
		
		private int _CashR100Qty;
		
		private int _CashR200Qty;
		
		private double _Cash10cAmt;
		
		private double _Cash20cAmt;
		
		private double _Cash50cAmt;
		
		private double _CashR1Amt;
		
		private double _CashR2Amt;
		
		private double _CashR5Amt;
		
		private double _CashR10Amt;
		
		private double _CashR20Amt;
		
		private double _CashR50Amt;
		
		private double _CashR100Amt;
		
		private double _CashR200Amt;
		
		private double _TotalCash;
		
		private double _BankCash;
		
		private double _Difference;
		
		private double _CashUncapturedRefunds;
		
		private double _CashUncapturedCashOut;
		
		private bool _CashReconciled;
		
		private string _CreditCardTransactions;
		
		private double _CreditCardTotal;
		
		private System.Nullable<bool> _CreditCardReconciled;
		
		private double _CreditCardDifference;
		
		private string _BankTransferTransactions;
		
		private double _BankTransferTotal;
		
		private bool _BankTransferReconciled;
		
		private double _BankTransferDifference;
		
		private bool _DrawerBalanced;

        private double _DrawerDIfference;
        
        public CashUpRecon()
		{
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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashUpDate", DbType="DateTime NOT NULL")]
		public System.DateTime CashUpDate
		{
			get
			{
				return this._CashUpDate;
			}
			set
			{
				if ((this._CashUpDate != value))
				{
					this.SendPropertyChanging();
					this._CashUpDate = value;
					this.SendPropertyChanged("CashUpDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashDrawer", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._CashDrawer = value;
					this.SendPropertyChanged("CashDrawer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Branch", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Branch = value;
					this.SendPropertyChanged("Branch");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashFloat", DbType="Float NOT NULL")]
		public double CashFloat
		{
			get
			{
				return this._CashFloat;
			}
			set
			{
				if ((this._CashFloat != value))
				{
					this.SendPropertyChanging();
					this._CashFloat = value;
					this.SendPropertyChanged("CashFloat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash10cQty", DbType="Int NOT NULL")]
		public int Cash10cQty
		{
			get
			{
				return this._Cash10cQty;
			}
			set
			{
				if ((this._Cash10cQty != value))
				{
					this.SendPropertyChanging();
					this._Cash10cQty = value;
					this.SendPropertyChanged("Cash10cQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash20cQty", DbType="Int NOT NULL")]
		public int Cash20cQty
		{
			get
			{
				return this._Cash20cQty;
			}
			set
			{
				if ((this._Cash20cQty != value))
				{
					this.SendPropertyChanging();
					this._Cash20cQty = value;
					this.SendPropertyChanged("Cash20cQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash50cQty", DbType="Int NOT NULL")]
		public int Cash50cQty
		{
			get
			{
				return this._Cash50cQty;
			}
			set
			{
				if ((this._Cash50cQty != value))
				{
					this.SendPropertyChanging();
					this._Cash50cQty = value;
					this.SendPropertyChanged("Cash50cQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR1Qty", DbType="Int NOT NULL")]
		public int CashR1Qty
		{
			get
			{
				return this._CashR1Qty;
			}
			set
			{
				if ((this._CashR1Qty != value))
				{
					this.SendPropertyChanging();
					this._CashR1Qty = value;
					this.SendPropertyChanged("CashR1Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR2Qty", DbType="Int NOT NULL")]
		public int CashR2Qty
		{
			get
			{
				return this._CashR2Qty;
			}
			set
			{
				if ((this._CashR2Qty != value))
				{
					this.SendPropertyChanging();
					this._CashR2Qty = value;
					this.SendPropertyChanged("CashR2Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR5Qty", DbType="Int NOT NULL")]
		public int CashR5Qty
		{
			get
			{
				return this._CashR5Qty;
			}
			set
			{
				if ((this._CashR5Qty != value))
				{
					this.SendPropertyChanging();
					this._CashR5Qty = value;
					this.SendPropertyChanged("CashR5Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR10Qty", DbType="Int NOT NULL")]
		public int CashR10Qty
		{
			get
			{
				return this._CashR10Qty;
			}
			set
			{
				if ((this._CashR10Qty != value))
				{
					this.SendPropertyChanging();
					this._CashR10Qty = value;
					this.SendPropertyChanged("CashR10Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR20Qty", DbType="Int NOT NULL")]
		public int CashR20Qty
		{
			get
			{
				return this._CashR20Qty;
			}
			set
			{
				if ((this._CashR20Qty != value))
				{
					this.SendPropertyChanging();
					this._CashR20Qty = value;
					this.SendPropertyChanged("CashR20Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR50Qty", DbType="Int NOT NULL")]
		public int CashR50Qty
		{
			get
			{
				return this._CashR50Qty;
			}
			set
			{
				if ((this._CashR50Qty != value))
				{
					this.SendPropertyChanging();
					this._CashR50Qty = value;
					this.SendPropertyChanged("CashR50Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR100Qty", DbType="Int NOT NULL")]
		public int CashR100Qty
		{
			get
			{
				return this._CashR100Qty;
			}
			set
			{
				if ((this._CashR100Qty != value))
				{
					this.SendPropertyChanging();
					this._CashR100Qty = value;
					this.SendPropertyChanged("CashR100Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR200Qty", DbType="Int NOT NULL")]
		public int CashR200Qty
		{
			get
			{
				return this._CashR200Qty;
			}
			set
			{
				if ((this._CashR200Qty != value))
				{
					this.SendPropertyChanging();
					this._CashR200Qty = value;
					this.SendPropertyChanged("CashR200Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash10cAmt", DbType="Float NOT NULL")]
		public double Cash10cAmt
		{
			get
			{
				return this._Cash10cAmt;
			}
			set
			{
				if ((this._Cash10cAmt != value))
				{
					this.SendPropertyChanging();
					this._Cash10cAmt = value;
					this.SendPropertyChanged("Cash10cAmt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash20cAmt", DbType="Float NOT NULL")]
		public double Cash20cAmt
		{
			get
			{
				return this._Cash20cAmt;
			}
			set
			{
				if ((this._Cash20cAmt != value))
				{
					this.SendPropertyChanging();
					this._Cash20cAmt = value;
					this.SendPropertyChanged("Cash20cAmt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash50cAmt", DbType="Float NOT NULL")]
		public double Cash50cAmt
		{
			get
			{
				return this._Cash50cAmt;
			}
			set
			{
				if ((this._Cash50cAmt != value))
				{
					this.SendPropertyChanging();
					this._Cash50cAmt = value;
					this.SendPropertyChanged("Cash50cAmt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR1Amt", DbType="Float NOT NULL")]
		public double CashR1Amt
		{
			get
			{
				return this._CashR1Amt;
			}
			set
			{
				if ((this._CashR1Amt != value))
				{
					this.SendPropertyChanging();
					this._CashR1Amt = value;
					this.SendPropertyChanged("CashR1Amt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR2Amt", DbType="Float NOT NULL")]
		public double CashR2Amt
		{
			get
			{
				return this._CashR2Amt;
			}
			set
			{
				if ((this._CashR2Amt != value))
				{
					this.SendPropertyChanging();
					this._CashR2Amt = value;
					this.SendPropertyChanged("CashR2Amt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR5Amt", DbType="Float NOT NULL")]
		public double CashR5Amt
		{
			get
			{
				return this._CashR5Amt;
			}
			set
			{
				if ((this._CashR5Amt != value))
				{
					this.SendPropertyChanging();
					this._CashR5Amt = value;
					this.SendPropertyChanged("CashR5Amt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR10Amt", DbType="Float NOT NULL")]
		public double CashR10Amt
		{
			get
			{
				return this._CashR10Amt;
			}
			set
			{
				if ((this._CashR10Amt != value))
				{
					this.SendPropertyChanging();
					this._CashR10Amt = value;
					this.SendPropertyChanged("CashR10Amt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR20Amt", DbType="Float NOT NULL")]
		public double CashR20Amt
		{
			get
			{
				return this._CashR20Amt;
			}
			set
			{
				if ((this._CashR20Amt != value))
				{
					this.SendPropertyChanging();
					this._CashR20Amt = value;
					this.SendPropertyChanged("CashR20Amt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR50Amt", DbType="Float NOT NULL")]
		public double CashR50Amt
		{
			get
			{
				return this._CashR50Amt;
			}
			set
			{
				if ((this._CashR50Amt != value))
				{
					this.SendPropertyChanging();
					this._CashR50Amt = value;
					this.SendPropertyChanged("CashR50Amt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR100Amt", DbType="Float NOT NULL")]
		public double CashR100Amt
		{
			get
			{
				return this._CashR100Amt;
			}
			set
			{
				if ((this._CashR100Amt != value))
				{
					this.SendPropertyChanging();
					this._CashR100Amt = value;
					this.SendPropertyChanged("CashR100Amt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashR200Amt", DbType="Float NOT NULL")]
		public double CashR200Amt
		{
			get
			{
				return this._CashR200Amt;
			}
			set
			{
				if ((this._CashR200Amt != value))
				{
					this.SendPropertyChanging();
					this._CashR200Amt = value;
					this.SendPropertyChanged("CashR200Amt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCash", DbType="Float NOT NULL")]
		public double TotalCash
		{
			get
			{
				return this._TotalCash;
			}
			set
			{
				if ((this._TotalCash != value))
				{
					this.SendPropertyChanging();
					this._TotalCash = value;
					this.SendPropertyChanged("TotalCash");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCash", DbType="Float NOT NULL")]
		public double BankCash
		{
			get
			{
				return this._BankCash;
			}
			set
			{
				if ((this._BankCash != value))
				{
					this.SendPropertyChanging();
					this._BankCash = value;
					this.SendPropertyChanged("BankCash");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Difference", DbType="Float NOT NULL")]
		public double Difference
		{
			get
			{
				return this._Difference;
			}
			set
			{
				if ((this._Difference != value))
				{
					this.SendPropertyChanging();
					this._Difference = value;
					this.SendPropertyChanged("Difference");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashUncapturedRefunds", DbType="Float NOT NULL")]
		public double CashUncapturedRefunds
		{
			get
			{
				return this._CashUncapturedRefunds;
			}
			set
			{
				if ((this._CashUncapturedRefunds != value))
				{
					this.SendPropertyChanging();
					this._CashUncapturedRefunds = value;
					this.SendPropertyChanged("CashUncapturedRefunds");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashUncapturedCashOut", DbType="Float NOT NULL")]
		public double CashUncapturedCashOut
		{
			get
			{
				return this._CashUncapturedCashOut;
			}
			set
			{
				if ((this._CashUncapturedCashOut != value))
				{
					this.SendPropertyChanging();
					this._CashUncapturedCashOut = value;
					this.SendPropertyChanged("CashUncapturedCashOut");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashReconciled", DbType="Bit NOT NULL")]
		public bool CashReconciled
		{
			get
			{
				return this._CashReconciled;
			}
			set
			{
				if ((this._CashReconciled != value))
				{
					this.SendPropertyChanging();
					this._CashReconciled = value;
					this.SendPropertyChanged("CashReconciled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditCardTransactions", DbType="NVarChar(MAX)")]
		public string CreditCardTransactions
		{
			get
			{
				return this._CreditCardTransactions;
			}
			set
			{
				if ((this._CreditCardTransactions != value))
				{
					this.SendPropertyChanging();
					this._CreditCardTransactions = value;
					this.SendPropertyChanged("CreditCardTransactions");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditCardTotal", DbType="Float NOT NULL")]
		public double CreditCardTotal
		{
			get
			{
				return this._CreditCardTotal;
			}
			set
			{
				if ((this._CreditCardTotal != value))
				{
					this.SendPropertyChanging();
					this._CreditCardTotal = value;
					this.SendPropertyChanged("CreditCardTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditCardReconciled", DbType="Bit")]
		public System.Nullable<bool> CreditCardReconciled
		{
			get
			{
				return this._CreditCardReconciled;
			}
			set
			{
				if ((this._CreditCardReconciled != value))
				{
					this.SendPropertyChanging();
					this._CreditCardReconciled = value;
					this.SendPropertyChanged("CreditCardReconciled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditCardDifference", DbType="Float NOT NULL")]
		public double CreditCardDifference
		{
			get
			{
				return this._CreditCardDifference;
			}
			set
			{
				if ((this._CreditCardDifference != value))
				{
					this.SendPropertyChanging();
					this._CreditCardDifference = value;
					this.SendPropertyChanged("CreditCardDifference");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankTransferTransactions", DbType="NVarChar(MAX)")]
		public string BankTransferTransactions
		{
			get
			{
				return this._BankTransferTransactions;
			}
			set
			{
				if ((this._BankTransferTransactions != value))
				{
					this.SendPropertyChanging();
					this._BankTransferTransactions = value;
					this.SendPropertyChanged("BankTransferTransactions");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankTransferTotal", DbType="Float NOT NULL")]
		public double BankTransferTotal
		{
			get
			{
				return this._BankTransferTotal;
			}
			set
			{
				if ((this._BankTransferTotal != value))
				{
					this.SendPropertyChanging();
					this._BankTransferTotal = value;
					this.SendPropertyChanged("BankTransferTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankTransferReconciled", DbType="Bit NOT NULL")]
		public bool BankTransferReconciled
		{
			get
			{
				return this._BankTransferReconciled;
			}
			set
			{
				if ((this._BankTransferReconciled != value))
				{
					this.SendPropertyChanging();
					this._BankTransferReconciled = value;
					this.SendPropertyChanged("BankTransferReconciled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankTransferDifference", DbType="Float NOT NULL")]
		public double BankTransferDifference
		{
			get
			{
				return this._BankTransferDifference;
			}
			set
			{
				if ((this._BankTransferDifference != value))
				{
					this.SendPropertyChanging();
					this._BankTransferDifference = value;
					this.SendPropertyChanged("BankTransferDifference");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrawerBalanced", DbType="Bit NOT NULL")]
		public bool DrawerBalanced
		{
			get
			{
				return this._DrawerBalanced;
			}
			set
			{
				if ((this._DrawerBalanced != value))
				{
					this.SendPropertyChanging();
					this._DrawerBalanced = value;
					this.SendPropertyChanged("DrawerBalanced");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrawerDIfference", DbType="Float NOT NULL")]
		public double DrawerDIfference
		{
			get
			{
				return this._DrawerDIfference;
			}
			set
			{
				if ((this._DrawerDIfference != value))
				{
					this.SendPropertyChanging();
					this._DrawerDIfference = value;
					this.SendPropertyChanged("DrawerDIfference");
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
