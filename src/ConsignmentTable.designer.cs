#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Consignments")]
	public partial class ConsignmentTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _DocumentNo;
		
		private string _DocType;

		private System.Nullable<System.DateTime> _TransDate;

		private string _PartNumber;
		
		private double _TransQty;
		
		private double _UnitCostPrice;
		
		private double _TransTotal;
		
		private string _Destination;
		
		private string _SupplierNumber;
		
		private string _Warehouse;
		
		private double _InvCost;
		
		private bool _Paid;
		
		private string _ConsInvNo;

		private System.Nullable<System.DateTime> _ConsInvDate;

		private bool _IsInterBranch;
		
		private string _BranchCodeFrom;
		
		private string _BranchCodeTo;
		
		private string _AliasItemcode;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnDocumentNoChanging(string value);
    partial void OnDocumentNoChanged();
    partial void OnDocTypeChanging(string value);
    partial void OnDocTypeChanged();
    partial void OnTransDateChanging(System.Nullable<System.DateTime> value);
    partial void OnTransDateChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnTransQtyChanging(double value);
    partial void OnTransQtyChanged();
    partial void OnUnitCostPriceChanging(double value);
    partial void OnUnitCostPriceChanged();
    partial void OnTransTotalChanging(double value);
    partial void OnTransTotalChanged();
    partial void OnDestinationChanging(string value);
    partial void OnDestinationChanged();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnInvCostChanging(double value);
    partial void OnInvCostChanged();
    partial void OnPaidChanging(bool value);
    partial void OnPaidChanged();
    partial void OnConsInvNoChanging(string value);
    partial void OnConsInvNoChanged();
    partial void OnConsInvDateChanging(System.Nullable<System.DateTime> value);
    partial void OnConsInvDateChanged();
    partial void OnIsInterBranchChanging(bool value);
    partial void OnIsInterBranchChanged();
    partial void OnBranchCodeFromChanging(string value);
    partial void OnBranchCodeFromChanged();
    partial void OnBranchCodeToChanging(string value);
    partial void OnBranchCodeToChanged();
    partial void OnAliasItemcodeChanging(string value);
    partial void OnAliasItemcodeChanged();
    #endregion
		
		public ConsignmentTable()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentNo", DbType="NVarChar(50)")]
		public string DocumentNo
		{
			get
			{
				return this._DocumentNo;
			}
			set
			{
				if ((this._DocumentNo != value))
				{
					this.OnDocumentNoChanging(value);
					this.SendPropertyChanging();
					this._DocumentNo = value;
					this.SendPropertyChanged("DocumentNo");
					this.OnDocumentNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocType", DbType="NVarChar(50)")]
		public string DocType
		{
			get
			{
				return this._DocType;
			}
			set
			{
				if ((this._DocType != value))
				{
					this.OnDocTypeChanging(value);
					this.SendPropertyChanging();
					this._DocType = value;
					this.SendPropertyChanged("DocType");
					this.OnDocTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> TransDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransQty", DbType="Float NOT NULL")]
		public double TransQty
		{
			get
			{
				return this._TransQty;
			}
			set
			{
				if ((this._TransQty != value))
				{
					this.OnTransQtyChanging(value);
					this.SendPropertyChanging();
					this._TransQty = value;
					this.SendPropertyChanged("TransQty");
					this.OnTransQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCostPrice", DbType="Float NOT NULL")]
		public double UnitCostPrice
		{
			get
			{
				return this._UnitCostPrice;
			}
			set
			{
				if ((this._UnitCostPrice != value))
				{
					this.OnUnitCostPriceChanging(value);
					this.SendPropertyChanging();
					this._UnitCostPrice = value;
					this.SendPropertyChanged("UnitCostPrice");
					this.OnUnitCostPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransTotal", DbType="Float NOT NULL")]
		public double TransTotal
		{
			get
			{
				return this._TransTotal;
			}
			set
			{
				if ((this._TransTotal != value))
				{
					this.OnTransTotalChanging(value);
					this.SendPropertyChanging();
					this._TransTotal = value;
					this.SendPropertyChanged("TransTotal");
					this.OnTransTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Destination", DbType="NVarChar(50)")]
		public string Destination
		{
			get
			{
				return this._Destination;
			}
			set
			{
				if ((this._Destination != value))
				{
					this.OnDestinationChanging(value);
					this.SendPropertyChanging();
					this._Destination = value;
					this.SendPropertyChanged("Destination");
					this.OnDestinationChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvCost", DbType="Float NOT NULL")]
		public double InvCost
		{
			get
			{
				return this._InvCost;
			}
			set
			{
				if ((this._InvCost != value))
				{
					this.OnInvCostChanging(value);
					this.SendPropertyChanging();
					this._InvCost = value;
					this.SendPropertyChanged("InvCost");
					this.OnInvCostChanged();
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
					this.OnPaidChanging(value);
					this.SendPropertyChanging();
					this._Paid = value;
					this.SendPropertyChanged("Paid");
					this.OnPaidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsInvNo", DbType="NVarChar(50)")]
		public string ConsInvNo
		{
			get
			{
				return this._ConsInvNo;
			}
			set
			{
				if ((this._ConsInvNo != value))
				{
					this.OnConsInvNoChanging(value);
					this.SendPropertyChanging();
					this._ConsInvNo = value;
					this.SendPropertyChanged("ConsInvNo");
					this.OnConsInvNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsInvDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ConsInvDate
		{
			get
			{
				return this._ConsInvDate;
			}
			set
			{
				if ((this._ConsInvDate != value))
				{
					this.OnConsInvDateChanging(value);
					this.SendPropertyChanging();
					this._ConsInvDate = value;
					this.SendPropertyChanged("ConsInvDate");
					this.OnConsInvDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInterBranch", DbType="Bit NOT NULL")]
		public bool IsInterBranch
		{
			get
			{
				return this._IsInterBranch;
			}
			set
			{
				if ((this._IsInterBranch != value))
				{
					this.OnIsInterBranchChanging(value);
					this.SendPropertyChanging();
					this._IsInterBranch = value;
					this.SendPropertyChanged("IsInterBranch");
					this.OnIsInterBranchChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCodeFrom", DbType="NVARCHAR(10)", CanBeNull=false)]
		public string BranchCodeFrom
		{
			get
			{
				return this._BranchCodeFrom;
			}
			set
			{
				if ((this._BranchCodeFrom != value))
				{
					this.OnBranchCodeFromChanging(value);
					this.SendPropertyChanging();
					this._BranchCodeFrom = value;
					this.SendPropertyChanged("BranchCodeFrom");
					this.OnBranchCodeFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCodeTo", DbType="NVARCHAR(10)", CanBeNull=false)]
		public string BranchCodeTo
		{
			get
			{
				return this._BranchCodeTo;
			}
			set
			{
				if ((this._BranchCodeTo != value))
				{
					this.OnBranchCodeToChanging(value);
					this.SendPropertyChanging();
					this._BranchCodeTo = value;
					this.SendPropertyChanged("BranchCodeTo");
					this.OnBranchCodeToChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemcode", DbType="NVARCHAR(100) NOT NULL", CanBeNull=false)]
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
