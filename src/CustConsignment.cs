/*
 * Maps one row of the dbo.CustConsignments table to an object that LINQ to SQL can load, track and
 * write back. Each column has a private field and a public property. LINQ to SQL fills the fields
 * directly through the Storage names, while code that assigns a property goes through its setter.
 * A setter acts only when the new value differs; it then raises PropertyChanging before the field
 * is written and PropertyChanged after it, through the two Send methods at the end. A tracking
 * DataContext relies on the first event to capture original values, so writing the fields around
 * the setters would hide changes from it.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;


namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustConsignments")]
	public class CustConsignment : INotifyPropertyChanging, INotifyPropertyChanged
	{
			
		/// <summary>
		/// One shared argument with an empty property name is reused for every PropertyChanging
		/// event, so nothing is allocated per change; listeners learn that the entity is about to
		/// change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _DocumentNo;
		
		private string _DocType;
		
		/// <summary>
		/// Nullable because the DateTime column allows NULL, so a row with no date reads back as
		/// null rather than DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _TransDate;
		
		private string _PartNumber;
		
		private double _TransQty;
		
		private double _UnitCostPrice;
		
		private double _TransTotal;
		
		private string _Destination;
		
		private string _CustomerNumber;
		
		private string _Warehouse;
		
		private double _InvCost;
		
		private string _ConsInvNo;
		
		private System.Nullable<System.DateTime> _ConsInvDate;
		
		private string _AliasItemcode;
		
    /// <summary>
    /// Every field keeps its default: strings and dates null, numbers 0, and ID 0 until the
    /// database assigns one.
    /// </summary>
    public CustConsignment()
    {
    }
		
		/// <summary>
		/// The database generates the identity value, and AutoSync.OnInsert makes LINQ to SQL copy
		/// it back into _ID after the insert, so a new object reports 0 until SubmitChanges.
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
				// Assigning the current value raises no events, so rewriting the same value does
				// not by itself mark the entity as modified.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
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
					this.SendPropertyChanging();
					this._DocumentNo = value;
					this.SendPropertyChanged("DocumentNo");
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
					this.SendPropertyChanging();
					this._DocType = value;
					this.SendPropertyChanged("DocType");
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
				// Lifted comparison: null against null counts as equal and null against any date
				// counts as different, so clearing a set date raises both events.
				if ((this._TransDate != value))
				{
					this.SendPropertyChanging();
					this._TransDate = value;
					this.SendPropertyChanged("TransDate");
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
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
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
				// If the field already holds NaN, assigning NaN again still passes this test,
				// because NaN never equals itself, and both events fire.
				if ((this._TransQty != value))
				{
					this.SendPropertyChanging();
					this._TransQty = value;
					this.SendPropertyChanged("TransQty");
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
					this.SendPropertyChanging();
					this._UnitCostPrice = value;
					this.SendPropertyChanged("UnitCostPrice");
				}
			}
		}
		
		/// <summary>
		/// Stored as its own column; nothing in this class recalculates it, so changing TransQty
		/// from 2 to 3 leaves TransTotal at whatever it held before.
		/// </summary>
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
					this.SendPropertyChanging();
					this._TransTotal = value;
					this.SendPropertyChanged("TransTotal");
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
					this.SendPropertyChanging();
					this._Destination = value;
					this.SendPropertyChanged("Destination");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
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
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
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
					this.SendPropertyChanging();
					this._InvCost = value;
					this.SendPropertyChanged("InvCost");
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
					this.SendPropertyChanging();
					this._ConsInvNo = value;
					this.SendPropertyChanged("ConsInvNo");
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
					this.SendPropertyChanging();
					this._ConsInvDate = value;
					this.SendPropertyChanged("ConsInvDate");
				}
			}
		}
		
		/// <summary>
		/// Mapped as non-nullable against a NOT NULL column, yet the field starts as null, so a new
		/// consignment needs a value here before its row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemcode", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._AliasItemcode = value;
					this.SendPropertyChanged("AliasItemcode");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Runs before each field write, so the change tracker gets the event while the old value is
    /// still in place.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
    
    /// <summary>
    /// Runs after the write with the property's own name, so bound views can refresh only that
    /// property; with no subscribers, neither Send method does anything.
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
