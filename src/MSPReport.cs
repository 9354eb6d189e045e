/*
 * Maps one row of the dbo.MSPReport table for LINQ to SQL. Each mapped property is tied through
 * its ColumnAttribute Storage name to a private field: the data context fills the field when it
 * reads a row and reads it when it writes changes back. Every setter compares the new value with
 * the field. Only on a difference does it raise PropertyChanging, store the value and raise
 * PropertyChanged with the property name, so a repeated assignment produces no events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MSPReport")]
	public class MSPReport : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every MSPReport object and every setter. The changing
		/// notification carries an empty property name, so a listener learns that the object is
		/// about to change but not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;

		private string _Brand;

		private string _DivCode;

		private string _SectionName;

		private System.Nullable<int> _Sequence;

		private System.Nullable<int> _Sales;

		private System.Nullable<int> _Cost;

		private System.Nullable<int> _SOH;

		private string _FromDate;

		private string _ToDate;

		private string _Department;

		private System.Nullable<double> _Transactions;

		private System.Nullable<double> _TSales;

		private System.Nullable<double> _TCost;

		private System.Nullable<double> _TSOH;

		private string _FriendlyName;

		private System.Nullable<bool> _WHS;

		public MSPReport()
		{
		}

		/// <summary>
		/// Primary key filled by the database identity. With AutoSync.OnInsert the data context
		/// copies the generated number back into _ID after the insert, so a new object reads 0
		/// until the row is submitted.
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
					// This fires before the field write so a listener can still read the old
					// value, which is what lets a change tracker record the original state.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Brand", DbType="NVarChar(255)")]
		public string Brand
		{
			get
			{
				return this._Brand;
			}
			set
			{
				// String != compares text ordinally. A new string instance with the same
				// characters is not a change, while a case difference such as "abc" to "ABC" is.
				if ((this._Brand != value))
				{
					this.SendPropertyChanging();
					this._Brand = value;
					this.SendPropertyChanged("Brand");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DivCode", DbType="NVarChar(255)")]
		public string DivCode
		{
			get
			{
				return this._DivCode;
			}
			set
			{
				if ((this._DivCode != value))
				{
					this.SendPropertyChanging();
					this._DivCode = value;
					this.SendPropertyChanged("DivCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionName", DbType="NVarChar(255)")]
		public string SectionName
		{
			get
			{
				return this._SectionName;
			}
			set
			{
				if ((this._SectionName != value))
				{
					this.SendPropertyChanging();
					this._SectionName = value;
					this.SendPropertyChanged("SectionName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int")]
		public System.Nullable<int> Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				// Lifted comparison on Nullable<int>: null to null is no change, and null to 0 is
				// a change. Clearing a value therefore raises both events.
				if ((this._Sequence != value))
				{
					this.SendPropertyChanging();
					this._Sequence = value;
					this.SendPropertyChanged("Sequence");
				}
			}
		}

		/// <summary>
		/// Sales, Cost and SOH are whole-number Int columns, while the T-prefixed columns below are
		/// Float and map to double. Values are stored as given, with no rounding or conversion
		/// between the two groups.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sales", DbType="Int")]
		public System.Nullable<int> Sales
		{
			get
			{
				return this._Sales;
			}
			set
			{
				if ((this._Sales != value))
				{
					this.SendPropertyChanging();
					this._Sales = value;
					this.SendPropertyChanged("Sales");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cost", DbType="Int")]
		public System.Nullable<int> Cost
		{
			get
			{
				return this._Cost;
			}
			set
			{
				if ((this._Cost != value))
				{
					this.SendPropertyChanging();
					this._Cost = value;
					this.SendPropertyChanged("Cost");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SOH", DbType="Int")]
		public System.Nullable<int> SOH
		{
			get
			{
				return this._SOH;
			}
			set
			{
				if ((this._SOH != value))
				{
					this.SendPropertyChanging();
					this._SOH = value;
					this.SendPropertyChanged("SOH");
				}
			}
		}

		/// <summary>
		/// Held as text of up to 20 characters rather than as a date, so no parsing or range check
		/// happens here. Any comparison on it is a string comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromDate", DbType="NVarChar(20)")]
		public string FromDate
		{
			get
			{
				return this._FromDate;
			}
			set
			{
				if ((this._FromDate != value))
				{
					this.SendPropertyChanging();
					this._FromDate = value;
					this.SendPropertyChanged("FromDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToDate", DbType="NVarChar(20)")]
		public string ToDate
		{
			get
			{
				return this._ToDate;
			}
			set
			{
				if ((this._ToDate != value))
				{
					this.SendPropertyChanging();
					this._ToDate = value;
					this.SendPropertyChanged("ToDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Department", DbType="NVarChar(255)")]
		public string Department
		{
			get
			{
				return this._Department;
			}
			set
			{
				if ((this._Department != value))
				{
					this.SendPropertyChanging();
					this._Department = value;
					this.SendPropertyChanged("Department");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Transactions", DbType="Float")]
		public System.Nullable<double> Transactions
		{
			get
			{
				return this._Transactions;
			}
			set
			{
				// Because NaN != NaN is true, assigning NaN to a property that already holds NaN
				// still raises both events every time.
				if ((this._Transactions != value))
				{
					this.SendPropertyChanging();
					this._Transactions = value;
					this.SendPropertyChanged("Transactions");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TSales", DbType="Float")]
		public System.Nullable<double> TSales
		{
			get
			{
				return this._TSales;
			}
			set
			{
				if ((this._TSales != value))
				{
					this.SendPropertyChanging();
					this._TSales = value;
					this.SendPropertyChanged("TSales");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TCost", DbType="Float")]
		public System.Nullable<double> TCost
		{
			get
			{
				return this._TCost;
			}
			set
			{
				if ((this._TCost != value))
				{
					this.SendPropertyChanging();
					this._TCost = value;
					this.SendPropertyChanged("TCost");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TSOH", DbType="Float")]
		public System.Nullable<double> TSOH
		{
			get
			{
				return this._TSOH;
			}
			set
			{
				if ((this._TSOH != value))
				{
					this.SendPropertyChanging();
					this._TSOH = value;
					this.SendPropertyChanged("TSOH");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FriendlyName", DbType="NVarChar(255)")]
		public string FriendlyName
		{
			get
			{
				return this._FriendlyName;
			}
			set
			{
				if ((this._FriendlyName != value))
				{
					this.SendPropertyChanging();
					this._FriendlyName = value;
					this.SendPropertyChanged("FriendlyName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WHS", DbType="Bit")]
		public System.Nullable<bool> WHS
		{
			get
			{
				return this._WHS;
			}
			set
			{
				if ((this._WHS != value))
				{
					this.SendPropertyChanging();
					this._WHS = value;
					this.SendPropertyChanged("WHS");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Returns without work when no handler is attached, since an unsubscribed field-like event
		/// is null and invoking it would throw. It is virtual so a subclass can hook every pending
		/// change at one point.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds fresh event args on each call because the name varies. Each setter passes a
		/// literal matching its property, so renaming a property means updating that literal too.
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
