/*
 * Maps rows of dbo.InventoryTransaction to LINQ to SQL entities holding a warehouse, a transaction
 * type and number, a part number, quantity, unit cost and selling prices, a reason, a user, a
 * date-time text and a posted flag. Each setter ignores an equal value; otherwise it raises
 * PropertyChanging, stores the value and raises PropertyChanged with the property name, which lets
 * a DataContext note edits. Rows are read into the fields named by each Storage setting, so
 * loading raises no events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryTransaction")]
	public class InventoryTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A shared, empty-named argument is reused for every PropertyChanging call, so listeners
		/// learn that something will change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Warehouse;
		
		private string _TransactionType;
		
		private string _TransactionNumber;
		
		private string _PartNumber;
		
		/// <summary>
		/// Quantity and both unit prices are nullable Float values; nothing in this class
		/// multiplies or checks them, so negative values and null are stored as given.
		/// </summary>
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<double> _UnitCostPrice;
		
		private System.Nullable<double> _UnitSellingPrice;
		
		private string _Reason;
		
		private string _User;
		
		private string _DateTime;
		
		private int _ID;
		
		private bool _Posted;

		public InventoryTransaction()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionType", DbType="NVarChar(30)")]
		public string TransactionType
		{
			get
			{
				return this._TransactionType;
			}
			set
			{
				if ((this._TransactionType != value))
				{
					this.SendPropertyChanging();
					this._TransactionType = value;
					this.SendPropertyChanged("TransactionType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionNumber", DbType="NVarChar(30)")]
		public string TransactionNumber
		{
			get
			{
				return this._TransactionNumber;
			}
			set
			{
				if ((this._TransactionNumber != value))
				{
					this.SendPropertyChanging();
					this._TransactionNumber = value;
					this.SendPropertyChanged("TransactionNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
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
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCostPrice", DbType="Float")]
		public System.Nullable<double> UnitCostPrice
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitSellingPrice", DbType="Float")]
		public System.Nullable<double> UnitSellingPrice
		{
			get
			{
				return this._UnitSellingPrice;
			}
			set
			{
				if ((this._UnitSellingPrice != value))
				{
					this.SendPropertyChanging();
					this._UnitSellingPrice = value;
					this.SendPropertyChanged("UnitSellingPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="NVarChar(255)")]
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
					this.SendPropertyChanging();
					this._Reason = value;
					this.SendPropertyChanged("Reason");
				}
			}
		}
		
		/// <summary>
		/// The column name is bracketed because USER is a reserved word in SQL Server, while the
		/// property keeps the plain name User.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(30)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this.SendPropertyChanging();
					this._User = value;
					this.SendPropertyChanged("User");
				}
			}
		}
		
		/// <summary>
		/// This column is NVarChar(30) held as a string, so any date is stored as text in whatever
		/// format the caller writes, and comparisons on it are string comparisons. Inside this
		/// class a bare DateTime resolves to this string property, so the System type has to be
		/// written as System.DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="NVarChar(30)")]
		public string DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
				}
			}
		}
		
		/// <summary>
		/// ID is the identity key: the database assigns it on insert and AutoSync.OnInsert copies
		/// it back, so a new object reads 0 until SubmitChanges runs.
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
		/// A non-nullable Bit NOT NULL column, so a new object starts with Posted false and an
		/// insert always sends a value.
		/// </summary>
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

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Runs before the assignment so a listener can still read the old value; if no handler is
		/// attached, nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds a new argument with the property name after the field holds the new value.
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
