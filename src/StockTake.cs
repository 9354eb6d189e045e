/*
 * Maps each row of the dbo.StockTake table to an object for LINQ to SQL. A row holds a stock-take
 * period, part, barcode, location and warehouse, plus on-hand, counted, variance, finalized,
 * consignment and serial columns and two costs. Every setter compares the new value with its
 * field; only when they differ does it raise PropertyChanging, store the value and raise
 * PropertyChanged with the property's name. LINQ to SQL fills the private fields directly through
 * each column's Storage name when loading rows, so loading fires no events. ID is the
 * database-assigned identity key and is read back after an insert.
 */
namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The table name is used as written for every query and submit. The class declares no
	/// association properties, so rows of the other stock-take tables are not reachable from a
	/// StockTake object.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StockTake")]
	public class StockTake : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed for every PropertyChanging
		/// notification of every StockTake. Listeners learn that something on the object is about
		/// to change but not which property, and no arguments object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL reads and writes each field by the Storage string in its column attribute,
		/// bypassing the setter. Renaming a field without updating that string breaks the mapping.
		/// </summary>
		private string _StockTakePeriod;
		
		private string _PartNumber;
		
		private string _Barcode;
		
		private string _Description;
		
		/// <summary>
		/// Int, double and bool fields start at 0 or false in a new object. That default is what
		/// gets inserted for any NOT NULL column the caller never sets.
		/// </summary>
		private int _OnHandQty;
		
		private int _CountQty;
		
		private int _Variance;
		
		private string _Location;
		
		private double _StandardCost;
		
		private double _LastReceivedCost;
		
		/// <summary>
		/// Nullable so that a NULL in the DateTime column round-trips as null rather than as a
		/// default date.
		/// </summary>
		private System.Nullable<System.DateTime> _STDate;
		
		private string _Warehouse;
		
		private string _InvGroup;
		
		private string _InvType;
		
		private string _InvBrand;
		
		/// <summary>
		/// Unlike the other finalized columns, this one is a nullable int, so code reading it must
		/// handle null as well as any number.
		/// </summary>
		private System.Nullable<int> _Finalized;
		
		private int _SecCountQty;
		
		private int _SecVariance;
		
		private int _QtyINAfter;
		
		private int _QtyOUTAfter;
		
		private System.Nullable<System.DateTime> _FinalizedDate;
		
		private int _FinalizedQty;
		
		private int _FinalizedOHQty;
		
		private int _FinalizedVar;
		
		private bool _IsSerialItem;
		
		private string _SerialNumber;
		
		private string _SerialStatus;
		
		private System.Nullable<int> _ConsOnHandQty;
		
		private int _FinalizedConsQty;
		
		private int _FinalizedConsOHQty;
		
		private int _FinalizedConsVar;
		
		private int _QtyConsINAfter;
		
		private int _QtyConsOUTAfter;
		
		/// <summary>
		/// Stays 0 on a new object until the row is inserted and the identity value is synced back.
		/// </summary>
		private int _ID;

		/// <summary>
		/// Leaves every field at its default. Strings such as PartNumber, Location and Warehouse
		/// are null even though their columns are NOT NULL, so callers must set them before
		/// inserting.
		/// </summary>
		public StockTake()
		{
		}

		/// <summary>
		/// NChar(10) is fixed-length, so SQL Server pads shorter values with spaces. A period saved
		/// as "P1" is read back as "P1" plus eight spaces, and comparing that with the unpadded
		/// "P1" in code gives not equal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockTakePeriod", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string StockTakePeriod
		{
			get
			{
				return this._StockTakePeriod;
			}
			set
			{
				// String != compares contents. Assigning an equal string held in a different
				// instance therefore raises no events and leaves the object unmodified for the
				// change tracker.
				if ((this._StockTakePeriod != value))
				{
					// Raised before the field changes so that a listener, such as the LINQ to SQL
					// change tracker, can capture the old value. Raising it after the assignment
					// would hand listeners the new value as the original.
					this.SendPropertyChanging();
					this._StockTakePeriod = value;
					this.SendPropertyChanged("StockTakePeriod");
				}
			}
		}
		
		/// <summary>
		/// The 30-character limit in the DbType is not checked in this class; an overlong value
		/// only reaches the database when changes are submitted.
		/// </summary>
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
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
				}
			}
		}
		
		/// <summary>
		/// Neither CanBeNull=false nor NOT NULL is given, so null is an accepted barcode for this
		/// table.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Barcode = value;
					this.SendPropertyChanged("Barcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(100)")]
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// An int property cannot hold null, so this NOT NULL column needs no CanBeNull flag. A row
		/// never assigned a quantity is saved with 0.
		/// </summary>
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
					this.SendPropertyChanging();
					this._OnHandQty = value;
					this.SendPropertyChanged("OnHandQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountQty", DbType="Int NOT NULL")]
		public int CountQty
		{
			get
			{
				return this._CountQty;
			}
			set
			{
				if ((this._CountQty != value))
				{
					this.SendPropertyChanging();
					this._CountQty = value;
					this.SendPropertyChanged("CountQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Variance", DbType="Int NOT NULL")]
		public int Variance
		{
			get
			{
				return this._Variance;
			}
			set
			{
				if ((this._Variance != value))
				{
					this.SendPropertyChanging();
					this._Variance = value;
					this.SendPropertyChanged("Variance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		/// <summary>
		/// For doubles, != is true whenever either side is NaN. Assigning NaN therefore raises both
		/// events every time, even when the field already holds NaN.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StandardCost", DbType="Float NOT NULL")]
		public double StandardCost
		{
			get
			{
				return this._StandardCost;
			}
			set
			{
				if ((this._StandardCost != value))
				{
					this.SendPropertyChanging();
					this._StandardCost = value;
					this.SendPropertyChanged("StandardCost");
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
					this.SendPropertyChanging();
					this._LastReceivedCost = value;
					this.SendPropertyChanged("LastReceivedCost");
				}
			}
		}
		
		/// <summary>
		/// Lifted != treats two nulls as equal and treats null versus a date as different. Clearing
		/// an already-null date raises no events; clearing a set date raises both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> STDate
		{
			get
			{
				return this._STDate;
			}
			set
			{
				if ((this._STDate != value))
				{
					this.SendPropertyChanging();
					this._STDate = value;
					this.SendPropertyChanged("STDate");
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
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string InvGroup
		{
			get
			{
				return this._InvGroup;
			}
			set
			{
				if ((this._InvGroup != value))
				{
					this.SendPropertyChanging();
					this._InvGroup = value;
					this.SendPropertyChanged("InvGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string InvType
		{
			get
			{
				return this._InvType;
			}
			set
			{
				if ((this._InvType != value))
				{
					this.SendPropertyChanging();
					this._InvType = value;
					this.SendPropertyChanged("InvType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvBrand", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string InvBrand
		{
			get
			{
				return this._InvBrand;
			}
			set
			{
				if ((this._InvBrand != value))
				{
					this.SendPropertyChanging();
					this._InvBrand = value;
					this.SendPropertyChanged("InvBrand");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Finalized", DbType="Int")]
		public System.Nullable<int> Finalized
		{
			get
			{
				return this._Finalized;
			}
			set
			{
				if ((this._Finalized != value))
				{
					this.SendPropertyChanging();
					this._Finalized = value;
					this.SendPropertyChanged("Finalized");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecCountQty", DbType="Int NOT NULL")]
		public int SecCountQty
		{
			get
			{
				return this._SecCountQty;
			}
			set
			{
				if ((this._SecCountQty != value))
				{
					this.SendPropertyChanging();
					this._SecCountQty = value;
					this.SendPropertyChanged("SecCountQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecVariance", DbType="Int NOT NULL")]
		public int SecVariance
		{
			get
			{
				return this._SecVariance;
			}
			set
			{
				if ((this._SecVariance != value))
				{
					this.SendPropertyChanging();
					this._SecVariance = value;
					this.SendPropertyChanged("SecVariance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyINAfter", DbType="Int NOT NULL")]
		public int QtyINAfter
		{
			get
			{
				return this._QtyINAfter;
			}
			set
			{
				if ((this._QtyINAfter != value))
				{
					this.SendPropertyChanging();
					this._QtyINAfter = value;
					this.SendPropertyChanged("QtyINAfter");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyOUTAfter", DbType="Int NOT NULL")]
		public int QtyOUTAfter
		{
			get
			{
				return this._QtyOUTAfter;
			}
			set
			{
				if ((this._QtyOUTAfter != value))
				{
					this.SendPropertyChanging();
					this._QtyOUTAfter = value;
					this.SendPropertyChanged("QtyOUTAfter");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalizedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> FinalizedDate
		{
			get
			{
				return this._FinalizedDate;
			}
			set
			{
				if ((this._FinalizedDate != value))
				{
					this.SendPropertyChanging();
					this._FinalizedDate = value;
					this.SendPropertyChanged("FinalizedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalizedQty", DbType="Int NOT NULL")]
		public int FinalizedQty
		{
			get
			{
				return this._FinalizedQty;
			}
			set
			{
				if ((this._FinalizedQty != value))
				{
					this.SendPropertyChanging();
					this._FinalizedQty = value;
					this.SendPropertyChanged("FinalizedQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalizedOHQty", DbType="Int NOT NULL")]
		public int FinalizedOHQty
		{
			get
			{
				return this._FinalizedOHQty;
			}
			set
			{
				if ((this._FinalizedOHQty != value))
				{
					this.SendPropertyChanging();
					this._FinalizedOHQty = value;
					this.SendPropertyChanged("FinalizedOHQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalizedVar", DbType="Int NOT NULL")]
		public int FinalizedVar
		{
			get
			{
				return this._FinalizedVar;
			}
			set
			{
				if ((this._FinalizedVar != value))
				{
					this.SendPropertyChanging();
					this._FinalizedVar = value;
					this.SendPropertyChanged("FinalizedVar");
				}
			}
		}
		
		/// <summary>
		/// Stored as a SQL bit. It is false on a new object, and that is what an insert writes if
		/// the property is never set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSerialItem", DbType="Bit NOT NULL")]
		public bool IsSerialItem
		{
			get
			{
				return this._IsSerialItem;
			}
			set
			{
				if ((this._IsSerialItem != value))
				{
					this.SendPropertyChanging();
					this._IsSerialItem = value;
					this.SendPropertyChanged("IsSerialItem");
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
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialStatus", DbType="NVarChar(50)")]
		public string SerialStatus
		{
			get
			{
				return this._SerialStatus;
			}
			set
			{
				if ((this._SerialStatus != value))
				{
					this.SendPropertyChanging();
					this._SerialStatus = value;
					this.SendPropertyChanged("SerialStatus");
				}
			}
		}
		
		/// <summary>
		/// The only nullable consignment quantity. The finalized and in/after consignment columns
		/// that follow are plain ints that default to 0.
		/// </summary>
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
					this.SendPropertyChanging();
					this._ConsOnHandQty = value;
					this.SendPropertyChanged("ConsOnHandQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalizedConsQty", DbType="Int NOT NULL")]
		public int FinalizedConsQty
		{
			get
			{
				return this._FinalizedConsQty;
			}
			set
			{
				if ((this._FinalizedConsQty != value))
				{
					this.SendPropertyChanging();
					this._FinalizedConsQty = value;
					this.SendPropertyChanged("FinalizedConsQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalizedConsOHQty", DbType="Int NOT NULL")]
		public int FinalizedConsOHQty
		{
			get
			{
				return this._FinalizedConsOHQty;
			}
			set
			{
				if ((this._FinalizedConsOHQty != value))
				{
					this.SendPropertyChanging();
					this._FinalizedConsOHQty = value;
					this.SendPropertyChanged("FinalizedConsOHQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalizedConsVar", DbType="Int NOT NULL")]
		public int FinalizedConsVar
		{
			get
			{
				return this._FinalizedConsVar;
			}
			set
			{
				if ((this._FinalizedConsVar != value))
				{
					this.SendPropertyChanging();
					this._FinalizedConsVar = value;
					this.SendPropertyChanged("FinalizedConsVar");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyConsINAfter", DbType="Int NOT NULL")]
		public int QtyConsINAfter
		{
			get
			{
				return this._QtyConsINAfter;
			}
			set
			{
				if ((this._QtyConsINAfter != value))
				{
					this.SendPropertyChanging();
					this._QtyConsINAfter = value;
					this.SendPropertyChanged("QtyConsINAfter");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyConsOUTAfter", DbType="Int NOT NULL")]
		public int QtyConsOUTAfter
		{
			get
			{
				return this._QtyConsOUTAfter;
			}
			set
			{
				if ((this._QtyConsOUTAfter != value))
				{
					this.SendPropertyChanging();
					this._QtyConsOUTAfter = value;
					this.SendPropertyChanged("QtyConsOUTAfter");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated keeps ID out of the INSERT, and AutoSync.OnInsert makes LINQ to SQL copy
		/// the identity value the database assigns back into _ID once the insert succeeds. As sole
		/// primary key, ID is also what identifies the row for updates and deletes.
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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Raised by SendPropertyChanging before any column value changes. LINQ to SQL subscribes
		/// to this event on objects it tracks.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips the call when nobody has subscribed. Being virtual, it can be
		/// overridden in a subclass to act on every setter at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new arguments on each call, carrying the name the setter passes. Each setter
		/// passes its property name as a string literal, so renaming a property without updating
		/// that literal makes listeners see a stale name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
