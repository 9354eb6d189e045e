#pragma warning disable 1591

namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvSizes")]
	public partial class InvSize : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Size;
		
		private string _SizeDescr;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnSizeChanging(string value);
    partial void OnSizeChanged();
    partial void OnSizeDescrChanging(string value);
    partial void OnSizeDescrChanged();
    #endregion
		
		public InvSize()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Size
		{
			get
			{
				return this._Size;
			}
			set
			{
				if ((this._Size != value))
				{
					this.OnSizeChanging(value);
					this.SendPropertyChanging();
					this._Size = value;
					this.SendPropertyChanged("Size");
					this.OnSizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeDescr", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SizeDescr
		{
			get
			{
				return this._SizeDescr;
			}
			set
			{
				if ((this._SizeDescr != value))
				{
					this.OnSizeDescrChanging(value);
					this.SendPropertyChanging();
					this._SizeDescr = value;
					this.SendPropertyChanged("SizeDescr");
					this.OnSizeDescrChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OrderLine")]
	public partial class OrderLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _OLineID;
		
		private string _OrderNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<double> _IntPrice;
		
		private System.Nullable<double> _IntTotal;
		
		private System.Nullable<double> _Price;
		
		private System.Nullable<double> _Total;
		
		private System.Nullable<double> _MovementQty;
		
		private string _Warehouse;
		
		private bool _GRVComplete;
		
		private System.Nullable<double> _GRVQty;
		
		private string _InventoryType;
		
		private System.Nullable<double> _BOQty;
		
		private string _BONumber;
		
		private double _TAX;

		private bool _IsAlias;
		
		private string _Colour;
		
		private string _Size;
		
		private string _AliasItemcode;
		
		private float _OnHandQty;
		
		private float _STRatio;
		
		private float _InvDaysRatio;
		
		private float _OverStock;
		
		private float _ROL;
		
		private float _ROQ;
		
		private EntityRef<OrderHeader> _OrderHeader;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnOLineIDChanging(int value);
    partial void OnOLineIDChanged();
    partial void OnOrderNumberChanging(string value);
    partial void OnOrderNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnQuantityChanging(System.Nullable<double> value);
    partial void OnQuantityChanged();
    partial void OnIntPriceChanging(System.Nullable<double> value);
    partial void OnIntPriceChanged();
    partial void OnIntTotalChanging(System.Nullable<double> value);
    partial void OnIntTotalChanged();
    partial void OnPriceChanging(System.Nullable<double> value);
    partial void OnPriceChanged();
    partial void OnTotalChanging(System.Nullable<double> value);
    partial void OnTotalChanged();
    partial void OnMovementQtyChanging(System.Nullable<double> value);
    partial void OnMovementQtyChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnGRVCompleteChanging(bool value);
    partial void OnGRVCompleteChanged();
    partial void OnGRVQtyChanging(System.Nullable<double> value);
    partial void OnGRVQtyChanged();
    partial void OnInventoryTypeChanging(string value);
    partial void OnInventoryTypeChanged();
    partial void OnBOQtyChanging(System.Nullable<double> value);
    partial void OnBOQtyChanged();
    partial void OnBONumberChanging(string value);
    partial void OnBONumberChanged();
    partial void OnTAXChanging(double value);
    partial void OnTAXChanged();
    partial void OnIsAliasChanging(bool value);
    partial void OnIsAliasChanged();
    partial void OnColourChanging(string value);
    partial void OnColourChanged();
    partial void OnSizeChanging(string value);
    partial void OnSizeChanged();
    partial void OnAliasItemcodeChanging(string value);
    partial void OnAliasItemcodeChanged();
    partial void OnOnHandQtyChanging(float value);
    partial void OnOnHandQtyChanged();
    partial void OnSTRatioChanging(float value);
    partial void OnSTRatioChanged();
    partial void OnInvDaysRatioChanging(float value);
    partial void OnInvDaysRatioChanged();
    partial void OnOverStockChanging(float value);
    partial void OnOverStockChanged();
    partial void OnROLChanging(float value);
    partial void OnROLChanged();
    partial void OnROQChanging(float value);
    partial void OnROQChanged();
    #endregion
		
		public OrderLine()
		{
			this._OrderHeader = default(EntityRef<OrderHeader>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OLineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int OLineID
		{
			get
			{
				return this._OLineID;
			}
			set
			{
				if ((this._OLineID != value))
				{
					this.OnOLineIDChanging(value);
					this.SendPropertyChanging();
					this._OLineID = value;
					this.SendPropertyChanged("OLineID");
					this.OnOLineIDChanged();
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
					if (this._OrderHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnOrderNumberChanging(value);
					this.SendPropertyChanging();
					this._OrderNumber = value;
					this.SendPropertyChanged("OrderNumber");
					this.OnOrderNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntPrice", DbType="Float")]
		public System.Nullable<double> IntPrice
		{
			get
			{
				return this._IntPrice;
			}
			set
			{
				if ((this._IntPrice != value))
				{
					this.OnIntPriceChanging(value);
					this.SendPropertyChanging();
					this._IntPrice = value;
					this.SendPropertyChanged("IntPrice");
					this.OnIntPriceChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Float")]
		public System.Nullable<double> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.OnPriceChanging(value);
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
					this.OnPriceChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MovementQty", DbType="Float")]
		public System.Nullable<double> MovementQty
		{
			get
			{
				return this._MovementQty;
			}
			set
			{
				if ((this._MovementQty != value))
				{
					this.OnMovementQtyChanging(value);
					this.SendPropertyChanging();
					this._MovementQty = value;
					this.SendPropertyChanged("MovementQty");
					this.OnMovementQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVComplete", DbType="Bit NOT NULL")]
		public bool GRVComplete
		{
			get
			{
				return this._GRVComplete;
			}
			set
			{
				if ((this._GRVComplete != value))
				{
					this.OnGRVCompleteChanging(value);
					this.SendPropertyChanging();
					this._GRVComplete = value;
					this.SendPropertyChanged("GRVComplete");
					this.OnGRVCompleteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVQty", DbType="Float")]
		public System.Nullable<double> GRVQty
		{
			get
			{
				return this._GRVQty;
			}
			set
			{
				if ((this._GRVQty != value))
				{
					this.OnGRVQtyChanging(value);
					this.SendPropertyChanging();
					this._GRVQty = value;
					this.SendPropertyChanged("GRVQty");
					this.OnGRVQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BOQty", DbType="Float")]
		public System.Nullable<double> BOQty
		{
			get
			{
				return this._BOQty;
			}
			set
			{
				if ((this._BOQty != value))
				{
					this.OnBOQtyChanging(value);
					this.SendPropertyChanging();
					this._BOQty = value;
					this.SendPropertyChanged("BOQty");
					this.OnBOQtyChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAlias", DbType="Bit NOT NULL")]
		public bool IsAlias
		{
			get
			{
				return this._IsAlias;
			}
			set
			{
				if ((this._IsAlias != value))
				{
					this.OnIsAliasChanging(value);
					this.SendPropertyChanging();
					this._IsAlias = value;
					this.SendPropertyChanged("IsAlias");
					this.OnIsAliasChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Colour", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Colour
		{
			get
			{
				return this._Colour;
			}
			set
			{
				if ((this._Colour != value))
				{
					this.OnColourChanging(value);
					this.SendPropertyChanging();
					this._Colour = value;
					this.SendPropertyChanged("Colour");
					this.OnColourChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Size
		{
			get
			{
				return this._Size;
			}
			set
			{
				if ((this._Size != value))
				{
					this.OnSizeChanging(value);
					this.SendPropertyChanging();
					this._Size = value;
					this.SendPropertyChanged("Size");
					this.OnSizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnHandQty", DbType="Float NOT NULL")]
		public float OnHandQty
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STRatio", DbType="Float NOT NULL")]
		public float STRatio
		{
			get
			{
				return this._STRatio;
			}
			set
			{
				if ((this._STRatio != value))
				{
					this.OnSTRatioChanging(value);
					this.SendPropertyChanging();
					this._STRatio = value;
					this.SendPropertyChanged("STRatio");
					this.OnSTRatioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvDaysRatio", DbType="Float NOT NULL")]
		public float InvDaysRatio
		{
			get
			{
				return this._InvDaysRatio;
			}
			set
			{
				if ((this._InvDaysRatio != value))
				{
					this.OnInvDaysRatioChanging(value);
					this.SendPropertyChanging();
					this._InvDaysRatio = value;
					this.SendPropertyChanged("InvDaysRatio");
					this.OnInvDaysRatioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OverStock", DbType="Float NOT NULL")]
		public float OverStock
		{
			get
			{
				return this._OverStock;
			}
			set
			{
				if ((this._OverStock != value))
				{
					this.OnOverStockChanging(value);
					this.SendPropertyChanging();
					this._OverStock = value;
					this.SendPropertyChanged("OverStock");
					this.OnOverStockChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROL", DbType="Float NOT NULL")]
		public float ROL
		{
			get
			{
				return this._ROL;
			}
			set
			{
				if ((this._ROL != value))
				{
					this.OnROLChanging(value);
					this.SendPropertyChanging();
					this._ROL = value;
					this.SendPropertyChanged("ROL");
					this.OnROLChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROQ", DbType="Float NOT NULL")]
		public float ROQ
		{
			get
			{
				return this._ROQ;
			}
			set
			{
				if ((this._ROQ != value))
				{
					this.OnROQChanging(value);
					this.SendPropertyChanging();
					this._ROQ = value;
					this.SendPropertyChanged("ROQ");
					this.OnROQChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OrderHeader_OrderLine", Storage="_OrderHeader", ThisKey="OrderNumber", OtherKey="OrderNumber", IsForeignKey=true)]
		public OrderHeader OrderHeader
		{
			get
			{
				return this._OrderHeader.Entity;
			}
			set
			{
				OrderHeader previousValue = this._OrderHeader.Entity;
				if (((previousValue != value) 
							|| (this._OrderHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OrderHeader.Entity = null;
						previousValue.OrderLines.Remove(this);
					}
					this._OrderHeader.Entity = value;
					if ((value != null))
					{
						value.OrderLines.Add(this);
						this._OrderNumber = value.OrderNumber;
					}
					else
					{
						this._OrderNumber = default(string);
					}
					this.SendPropertyChanged("OrderHeader");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GRVLine")]
	public partial class GRVLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GLineID;
		
		private string _GRVNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		private System.Nullable<double> _BackOrder;
		
		private System.Nullable<double> _Qty;
		
		private System.Nullable<double> _Price;
		
		private System.Nullable<double> _Total;
		
		private string _Warehouse;
		
		private string _InventoryType;
		
		private System.Nullable<bool> _ShortSupply;
		
		private System.Nullable<bool> _NotONotR;
		
		private System.Nullable<double> _BOQty;
		
		private string _BONumber;
		
		private double _Discount;
		
		private double _DiscountedTotal;
		
		private double _LastReceivedCost;
		
		private double _CurrentMarkup;
		
		private double _CurrentSelling;
		
		private double _SuggestedRetail;
		
		private bool _IsFromPO;
		
		private double _CurrentOnHand;
		
		private double _TAX;

		private bool _IsAlias;
		
		private string _Colour;
		
		private string _Size;
		
		private string _AliasItemcode;
		
		private EntityRef<GRVHeader> _GRVHeader;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnGLineIDChanging(int value);
    partial void OnGLineIDChanged();
    partial void OnGRVNumberChanging(string value);
    partial void OnGRVNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnBackOrderChanging(System.Nullable<double> value);
    partial void OnBackOrderChanged();
    partial void OnQtyChanging(System.Nullable<double> value);
    partial void OnQtyChanged();
    partial void OnPriceChanging(System.Nullable<double> value);
    partial void OnPriceChanged();
    partial void OnTotalChanging(System.Nullable<double> value);
    partial void OnTotalChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnInventoryTypeChanging(string value);
    partial void OnInventoryTypeChanged();
    partial void OnShortSupplyChanging(System.Nullable<bool> value);
    partial void OnShortSupplyChanged();
    partial void OnNotONotRChanging(System.Nullable<bool> value);
    partial void OnNotONotRChanged();
    partial void OnBOQtyChanging(System.Nullable<double> value);
    partial void OnBOQtyChanged();
    partial void OnBONumberChanging(string value);
    partial void OnBONumberChanged();
    partial void OnDiscountChanging(double value);
    partial void OnDiscountChanged();
    partial void OnDiscountedTotalChanging(double value);
    partial void OnDiscountedTotalChanged();
    partial void OnLastReceivedCostChanging(double value);
    partial void OnLastReceivedCostChanged();
    partial void OnCurrentMarkupChanging(double value);
    partial void OnCurrentMarkupChanged();
    partial void OnCurrentSellingChanging(double value);
    partial void OnCurrentSellingChanged();
    partial void OnSuggestedRetailChanging(double value);
    partial void OnSuggestedRetailChanged();
    partial void OnIsFromPOChanging(bool value);
    partial void OnIsFromPOChanged();
    partial void OnCurrentOnHandChanging(double value);
    partial void OnCurrentOnHandChanged();
    partial void OnTAXChanging(double value);
    partial void OnTAXChanged();
    partial void OnIsAliasChanging(bool value);
    partial void OnIsAliasChanged();
    partial void OnColourChanging(string value);
    partial void OnColourChanged();
    partial void OnSizeChanging(string value);
    partial void OnSizeChanged();
    partial void OnAliasItemcodeChanging(string value);
    partial void OnAliasItemcodeChanged();
    #endregion
		
		public GRVLine()
		{
			this._GRVHeader = default(EntityRef<GRVHeader>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int GLineID
		{
			get
			{
				return this._GLineID;
			}
			set
			{
				if ((this._GLineID != value))
				{
					this.OnGLineIDChanging(value);
					this.SendPropertyChanging();
					this._GLineID = value;
					this.SendPropertyChanged("GLineID");
					this.OnGLineIDChanged();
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
					if (this._GRVHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnGRVNumberChanging(value);
					this.SendPropertyChanging();
					this._GRVNumber = value;
					this.SendPropertyChanged("GRVNumber");
					this.OnGRVNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackOrder", DbType="Float")]
		public System.Nullable<double> BackOrder
		{
			get
			{
				return this._BackOrder;
			}
			set
			{
				if ((this._BackOrder != value))
				{
					this.OnBackOrderChanging(value);
					this.SendPropertyChanging();
					this._BackOrder = value;
					this.SendPropertyChanged("BackOrder");
					this.OnBackOrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Float")]
		public System.Nullable<double> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				if ((this._Qty != value))
				{
					this.OnQtyChanging(value);
					this.SendPropertyChanging();
					this._Qty = value;
					this.SendPropertyChanged("Qty");
					this.OnQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Float")]
		public System.Nullable<double> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.OnPriceChanging(value);
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
					this.OnPriceChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortSupply", DbType="Bit")]
		public System.Nullable<bool> ShortSupply
		{
			get
			{
				return this._ShortSupply;
			}
			set
			{
				if ((this._ShortSupply != value))
				{
					this.OnShortSupplyChanging(value);
					this.SendPropertyChanging();
					this._ShortSupply = value;
					this.SendPropertyChanged("ShortSupply");
					this.OnShortSupplyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotONotR", DbType="Bit")]
		public System.Nullable<bool> NotONotR
		{
			get
			{
				return this._NotONotR;
			}
			set
			{
				if ((this._NotONotR != value))
				{
					this.OnNotONotRChanging(value);
					this.SendPropertyChanging();
					this._NotONotR = value;
					this.SendPropertyChanged("NotONotR");
					this.OnNotONotRChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BOQty", DbType="Float")]
		public System.Nullable<double> BOQty
		{
			get
			{
				return this._BOQty;
			}
			set
			{
				if ((this._BOQty != value))
				{
					this.OnBOQtyChanging(value);
					this.SendPropertyChanging();
					this._BOQty = value;
					this.SendPropertyChanged("BOQty");
					this.OnBOQtyChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountedTotal", DbType="Float NOT NULL")]
		public double DiscountedTotal
		{
			get
			{
				return this._DiscountedTotal;
			}
			set
			{
				if ((this._DiscountedTotal != value))
				{
					this.OnDiscountedTotalChanging(value);
					this.SendPropertyChanging();
					this._DiscountedTotal = value;
					this.SendPropertyChanged("DiscountedTotal");
					this.OnDiscountedTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReceivedCost", DbType="Float NOT NULL")]
		public double LastReceivedCost
		{
			get
			{
				return this._LastReceivedCost;
			}
			set
			{
				if ((this._LastReceivedCost != value))
				{
					this.OnLastReceivedCostChanging(value);
					this.SendPropertyChanging();
					this._LastReceivedCost = value;
					this.SendPropertyChanged("LastReceivedCost");
					this.OnLastReceivedCostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentMarkup", DbType="Float NOT NULL")]
		public double CurrentMarkup
		{
			get
			{
				return this._CurrentMarkup;
			}
			set
			{
				if ((this._CurrentMarkup != value))
				{
					this.OnCurrentMarkupChanging(value);
					this.SendPropertyChanging();
					this._CurrentMarkup = value;
					this.SendPropertyChanged("CurrentMarkup");
					this.OnCurrentMarkupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentSelling", DbType="Float NOT NULL")]
		public double CurrentSelling
		{
			get
			{
				return this._CurrentSelling;
			}
			set
			{
				if ((this._CurrentSelling != value))
				{
					this.OnCurrentSellingChanging(value);
					this.SendPropertyChanging();
					this._CurrentSelling = value;
					this.SendPropertyChanged("CurrentSelling");
					this.OnCurrentSellingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuggestedRetail", DbType="Float NOT NULL")]
		public double SuggestedRetail
		{
			get
			{
				return this._SuggestedRetail;
			}
			set
			{
				if ((this._SuggestedRetail != value))
				{
					this.OnSuggestedRetailChanging(value);
					this.SendPropertyChanging();
					this._SuggestedRetail = value;
					this.SendPropertyChanged("SuggestedRetail");
					this.OnSuggestedRetailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFromPO", DbType="Bit NOT NULL")]
		public bool IsFromPO
		{
			get
			{
				return this._IsFromPO;
			}
			set
			{
				if ((this._IsFromPO != value))
				{
					this.OnIsFromPOChanging(value);
					this.SendPropertyChanging();
					this._IsFromPO = value;
					this.SendPropertyChanged("IsFromPO");
					this.OnIsFromPOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentOnHand", DbType="Float NOT NULL")]
		public double CurrentOnHand
		{
			get
			{
				return this._CurrentOnHand;
			}
			set
			{
				if ((this._CurrentOnHand != value))
				{
					this.OnCurrentOnHandChanging(value);
					this.SendPropertyChanging();
					this._CurrentOnHand = value;
					this.SendPropertyChanged("CurrentOnHand");
					this.OnCurrentOnHandChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAlias", DbType="Bit NOT NULL")]
		public bool IsAlias
		{
			get
			{
				return this._IsAlias;
			}
			set
			{
				if ((this._IsAlias != value))
				{
					this.OnIsAliasChanging(value);
					this.SendPropertyChanging();
					this._IsAlias = value;
					this.SendPropertyChanged("IsAlias");
					this.OnIsAliasChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Colour", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Colour
		{
			get
			{
				return this._Colour;
			}
			set
			{
				if ((this._Colour != value))
				{
					this.OnColourChanging(value);
					this.SendPropertyChanging();
					this._Colour = value;
					this.SendPropertyChanged("Colour");
					this.OnColourChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Size
		{
			get
			{
				return this._Size;
			}
			set
			{
				if ((this._Size != value))
				{
					this.OnSizeChanging(value);
					this.SendPropertyChanging();
					this._Size = value;
					this.SendPropertyChanged("Size");
					this.OnSizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="GRVHeader_GRVLine", Storage="_GRVHeader", ThisKey="GRVNumber", OtherKey="GRVNumber", IsForeignKey=true)]
		public GRVHeader GRVHeader
		{
			get
			{
				return this._GRVHeader.Entity;
			}
			set
			{
				GRVHeader previousValue = this._GRVHeader.Entity;
				if (((previousValue != value) 
							|| (this._GRVHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GRVHeader.Entity = null;
						previousValue.GRVLines.Remove(this);
					}
					this._GRVHeader.Entity = value;
					if ((value != null))
					{
						value.GRVLines.Add(this);
						this._GRVNumber = value.GRVNumber;
					}
					else
					{
						this._GRVNumber = default(string);
					}
					this.SendPropertyChanged("GRVHeader");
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
