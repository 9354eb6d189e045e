#pragma warning disable 1591

namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RecurringInvoiceLines")]
	public partial class RecurringInvoiceLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _RecurringInvoiceID;
		
		private string _ItemCode;
		
		private bool _UseInventoryDesc;
		
		private string _Description;
		
		private string _Suffix;
		
		private string _SuffixIncrement;
		
		private double _Qty;
		
		private double _UnitPrice;
		
		private double _DiscountPerc;
		
		private bool _UsePreviousPrice;
		
		private bool _AllowIncrease;
		
		private EntityRef<RecurringInvoice> _RecurringInvoice;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnRecurringInvoiceIDChanging(int value);
    partial void OnRecurringInvoiceIDChanged();
    partial void OnItemCodeChanging(string value);
    partial void OnItemCodeChanged();
    partial void OnUseInventoryDescChanging(bool value);
    partial void OnUseInventoryDescChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnSuffixChanging(string value);
    partial void OnSuffixChanged();
    partial void OnSuffixIncrementChanging(string value);
    partial void OnSuffixIncrementChanged();
    partial void OnQtyChanging(double value);
    partial void OnQtyChanged();
    partial void OnUnitPriceChanging(double value);
    partial void OnUnitPriceChanged();
    partial void OnDiscountPercChanging(double value);
    partial void OnDiscountPercChanged();
    partial void OnUsePreviousPriceChanging(bool value);
    partial void OnUsePreviousPriceChanged();
    partial void OnAllowIncreaseChanging(bool value);
    partial void OnAllowIncreaseChanged();
    #endregion
		
		public RecurringInvoiceLine()
		{
			this._RecurringInvoice = default(EntityRef<RecurringInvoice>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecurringInvoiceID", DbType="Int NOT NULL")]
		public int RecurringInvoiceID
		{
			get
			{
				return this._RecurringInvoiceID;
			}
			set
			{
				if ((this._RecurringInvoiceID != value))
				{
					if (this._RecurringInvoice.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRecurringInvoiceIDChanging(value);
					this.SendPropertyChanging();
					this._RecurringInvoiceID = value;
					this.SendPropertyChanged("RecurringInvoiceID");
					this.OnRecurringInvoiceIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseInventoryDesc", DbType="Bit NOT NULL")]
		public bool UseInventoryDesc
		{
			get
			{
				return this._UseInventoryDesc;
			}
			set
			{
				if ((this._UseInventoryDesc != value))
				{
					this.OnUseInventoryDescChanging(value);
					this.SendPropertyChanging();
					this._UseInventoryDesc = value;
					this.SendPropertyChanged("UseInventoryDesc");
					this.OnUseInventoryDescChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Suffix", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Suffix
		{
			get
			{
				return this._Suffix;
			}
			set
			{
				if ((this._Suffix != value))
				{
					this.OnSuffixChanging(value);
					this.SendPropertyChanging();
					this._Suffix = value;
					this.SendPropertyChanged("Suffix");
					this.OnSuffixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuffixIncrement", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SuffixIncrement
		{
			get
			{
				return this._SuffixIncrement;
			}
			set
			{
				if ((this._SuffixIncrement != value))
				{
					this.OnSuffixIncrementChanging(value);
					this.SendPropertyChanging();
					this._SuffixIncrement = value;
					this.SendPropertyChanged("SuffixIncrement");
					this.OnSuffixIncrementChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Float NOT NULL")]
		public double Qty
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsePreviousPrice", DbType="Bit NOT NULL")]
		public bool UsePreviousPrice
		{
			get
			{
				return this._UsePreviousPrice;
			}
			set
			{
				if ((this._UsePreviousPrice != value))
				{
					this.OnUsePreviousPriceChanging(value);
					this.SendPropertyChanging();
					this._UsePreviousPrice = value;
					this.SendPropertyChanged("UsePreviousPrice");
					this.OnUsePreviousPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowIncrease", DbType="Bit NOT NULL")]
		public bool AllowIncrease
		{
			get
			{
				return this._AllowIncrease;
			}
			set
			{
				if ((this._AllowIncrease != value))
				{
					this.OnAllowIncreaseChanging(value);
					this.SendPropertyChanging();
					this._AllowIncrease = value;
					this.SendPropertyChanged("AllowIncrease");
					this.OnAllowIncreaseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecurringInvoice_RecurringInvoiceLine", Storage="_RecurringInvoice", ThisKey="RecurringInvoiceID", OtherKey="ID", IsForeignKey=true)]
		public RecurringInvoice RecurringInvoice
		{
			get
			{
				return this._RecurringInvoice.Entity;
			}
			set
			{
				RecurringInvoice previousValue = this._RecurringInvoice.Entity;
				if (((previousValue != value) 
							|| (this._RecurringInvoice.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._RecurringInvoice.Entity = null;
						previousValue.RecurringInvoiceLines.Remove(this);
					}
					this._RecurringInvoice.Entity = value;
					if ((value != null))
					{
						value.RecurringInvoiceLines.Add(this);
						this._RecurringInvoiceID = value.ID;
					}
					else
					{
						this._RecurringInvoiceID = default(int);
					}
					this.SendPropertyChanged("RecurringInvoice");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RecurringInvoicesClientList")]
	public partial class RecurringInvoicesClientList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _RecurringInvoiceID;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private double _DiscountPercentage;
		
		private bool _UseAddress2;
		
		private EntityRef<RecurringInvoice> _RecurringInvoice;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnRecurringInvoiceIDChanging(int value);
    partial void OnRecurringInvoiceIDChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnCustomerNameChanging(string value);
    partial void OnCustomerNameChanged();
    partial void OnDiscountPercentageChanging(double value);
    partial void OnDiscountPercentageChanged();
    partial void OnUseAddress2Changing(bool value);
    partial void OnUseAddress2Changed();
    #endregion
		
		public RecurringInvoicesClientList()
		{
			this._RecurringInvoice = default(EntityRef<RecurringInvoice>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecurringInvoiceID", DbType="Int NOT NULL")]
		public int RecurringInvoiceID
		{
			get
			{
				return this._RecurringInvoiceID;
			}
			set
			{
				if ((this._RecurringInvoiceID != value))
				{
					if (this._RecurringInvoice.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRecurringInvoiceIDChanging(value);
					this.SendPropertyChanging();
					this._RecurringInvoiceID = value;
					this.SendPropertyChanged("RecurringInvoiceID");
					this.OnRecurringInvoiceIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnCustomerNameChanging(value);
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
					this.OnCustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPercentage", DbType="Float NOT NULL")]
		public double DiscountPercentage
		{
			get
			{
				return this._DiscountPercentage;
			}
			set
			{
				if ((this._DiscountPercentage != value))
				{
					this.OnDiscountPercentageChanging(value);
					this.SendPropertyChanging();
					this._DiscountPercentage = value;
					this.SendPropertyChanged("DiscountPercentage");
					this.OnDiscountPercentageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseAddress2", DbType="Bit NOT NULL")]
		public bool UseAddress2
		{
			get
			{
				return this._UseAddress2;
			}
			set
			{
				if ((this._UseAddress2 != value))
				{
					this.OnUseAddress2Changing(value);
					this.SendPropertyChanging();
					this._UseAddress2 = value;
					this.SendPropertyChanged("UseAddress2");
					this.OnUseAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RecurringInvoice_RecurringInvoicesClientList", Storage="_RecurringInvoice", ThisKey="RecurringInvoiceID", OtherKey="ID", IsForeignKey=true)]
		public RecurringInvoice RecurringInvoice
		{
			get
			{
				return this._RecurringInvoice.Entity;
			}
			set
			{
				RecurringInvoice previousValue = this._RecurringInvoice.Entity;
				if (((previousValue != value) 
							|| (this._RecurringInvoice.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._RecurringInvoice.Entity = null;
						previousValue.RecurringInvoicesClientLists.Remove(this);
					}
					this._RecurringInvoice.Entity = value;
					if ((value != null))
					{
						value.RecurringInvoicesClientLists.Add(this);
						this._RecurringInvoiceID = value.ID;
					}
					else
					{
						this._RecurringInvoiceID = default(int);
					}
					this.SendPropertyChanged("RecurringInvoice");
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
