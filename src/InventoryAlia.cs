/*
 * Maps rows of dbo.InventoryAlias to objects for LINQ to SQL, each holding quantities, alternative
 * prices, dates and two flags, and links each one to a parent Inventory and to a set of
 * InventoryAliasWarehouse children. Scalar setters share one sequence: skip if unchanged, Changing
 * hook, PropertyChanging, store, PropertyChanged, Changed hook. The Inventory property and the
 * Itemcode column describe the same link: assigning Inventory rewrites Itemcode and keeps the
 * parent's InventoryAlias collection in step, while Itemcode can only be set directly while no
 * parent is loaded or assigned. Children are matched on Alias, not on ID.
 */
namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryAlias")]
	public partial class InventoryAlia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single empty-named arguments object is reused for every PropertyChanging event this
		/// class raises, so listeners cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Itemcode;
		
		private string _Colour;
		
		private string _Size;
		
		private string _Alias;
		
		private string _AliasBarcode;
		
		private double _OnHandQty;
		
		private double _ConsOnHandQty;
		
		private System.DateTime _LastReceivedDate;
		
		private System.DateTime _LastSellingDate;
		
		private double _AltCost;
		
		private double _AltSelling;
		
		private double _OnOrderQty;
		
		private bool _BarcodeChanged;
		
		private bool _SellingChanged;
		
		/// <summary>
		/// Holds the warehouse rows whose Alias equals this row's Alias; the constructor builds it
		/// with callbacks that point each added or removed child back at this object.
		/// </summary>
		private EntitySet<InventoryAliasWarehouse> _InventoryAliasWarehouses;
		
		/// <summary>
		/// Starts with no parent and not loaded; HasLoadedOrAssignedValue becomes true once the
		/// parent is loaded or the Inventory property is set, and from then on the Itemcode setter
		/// throws.
		/// </summary>
		private EntityRef<Inventory> _Inventory;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnItemcodeChanging(string value);
    partial void OnItemcodeChanged();
    partial void OnColourChanging(string value);
    partial void OnColourChanged();
    partial void OnSizeChanging(string value);
    partial void OnSizeChanged();
    partial void OnAliasChanging(string value);
    partial void OnAliasChanged();
    partial void OnAliasBarcodeChanging(string value);
    partial void OnAliasBarcodeChanged();
    partial void OnOnHandQtyChanging(double value);
    partial void OnOnHandQtyChanged();
    partial void OnConsOnHandQtyChanging(double value);
    partial void OnConsOnHandQtyChanged();
    partial void OnLastReceivedDateChanging(System.DateTime value);
    partial void OnLastReceivedDateChanged();
    partial void OnLastSellingDateChanging(System.DateTime value);
    partial void OnLastSellingDateChanged();
    partial void OnAltCostChanging(double value);
    partial void OnAltCostChanged();
    partial void OnAltSellingChanging(double value);
    partial void OnAltSellingChanged();
    partial void OnOnOrderQtyChanging(double value);
    partial void OnOnOrderQtyChanged();
    partial void OnBarcodeChangedChanging(bool value);
    partial void OnBarcodeChangedChanged();
    partial void OnSellingChangedChanging(bool value);
    partial void OnSellingChangedChanged();
    #endregion
		
		public InventoryAlia()
		{
			// The attach and detach callbacks run whenever a child enters or leaves the set,
			// including through Assign, so each child's InventoryAlia reference follows its
			// membership.
			this._InventoryAliasWarehouses = new EntitySet<InventoryAliasWarehouse>(new Action<InventoryAliasWarehouse>(this.attach_InventoryAliasWarehouses), new Action<InventoryAliasWarehouse>(this.detach_InventoryAliasWarehouses));
			this._Inventory = default(EntityRef<Inventory>);
			OnCreated();
		}
		
		/// <summary>
		/// Filled by the database on insert and copied back by AutoSync.OnInsert; before submission
		/// a new object holds 0.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Itemcode", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Itemcode
		{
			get
			{
				return this._Itemcode;
			}
			set
			{
				if ((this._Itemcode != value))
				{
					// Once the parent reference is loaded or assigned, the key has to come from
					// it; a direct change here would leave Itemcode naming a different part number
					// than Inventory, so this throws and the caller must assign Inventory instead.
					if (this._Inventory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnItemcodeChanging(value);
					this.SendPropertyChanging();
					this._Itemcode = value;
					this.SendPropertyChanged("Itemcode");
					this.OnItemcodeChanged();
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
					this.OnAliasChanging(value);
					this.SendPropertyChanging();
					this._Alias = value;
					this.SendPropertyChanged("Alias");
					this.OnAliasChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasBarcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AliasBarcode
		{
			get
			{
				return this._AliasBarcode;
			}
			set
			{
				if ((this._AliasBarcode != value))
				{
					this.OnAliasBarcodeChanging(value);
					this.SendPropertyChanging();
					this._AliasBarcode = value;
					this.SendPropertyChanged("AliasBarcode");
					this.OnAliasBarcodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Float maps to double, and the != test is exact: storing 2.0 over 2.0 raises nothing, but
		/// storing 0.1 + 0.2 over 0.3 counts as a change because the two doubles differ in their
		/// last bit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnHandQty", DbType="Float NOT NULL")]
		public double OnHandQty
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsOnHandQty", DbType="Float NOT NULL")]
		public double ConsOnHandQty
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
		
		/// <summary>
		/// The column is declared DateTime, whose range in SQL Server starts in 1753, while a new
		/// object holds DateTime.MinValue in year 1; a value in range must be set before the row is
		/// inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReceivedDate", DbType="DateTime NOT NULL")]
		public System.DateTime LastReceivedDate
		{
			get
			{
				return this._LastReceivedDate;
			}
			set
			{
				if ((this._LastReceivedDate != value))
				{
					this.OnLastReceivedDateChanging(value);
					this.SendPropertyChanging();
					this._LastReceivedDate = value;
					this.SendPropertyChanged("LastReceivedDate");
					this.OnLastReceivedDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastSellingDate", DbType="DateTime NOT NULL")]
		public System.DateTime LastSellingDate
		{
			get
			{
				return this._LastSellingDate;
			}
			set
			{
				if ((this._LastSellingDate != value))
				{
					this.OnLastSellingDateChanging(value);
					this.SendPropertyChanging();
					this._LastSellingDate = value;
					this.SendPropertyChanged("LastSellingDate");
					this.OnLastSellingDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AltCost", DbType="Float NOT NULL")]
		public double AltCost
		{
			get
			{
				return this._AltCost;
			}
			set
			{
				if ((this._AltCost != value))
				{
					this.OnAltCostChanging(value);
					this.SendPropertyChanging();
					this._AltCost = value;
					this.SendPropertyChanged("AltCost");
					this.OnAltCostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AltSelling", DbType="Float NOT NULL")]
		public double AltSelling
		{
			get
			{
				return this._AltSelling;
			}
			set
			{
				if ((this._AltSelling != value))
				{
					this.OnAltSellingChanging(value);
					this.SendPropertyChanging();
					this._AltSelling = value;
					this.SendPropertyChanged("AltSelling");
					this.OnAltSellingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnOrderQty", DbType="Float NOT NULL")]
		public double OnOrderQty
		{
			get
			{
				return this._OnOrderQty;
			}
			set
			{
				if ((this._OnOrderQty != value))
				{
					this.OnOnOrderQtyChanging(value);
					this.SendPropertyChanging();
					this._OnOrderQty = value;
					this.SendPropertyChanged("OnOrderQty");
					this.OnOnOrderQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarcodeChanged", DbType="Bit NOT NULL")]
		public bool BarcodeChanged
		{
			get
			{
				return this._BarcodeChanged;
			}
			set
			{
				if ((this._BarcodeChanged != value))
				{
					this.OnBarcodeChangedChanging(value);
					this.SendPropertyChanging();
					this._BarcodeChanged = value;
					this.SendPropertyChanged("BarcodeChanged");
					this.OnBarcodeChangedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellingChanged", DbType="Bit NOT NULL")]
		public bool SellingChanged
		{
			get
			{
				return this._SellingChanged;
			}
			set
			{
				if ((this._SellingChanged != value))
				{
					this.OnSellingChangedChanging(value);
					this.SendPropertyChanging();
					this._SellingChanged = value;
					this.SendPropertyChanged("SellingChanged");
					this.OnSellingChangedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InventoryAlia_InventoryAliasWarehouse", Storage="_InventoryAliasWarehouses", ThisKey="Alias", OtherKey="Alias")]
		public EntitySet<InventoryAliasWarehouse> InventoryAliasWarehouses
		{
			get
			{
				return this._InventoryAliasWarehouses;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object, so
				// the attach and detach callbacks stay wired and every incoming child is pointed
				// back at this row.
				this._InventoryAliasWarehouses.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inventory_InventoryAlia", Storage="_Inventory", ThisKey="Itemcode", OtherKey="PartNumber", IsForeignKey=true)]
		public Inventory Inventory
		{
			get
			{
				return this._Inventory.Entity;
			}
			set
			{
				Inventory previousValue = this._Inventory.Entity;
				// The body also runs when the reference has never been loaded or assigned, even if
				// old and new are both null, so the first assignment always marks the reference as
				// assigned and sets Itemcode.
				if (((previousValue != value) 
							|| (this._Inventory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// object, so a nested set of this property during Remove finds it already
						// null and has nothing left to change.
						this._Inventory.Entity = null;
						previousValue.InventoryAlias.Remove(this);
					}
					this._Inventory.Entity = value;
					if ((value != null))
					{
						value.InventoryAlias.Add(this);
						// The key is written to the field directly, bypassing the Itemcode
						// setter's lock, hooks and events; a parent with PartNumber "A1" leaves
						// Itemcode as "A1".
						this._Itemcode = value.PartNumber;
					}
					else
					{
						// Assigning null clears the key as well, leaving Itemcode null.
						this._Itemcode = default(string);
					}
					// Only the Inventory change is announced; no PropertyChanged is raised for the
					// key rewritten above.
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
		
		private void attach_InventoryAliasWarehouses(InventoryAliasWarehouse entity)
		{
			// PropertyChanging is raised on this row before the child's back-reference is set, so
			// a tracking DataContext records this row's state first.
			this.SendPropertyChanging();
			entity.InventoryAlia = this;
		}
		
		private void detach_InventoryAliasWarehouses(InventoryAliasWarehouse entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference ends the link from the child's side as well when it
			// leaves the set.
			entity.InventoryAlia = null;
		}
	}
}
