#pragma warning disable 1591

namespace EldaRia
{
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierDebitNoteLines")]
	public partial class SupplierDebitNoteLine : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _DebitNoteID;
		
		private string _DebitNoteNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		private double _DebitQuantity;
		
		private double _InvoiceQuantity;
		
		private double _UnitPrice;
		
		private double _Total;
		
		private double _TAX;
		
		private string _Warehouse;
		
		private string _DefaultExpenseAccount;
		
		private bool _Posted;
		
		private global::System.Data.Linq.EntityRef<SupplierDebitNoteHeader> _SupplierDebitNoteHeader;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnDebitNoteIDChanging(int value);
		partial void OnDebitNoteIDChanged();
		partial void OnDebitNoteNumberChanging(string value);
		partial void OnDebitNoteNumberChanged();
		partial void OnPartNumberChanging(string value);
		partial void OnPartNumberChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnDebitQuantityChanging(double value);
		partial void OnDebitQuantityChanged();
		partial void OnInvoiceQuantityChanging(double value);
		partial void OnInvoiceQuantityChanged();
		partial void OnUnitPriceChanging(double value);
		partial void OnUnitPriceChanged();
		partial void OnTotalChanging(double value);
		partial void OnTotalChanged();
		partial void OnTAXChanging(double value);
		partial void OnTAXChanged();
		partial void OnWarehouseChanging(string value);
		partial void OnWarehouseChanged();
		partial void OnDefaultExpenseAccountChanging(string value);
		partial void OnDefaultExpenseAccountChanged();
		partial void OnPostedChanging(bool value);
		partial void OnPostedChanged();
		partial void OnSupplierDebitNoteHeaderChanging(SupplierDebitNoteHeader value);
		partial void OnSupplierDebitNoteHeaderChanged();
		#endregion
		
		public SupplierDebitNoteLine()
		{
			this._SupplierDebitNoteHeader = default(global::System.Data.Linq.EntityRef<SupplierDebitNoteHeader>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebitNoteID", DbType="Int NOT NULL")]
		public int DebitNoteID
		{
			get
			{
				return this._DebitNoteID;
			}
			set
			{
				if ((this._DebitNoteID != value))
				{
					if (this._SupplierDebitNoteHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDebitNoteIDChanging(value);
					this.SendPropertyChanging();
					this._DebitNoteID = value;
					this.SendPropertyChanged("DebitNoteID");
					this.OnDebitNoteIDChanged();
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
					if (this._SupplierDebitNoteHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDebitNoteNumberChanging(value);
					this.SendPropertyChanging();
					this._DebitNoteNumber = value;
					this.SendPropertyChanged("DebitNoteNumber");
					this.OnDebitNoteNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebitQuantity", DbType="Float NOT NULL")]
		public double DebitQuantity
		{
			get
			{
				return this._DebitQuantity;
			}
			set
			{
				if ((this._DebitQuantity != value))
				{
					this.OnDebitQuantityChanging(value);
					this.SendPropertyChanging();
					this._DebitQuantity = value;
					this.SendPropertyChanged("DebitQuantity");
					this.OnDebitQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQuantity", DbType="Float NOT NULL")]
		public double InvoiceQuantity
		{
			get
			{
				return this._InvoiceQuantity;
			}
			set
			{
				if ((this._InvoiceQuantity != value))
				{
					this.OnInvoiceQuantityChanging(value);
					this.SendPropertyChanging();
					this._InvoiceQuantity = value;
					this.SendPropertyChanged("InvoiceQuantity");
					this.OnInvoiceQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPrice", DbType="Float NOT NULL")]
		public double UnitPrice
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float NOT NULL")]
		public double Total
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX", DbType="Float NOT NULL")]
		public double TAX
		{
			get
			{
				return this._TAX;
			}
			set
			{
				if ((this._TAX != value))
				{
					this.OnTAXChanging(value);
					this.SendPropertyChanging();
					this._TAX = value;
					this.SendPropertyChanged("TAX");
					this.OnTAXChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnDefaultExpenseAccountChanging(value);
					this.SendPropertyChanging();
					this._DefaultExpenseAccount = value;
					this.SendPropertyChanged("DefaultExpenseAccount");
					this.OnDefaultExpenseAccountChanged();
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
					this.OnPostedChanging(value);
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
					this.OnPostedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierDebitNoteHeader_SupplierDebitNoteLine", Storage="_SupplierDebitNoteHeader", ThisKey="DebitNoteID,DebitNoteNumber", OtherKey="ID,DebitNoteNumber", IsForeignKey=true)]
		public SupplierDebitNoteHeader SupplierDebitNoteHeader
		{
			get
			{
				return this._SupplierDebitNoteHeader.Entity;
			}
			set
			{
				SupplierDebitNoteHeader previousValue = this._SupplierDebitNoteHeader.Entity;
				if (((previousValue != value) 
							|| (this._SupplierDebitNoteHeader.HasLoadedOrAssignedValue == false)))
				{
					this.OnSupplierDebitNoteHeaderChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SupplierDebitNoteHeader.Entity = null;
						previousValue.SupplierDebitNoteLines.Remove(this);
					}
					this._SupplierDebitNoteHeader.Entity = value;
					if ((value != null))
					{
						value.SupplierDebitNoteLines.Add(this);
						this._DebitNoteID = value.ID;
						this._DebitNoteNumber = value.DebitNoteNumber;
					}
					else
					{
						this._DebitNoteID = default(int);
						this._DebitNoteNumber = default(string);
					}
					this.SendPropertyChanged("SupplierDebitNoteHeader");
					this.OnSupplierDebitNoteHeaderChanged();
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierInvoiceLines")]
	public partial class SupplierInvoiceLine : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _InvoiceID;
		
		private string _SupplierInvoiceNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		private double _Quantity;
		
		private double _UnitPrice;
		
		private double _Total;
		
		private double _TAX;
		
		private string _Warehouse;
		
		private string _DefaultExpenseAccount;
		
		private bool _Posted;
		
		private double _DebitQty;
		
		private global::System.Data.Linq.EntityRef<SupplierInvoiceHeader> _SupplierInvoiceHeader;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnInvoiceIDChanging(int value);
		partial void OnInvoiceIDChanged();
		partial void OnSupplierInvoiceNumberChanging(string value);
		partial void OnSupplierInvoiceNumberChanged();
		partial void OnPartNumberChanging(string value);
		partial void OnPartNumberChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnQuantityChanging(double value);
		partial void OnQuantityChanged();
		partial void OnUnitPriceChanging(double value);
		partial void OnUnitPriceChanged();
		partial void OnTotalChanging(double value);
		partial void OnTotalChanged();
		partial void OnTAXChanging(double value);
		partial void OnTAXChanged();
		partial void OnWarehouseChanging(string value);
		partial void OnWarehouseChanged();
		partial void OnDefaultExpenseAccountChanging(string value);
		partial void OnDefaultExpenseAccountChanged();
		partial void OnPostedChanging(bool value);
		partial void OnPostedChanged();
		partial void OnDebitQtyChanging(double value);
		partial void OnDebitQtyChanged();
		partial void OnSupplierInvoiceHeaderChanging(SupplierInvoiceHeader value);
		partial void OnSupplierInvoiceHeaderChanged();
		#endregion
		
		public SupplierInvoiceLine()
		{
			this._SupplierInvoiceHeader = default(global::System.Data.Linq.EntityRef<SupplierInvoiceHeader>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceID", DbType="Int NOT NULL")]
		public int InvoiceID
		{
			get
			{
				return this._InvoiceID;
			}
			set
			{
				if ((this._InvoiceID != value))
				{
					if (this._SupplierInvoiceHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnInvoiceIDChanging(value);
					this.SendPropertyChanging();
					this._InvoiceID = value;
					this.SendPropertyChanged("InvoiceID");
					this.OnInvoiceIDChanged();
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
					if (this._SupplierInvoiceHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSupplierInvoiceNumberChanging(value);
					this.SendPropertyChanging();
					this._SupplierInvoiceNumber = value;
					this.SendPropertyChanged("SupplierInvoiceNumber");
					this.OnSupplierInvoiceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL")]
		public double Quantity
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPrice", DbType="Float NOT NULL")]
		public double UnitPrice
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float NOT NULL")]
		public double Total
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX", DbType="Float NOT NULL")]
		public double TAX
		{
			get
			{
				return this._TAX;
			}
			set
			{
				if ((this._TAX != value))
				{
					this.OnTAXChanging(value);
					this.SendPropertyChanging();
					this._TAX = value;
					this.SendPropertyChanged("TAX");
					this.OnTAXChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnDefaultExpenseAccountChanging(value);
					this.SendPropertyChanging();
					this._DefaultExpenseAccount = value;
					this.SendPropertyChanged("DefaultExpenseAccount");
					this.OnDefaultExpenseAccountChanged();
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
					this.OnPostedChanging(value);
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
					this.OnPostedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebitQty", DbType="Float NOT NULL")]
		public double DebitQty
		{
			get
			{
				return this._DebitQty;
			}
			set
			{
				if ((this._DebitQty != value))
				{
					this.OnDebitQtyChanging(value);
					this.SendPropertyChanging();
					this._DebitQty = value;
					this.SendPropertyChanged("DebitQty");
					this.OnDebitQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInvoiceHeader_SupplierInvoiceLine", Storage="_SupplierInvoiceHeader", ThisKey="InvoiceID,SupplierInvoiceNumber", OtherKey="ID,SupplierInvoiceNumber", IsForeignKey=true)]
		public SupplierInvoiceHeader SupplierInvoiceHeader
		{
			get
			{
				return this._SupplierInvoiceHeader.Entity;
			}
			set
			{
				SupplierInvoiceHeader previousValue = this._SupplierInvoiceHeader.Entity;
				if (((previousValue != value) 
							|| (this._SupplierInvoiceHeader.HasLoadedOrAssignedValue == false)))
				{
					this.OnSupplierInvoiceHeaderChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SupplierInvoiceHeader.Entity = null;
						previousValue.SupplierInvoiceLines.Remove(this);
					}
					this._SupplierInvoiceHeader.Entity = value;
					if ((value != null))
					{
						value.SupplierInvoiceLines.Add(this);
						this._InvoiceID = value.ID;
						this._SupplierInvoiceNumber = value.SupplierInvoiceNumber;
					}
					else
					{
						this._InvoiceID = default(int);
						this._SupplierInvoiceNumber = default(string);
					}
					this.SendPropertyChanged("SupplierInvoiceHeader");
					this.OnSupplierInvoiceHeaderChanged();
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FADealerInfo")]
	public partial class FADealerInfo : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _DealerTradingName;
		
		private string _LICNO01;
		
		private string _LICNO02;
		
		private string _LICNO03;
		
		private string _LICNO04;
		
		private string _LICNO05;
		
		private string _LICNO06;
		
		private string _LICNO07;
		
		private string _LICNO08;
		
		private string _LICNO09;
		
		private string _LICNO10;
		
		private string _RespPerson;
		
		private string _RespPersonCell;
		
		private string _RespPersonID;
		
		private string _RespPersonDesignation;
		
		private string _DealerEMail;
		
		private string _DealerPlace;
		
		private string _DealerRegisteredName;
		
		private string _SAPSProvince;
		
		private string _SAPSArea;
		
		private string _SAPSStation;
		
		private string _SAPSAreaCode;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnDealerTradingNameChanging(string value);
		partial void OnDealerTradingNameChanged();
		partial void OnLICNO01Changing(string value);
		partial void OnLICNO01Changed();
		partial void OnLICNO02Changing(string value);
		partial void OnLICNO02Changed();
		partial void OnLICNO03Changing(string value);
		partial void OnLICNO03Changed();
		partial void OnLICNO04Changing(string value);
		partial void OnLICNO04Changed();
		partial void OnLICNO05Changing(string value);
		partial void OnLICNO05Changed();
		partial void OnLICNO06Changing(string value);
		partial void OnLICNO06Changed();
		partial void OnLICNO07Changing(string value);
		partial void OnLICNO07Changed();
		partial void OnLICNO08Changing(string value);
		partial void OnLICNO08Changed();
		partial void OnLICNO09Changing(string value);
		partial void OnLICNO09Changed();
		partial void OnLICNO10Changing(string value);
		partial void OnLICNO10Changed();
		partial void OnRespPersonChanging(string value);
		partial void OnRespPersonChanged();
		partial void OnRespPersonCellChanging(string value);
		partial void OnRespPersonCellChanged();
		partial void OnRespPersonIDChanging(string value);
		partial void OnRespPersonIDChanged();
		partial void OnRespPersonDesignationChanging(string value);
		partial void OnRespPersonDesignationChanged();
		partial void OnDealerEMailChanging(string value);
		partial void OnDealerEMailChanged();
		partial void OnDealerPlaceChanging(string value);
		partial void OnDealerPlaceChanged();
		partial void OnDealerRegisteredNameChanging(string value);
		partial void OnDealerRegisteredNameChanged();
		partial void OnSAPSProvinceChanging(string value);
		partial void OnSAPSProvinceChanged();
		partial void OnSAPSAreaChanging(string value);
		partial void OnSAPSAreaChanged();
		partial void OnSAPSStationChanging(string value);
		partial void OnSAPSStationChanged();
		partial void OnSAPSAreaCodeChanging(string value);
		partial void OnSAPSAreaCodeChanged();
		#endregion
		
		public FADealerInfo()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerTradingName", DbType="NVarChar(150)")]
		public string DealerTradingName
		{
			get
			{
				return this._DealerTradingName;
			}
			set
			{
				if ((this._DealerTradingName != value))
				{
					this.OnDealerTradingNameChanging(value);
					this.SendPropertyChanging();
					this._DealerTradingName = value;
					this.SendPropertyChanged("DealerTradingName");
					this.OnDealerTradingNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO01", DbType="NVarChar(1)")]
		public string LICNO01
		{
			get
			{
				return this._LICNO01;
			}
			set
			{
				if ((this._LICNO01 != value))
				{
					this.OnLICNO01Changing(value);
					this.SendPropertyChanging();
					this._LICNO01 = value;
					this.SendPropertyChanged("LICNO01");
					this.OnLICNO01Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO02", DbType="NVarChar(1)")]
		public string LICNO02
		{
			get
			{
				return this._LICNO02;
			}
			set
			{
				if ((this._LICNO02 != value))
				{
					this.OnLICNO02Changing(value);
					this.SendPropertyChanging();
					this._LICNO02 = value;
					this.SendPropertyChanged("LICNO02");
					this.OnLICNO02Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO03", DbType="NVarChar(1)")]
		public string LICNO03
		{
			get
			{
				return this._LICNO03;
			}
			set
			{
				if ((this._LICNO03 != value))
				{
					this.OnLICNO03Changing(value);
					this.SendPropertyChanging();
					this._LICNO03 = value;
					this.SendPropertyChanged("LICNO03");
					this.OnLICNO03Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO04", DbType="NVarChar(1)")]
		public string LICNO04
		{
			get
			{
				return this._LICNO04;
			}
			set
			{
				if ((this._LICNO04 != value))
				{
					this.OnLICNO04Changing(value);
					this.SendPropertyChanging();
					this._LICNO04 = value;
					this.SendPropertyChanged("LICNO04");
					this.OnLICNO04Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO05", DbType="NVarChar(1)")]
		public string LICNO05
		{
			get
			{
				return this._LICNO05;
			}
			set
			{
				if ((this._LICNO05 != value))
				{
					this.OnLICNO05Changing(value);
					this.SendPropertyChanging();
					this._LICNO05 = value;
					this.SendPropertyChanged("LICNO05");
					this.OnLICNO05Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO06", DbType="NVarChar(1)")]
		public string LICNO06
		{
			get
			{
				return this._LICNO06;
			}
			set
			{
				if ((this._LICNO06 != value))
				{
					this.OnLICNO06Changing(value);
					this.SendPropertyChanging();
					this._LICNO06 = value;
					this.SendPropertyChanged("LICNO06");
					this.OnLICNO06Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO07", DbType="NVarChar(1)")]
		public string LICNO07
		{
			get
			{
				return this._LICNO07;
			}
			set
			{
				if ((this._LICNO07 != value))
				{
					this.OnLICNO07Changing(value);
					this.SendPropertyChanging();
					this._LICNO07 = value;
					this.SendPropertyChanged("LICNO07");
					this.OnLICNO07Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO08", DbType="NVarChar(1)")]
		public string LICNO08
		{
			get
			{
				return this._LICNO08;
			}
			set
			{
				if ((this._LICNO08 != value))
				{
					this.OnLICNO08Changing(value);
					this.SendPropertyChanging();
					this._LICNO08 = value;
					this.SendPropertyChanged("LICNO08");
					this.OnLICNO08Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO09", DbType="NVarChar(1)")]
		public string LICNO09
		{
			get
			{
				return this._LICNO09;
			}
			set
			{
				if ((this._LICNO09 != value))
				{
					this.OnLICNO09Changing(value);
					this.SendPropertyChanging();
					this._LICNO09 = value;
					this.SendPropertyChanged("LICNO09");
					this.OnLICNO09Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LICNO10", DbType="NVarChar(1)")]
		public string LICNO10
		{
			get
			{
				return this._LICNO10;
			}
			set
			{
				if ((this._LICNO10 != value))
				{
					this.OnLICNO10Changing(value);
					this.SendPropertyChanging();
					this._LICNO10 = value;
					this.SendPropertyChanged("LICNO10");
					this.OnLICNO10Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RespPerson", DbType="NVarChar(50)")]
		public string RespPerson
		{
			get
			{
				return this._RespPerson;
			}
			set
			{
				if ((this._RespPerson != value))
				{
					this.OnRespPersonChanging(value);
					this.SendPropertyChanging();
					this._RespPerson = value;
					this.SendPropertyChanged("RespPerson");
					this.OnRespPersonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RespPersonCell", DbType="NVarChar(13)")]
		public string RespPersonCell
		{
			get
			{
				return this._RespPersonCell;
			}
			set
			{
				if ((this._RespPersonCell != value))
				{
					this.OnRespPersonCellChanging(value);
					this.SendPropertyChanging();
					this._RespPersonCell = value;
					this.SendPropertyChanged("RespPersonCell");
					this.OnRespPersonCellChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RespPersonID", DbType="NVarChar(13)")]
		public string RespPersonID
		{
			get
			{
				return this._RespPersonID;
			}
			set
			{
				if ((this._RespPersonID != value))
				{
					this.OnRespPersonIDChanging(value);
					this.SendPropertyChanging();
					this._RespPersonID = value;
					this.SendPropertyChanged("RespPersonID");
					this.OnRespPersonIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RespPersonDesignation", DbType="NVarChar(50)")]
		public string RespPersonDesignation
		{
			get
			{
				return this._RespPersonDesignation;
			}
			set
			{
				if ((this._RespPersonDesignation != value))
				{
					this.OnRespPersonDesignationChanging(value);
					this.SendPropertyChanging();
					this._RespPersonDesignation = value;
					this.SendPropertyChanged("RespPersonDesignation");
					this.OnRespPersonDesignationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerEMail", DbType="NVarChar(MAX)")]
		public string DealerEMail
		{
			get
			{
				return this._DealerEMail;
			}
			set
			{
				if ((this._DealerEMail != value))
				{
					this.OnDealerEMailChanging(value);
					this.SendPropertyChanging();
					this._DealerEMail = value;
					this.SendPropertyChanged("DealerEMail");
					this.OnDealerEMailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerPlace", DbType="NVarChar(50)")]
		public string DealerPlace
		{
			get
			{
				return this._DealerPlace;
			}
			set
			{
				if ((this._DealerPlace != value))
				{
					this.OnDealerPlaceChanging(value);
					this.SendPropertyChanging();
					this._DealerPlace = value;
					this.SendPropertyChanged("DealerPlace");
					this.OnDealerPlaceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerRegisteredName", DbType="NVarChar(150)", CanBeNull=false)]
		public string DealerRegisteredName
		{
			get
			{
				return this._DealerRegisteredName;
			}
			set
			{
				if ((this._DealerRegisteredName != value))
				{
					this.OnDealerRegisteredNameChanging(value);
					this.SendPropertyChanging();
					this._DealerRegisteredName = value;
					this.SendPropertyChanged("DealerRegisteredName");
					this.OnDealerRegisteredNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SAPSProvince", DbType="NVarChar(MAX)", CanBeNull=false)]
		public string SAPSProvince
		{
			get
			{
				return this._SAPSProvince;
			}
			set
			{
				if ((this._SAPSProvince != value))
				{
					this.OnSAPSProvinceChanging(value);
					this.SendPropertyChanging();
					this._SAPSProvince = value;
					this.SendPropertyChanged("SAPSProvince");
					this.OnSAPSProvinceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SAPSArea", DbType="NVarChar(50)", CanBeNull=false)]
		public string SAPSArea
		{
			get
			{
				return this._SAPSArea;
			}
			set
			{
				if ((this._SAPSArea != value))
				{
					this.OnSAPSAreaChanging(value);
					this.SendPropertyChanging();
					this._SAPSArea = value;
					this.SendPropertyChanged("SAPSArea");
					this.OnSAPSAreaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SAPSStation", DbType="NVarChar(50)", CanBeNull=false)]
		public string SAPSStation
		{
			get
			{
				return this._SAPSStation;
			}
			set
			{
				if ((this._SAPSStation != value))
				{
					this.OnSAPSStationChanging(value);
					this.SendPropertyChanging();
					this._SAPSStation = value;
					this.SendPropertyChanged("SAPSStation");
					this.OnSAPSStationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SAPSAreaCode", DbType="NVarChar(50)", CanBeNull=false)]
		public string SAPSAreaCode
		{
			get
			{
				return this._SAPSAreaCode;
			}
			set
			{
				if ((this._SAPSAreaCode != value))
				{
					this.OnSAPSAreaCodeChanging(value);
					this.SendPropertyChanging();
					this._SAPSAreaCode = value;
					this.SendPropertyChanged("SAPSAreaCode");
					this.OnSAPSAreaCodeChanged();
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FACalibre")]
	public partial class FACalibre : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _CalibreCode;
		
		private string _Calibre;
		
		private string _FirearmType;
		
		private bool _IsActive;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnCalibreCodeChanging(string value);
		partial void OnCalibreCodeChanged();
		partial void OnCalibreChanging(string value);
		partial void OnCalibreChanged();
		partial void OnFirearmTypeChanging(string value);
		partial void OnFirearmTypeChanged();
		partial void OnIsActiveChanging(bool value);
		partial void OnIsActiveChanged();
		#endregion
		
		public FACalibre()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalibreCode", DbType="NVarChar(50)")]
		public string CalibreCode
		{
			get
			{
				return this._CalibreCode;
			}
			set
			{
				if ((this._CalibreCode != value))
				{
					this.OnCalibreCodeChanging(value);
					this.SendPropertyChanging();
					this._CalibreCode = value;
					this.SendPropertyChanged("CalibreCode");
					this.OnCalibreCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Calibre", DbType="NVarChar(MAX)")]
		public string Calibre
		{
			get
			{
				return this._Calibre;
			}
			set
			{
				if ((this._Calibre != value))
				{
					this.OnCalibreChanging(value);
					this.SendPropertyChanging();
					this._Calibre = value;
					this.SendPropertyChanged("Calibre");
					this.OnCalibreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirearmType", DbType="NVarChar(MAX)")]
		public string FirearmType
		{
			get
			{
				return this._FirearmType;
			}
			set
			{
				if ((this._FirearmType != value))
				{
					this.OnFirearmTypeChanging(value);
					this.SendPropertyChanging();
					this._FirearmType = value;
					this.SendPropertyChanged("FirearmType");
					this.OnFirearmTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL")]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FAType")]
	public partial class FAType : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _FAType1;
		
		private bool _IsActive;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnFAType1Changing(string value);
		partial void OnFAType1Changed();
		partial void OnIsActiveChanging(bool value);
		partial void OnIsActiveChanged();
		#endregion
		
		public FAType()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="FAType", Storage="_FAType1", DbType="NVarChar(MAX)")]
		public string FAType1
		{
			get
			{
				return this._FAType1;
			}
			set
			{
				if ((this._FAType1 != value))
				{
					this.OnFAType1Changing(value);
					this.SendPropertyChanging();
					this._FAType1 = value;
					this.SendPropertyChanged("FAType1");
					this.OnFAType1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL")]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
