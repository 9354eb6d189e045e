/*
 * Maps rows of dbo.InventorySerialNumber to LINQ to SQL entities carrying a part number,
 * warehouse, serial number, prices, order and GRVNumber references, date and flag columns and a
 * barcode image. Every property setter follows one pattern: an equal value is ignored; otherwise
 * PropertyChanging is raised, the backing field is assigned and PropertyChanged is raised with the
 * property's name. When LINQ to SQL loads a row it writes into the fields named by Storage, so
 * loading raises no events, and only later assignments are reported to a listening DataContext.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventorySerialNumber")]
	public class InventorySerialNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by all instances and passed on every change; its empty name means
		/// PropertyChanging carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Key field; every other field is a reference or nullable type and starts as null, while
		/// ISID starts at zero.
		/// </summary>
		private int _ISID;
		
		private string _PartNumber;
		
		private string _Warehouse;
		
		private string _SerialNumber;
		
		private System.Nullable<double> _CostPrice;
		
		private string _OrderNumber;
		
		private string _GRVNumber;
		
		private string _Objectnumber;
		
		private string _AlternateSerialNumber;
		
		private System.Nullable<bool> _TransactionClosed;
		
		private string _Objecttype;
		
		private System.Nullable<System.DateTime> _ObjectReceived;
		
		private System.Nullable<System.DateTime> _ObjectDelivered;
		
		private System.Data.Linq.Binary _SerialBarcodeImage;
		
		private System.Nullable<bool> _Dispatched;
		
		private System.Nullable<System.DateTime> _DispDate;
		
		private System.Nullable<int> _FARegID;
		
		private System.Nullable<bool> _TransStore;
		
		private System.Nullable<double> _SellingPrice;
		
		private string _FADescription;

		public InventorySerialNumber()
		{
		}

		/// <summary>
		/// The database assigns ISID from its identity on insert, and AutoSync.OnInsert copies it
		/// back into _ISID after the insert, so two new objects both hold 0 until they are
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ISID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ISID
		{
			get
			{
				return this._ISID;
			}
			set
			{
				if ((this._ISID != value))
				{
					this.SendPropertyChanging();
					this._ISID = value;
					this.SendPropertyChanged("ISID");
				}
			}
		}
		
		/// <summary>
		/// This PartNumber column is NVarChar(30), shorter than the NVarChar(50) part-number
		/// columns mapped for dbo.InventoryImpCostHistory and dbo.InventorySerialTransfer; the
		/// setter does not check the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				// String != compares content ordinally and with case, so changing "ab" to "AB"
				// raises both events, while assigning an equal string from another instance raises
				// none.
				if ((this._PartNumber != value))
				{
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(30)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(30)")]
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
		
		/// <summary>
		/// CostPrice and SellingPrice are Float columns held as double, unlike the Money columns of
		/// the cost history, so a value such as 0.1 is stored as a binary approximation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostPrice", DbType="Float")]
		public System.Nullable<double> CostPrice
		{
			get
			{
				return this._CostPrice;
			}
			set
			{
				// In the lifted comparison, null to null raises nothing, while null to 0 raises
				// both events because null and 0 are distinct.
				if ((this._CostPrice != value))
				{
					this.SendPropertyChanging();
					this._CostPrice = value;
					this.SendPropertyChanged("CostPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="NVarChar(30)")]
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
					this.SendPropertyChanging();
					this._OrderNumber = value;
					this.SendPropertyChanged("OrderNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(30)")]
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
					this.SendPropertyChanging();
					this._GRVNumber = value;
					this.SendPropertyChanged("GRVNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Objectnumber", DbType="NVarChar(30)")]
		public string Objectnumber
		{
			get
			{
				return this._Objectnumber;
			}
			set
			{
				if ((this._Objectnumber != value))
				{
					this.SendPropertyChanging();
					this._Objectnumber = value;
					this.SendPropertyChanged("Objectnumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlternateSerialNumber", DbType="NVarChar(50)")]
		public string AlternateSerialNumber
		{
			get
			{
				return this._AlternateSerialNumber;
			}
			set
			{
				if ((this._AlternateSerialNumber != value))
				{
					this.SendPropertyChanging();
					this._AlternateSerialNumber = value;
					this.SendPropertyChanged("AlternateSerialNumber");
				}
			}
		}
		
		/// <summary>
		/// The Bit flags TransactionClosed, Dispatched and TransStore are nullable, so each has
		/// three states (null, true and false), and code testing them has to decide how to treat
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit")]
		public System.Nullable<bool> TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					this.SendPropertyChanging();
					this._TransactionClosed = value;
					this.SendPropertyChanged("TransactionClosed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Objecttype", DbType="NVarChar(30)")]
		public string Objecttype
		{
			get
			{
				return this._Objecttype;
			}
			set
			{
				if ((this._Objecttype != value))
				{
					this.SendPropertyChanging();
					this._Objecttype = value;
					this.SendPropertyChanged("Objecttype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectReceived", DbType="DateTime")]
		public System.Nullable<System.DateTime> ObjectReceived
		{
			get
			{
				return this._ObjectReceived;
			}
			set
			{
				if ((this._ObjectReceived != value))
				{
					this.SendPropertyChanging();
					this._ObjectReceived = value;
					this.SendPropertyChanged("ObjectReceived");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectDelivered", DbType="DateTime")]
		public System.Nullable<System.DateTime> ObjectDelivered
		{
			get
			{
				return this._ObjectDelivered;
			}
			set
			{
				if ((this._ObjectDelivered != value))
				{
					this.SendPropertyChanging();
					this._ObjectDelivered = value;
					this.SendPropertyChanged("ObjectDelivered");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves the image column out of the optimistic-concurrency comparison
		/// that LINQ to SQL adds to UPDATE statements, so a changed image on the server does not
		/// cause a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialBarcodeImage", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SerialBarcodeImage
		{
			get
			{
				return this._SerialBarcodeImage;
			}
			set
			{
				if ((this._SerialBarcodeImage != value))
				{
					this.SendPropertyChanging();
					this._SerialBarcodeImage = value;
					this.SendPropertyChanged("SerialBarcodeImage");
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
					this.SendPropertyChanging();
					this._Dispatched = value;
					this.SendPropertyChanged("Dispatched");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DispDate
		{
			get
			{
				return this._DispDate;
			}
			set
			{
				if ((this._DispDate != value))
				{
					this.SendPropertyChanging();
					this._DispDate = value;
					this.SendPropertyChanged("DispDate");
				}
			}
		}
		
		/// <summary>
		/// FARegID is a nullable Int with no association declared in this class, so no related
		/// object is loaded through it here.
		/// </summary>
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
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransStore", DbType="Bit")]
		public System.Nullable<bool> TransStore
		{
			get
			{
				return this._TransStore;
			}
			set
			{
				if ((this._TransStore != value))
				{
					this.SendPropertyChanging();
					this._TransStore = value;
					this.SendPropertyChanged("TransStore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellingPrice", DbType="Float")]
		public System.Nullable<double> SellingPrice
		{
			get
			{
				return this._SellingPrice;
			}
			set
			{
				if ((this._SellingPrice != value))
				{
					this.SendPropertyChanging();
					this._SellingPrice = value;
					this.SendPropertyChanged("SellingPrice");
				}
			}
		}
		
		/// <summary>
		/// The only column in this entity mapped NOT NULL with CanBeNull=false; since
		/// _FADescription starts as null, a string must be assigned before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FADescription", DbType="NVARCHAR(MAX) NOT NULL", CanBeNull=false)]
		public string FADescription
		{
			get
			{
				return this._FADescription;
			}
			set
			{
				if ((this._FADescription != value))
				{
					this.SendPropertyChanging();
					this._FADescription = value;
					this.SendPropertyChanged("FADescription");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Runs before the field changes so listeners can capture the old value; PropertyChanging
		/// gets the same shared empty-name argument for every property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Runs after the assignment; it builds a fresh argument naming the property for each
		/// change, and does nothing if no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
