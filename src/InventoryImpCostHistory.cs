/*
 * Maps rows of dbo.InventoryImpCostHistory to objects through LINQ to SQL attributes, one property
 * per column. Each setter ignores an equal value; otherwise it raises PropertyChanging with a
 * shared empty-name argument, stores the new value, then raises PropertyChanged with the
 * property's name. A listening DataContext can use these events to track edits. When it loads
 * rows, it writes straight into the backing fields named by each Storage setting, so loading
 * raises no events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryImpCostHistory")]
	public class InventoryImpCostHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed for every change, so
		/// PropertyChanging never says which property is about to change, and no argument object is
		/// allocated per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _PartNumber;
		
		private System.Nullable<decimal> _CurrentCost;
		
		private System.Nullable<decimal> _NewCost;
		
		private System.Nullable<decimal> _IntCost;
		
		private System.Nullable<double> _ExchRate;
		
		private System.Nullable<double> _ImportCostPerc;
		
		private System.Nullable<System.DateTime> _TransDate;
		
		private string _UserName;

		public InventoryImpCostHistory()
		{
		}

		/// <summary>
		/// The database fills ID from its identity on insert, and AutoSync.OnInsert copies the
		/// value back into _ID once the insert has run, so a new object reads 0 until it is
		/// submitted.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentCost", DbType="Money")]
		public System.Nullable<decimal> CurrentCost
		{
			get
			{
				return this._CurrentCost;
			}
			set
			{
				// The lifted != treats two nulls as equal and compares decimals by value, so
				// setting 12.5m over a stored 12.50m raises no events even though the scale
				// differs.
				if ((this._CurrentCost != value))
				{
					this.SendPropertyChanging();
					this._CurrentCost = value;
					this.SendPropertyChanged("CurrentCost");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NewCost", DbType="Money")]
		public System.Nullable<decimal> NewCost
		{
			get
			{
				return this._NewCost;
			}
			set
			{
				if ((this._NewCost != value))
				{
					this.SendPropertyChanging();
					this._NewCost = value;
					this.SendPropertyChanged("NewCost");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntCost", DbType="Money")]
		public System.Nullable<decimal> IntCost
		{
			get
			{
				return this._IntCost;
			}
			set
			{
				if ((this._IntCost != value))
				{
					this.SendPropertyChanging();
					this._IntCost = value;
					this.SendPropertyChanged("IntCost");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchRate", DbType="Float")]
		public System.Nullable<double> ExchRate
		{
			get
			{
				return this._ExchRate;
			}
			set
			{
				// For doubles, NaN never equals NaN, so assigning NaN over a stored NaN raises
				// both events every time.
				if ((this._ExchRate != value))
				{
					this.SendPropertyChanging();
					this._ExchRate = value;
					this.SendPropertyChanged("ExchRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportCostPerc", DbType="Float")]
		public System.Nullable<double> ImportCostPerc
		{
			get
			{
				return this._ImportCostPerc;
			}
			set
			{
				if ((this._ImportCostPerc != value))
				{
					this.SendPropertyChanging();
					this._ImportCostPerc = value;
					this.SendPropertyChanged("ImportCostPerc");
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
					this.SendPropertyChanging();
					this._TransDate = value;
					this.SendPropertyChanged("TransDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(30)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Runs before the field is assigned so that a listener, such as a change tracker, can
		/// still read the old value; calling it after the assignment would let the new value pass
		/// as the original.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Runs after the field holds its new value, and builds a new argument carrying the
		/// property name on each call.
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
