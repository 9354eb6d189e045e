/*
 * Maps each row of the dbo.FAStockTake table to one object for LINQ to SQL, with one property per
 * column. Every setter compares the new value with its backing field. Only when they differ does
 * it raise PropertyChanging, store the value, then raise PropertyChanged with the property's name.
 * A DataContext tracking these objects relies on that order to see each edit, and on the equality
 * check to leave unchanged values out of the next update. The column attributes give the database
 * type, nullability and key behaviour used when rows are read and written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.FAStockTake")]
	public class FAStockTake : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object is sent before any property changes, so nothing is allocated per
		/// edit. Handlers learn which property changed only from the PropertyChanged event that
		/// follows.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ID;

		private string _StockTakePeriod;

		private DateTime _CountDate;

		private int _FARegID;

		private string _SerialNumber;

		private string _RegNumber;

		private string _ItemCode;

		private string _WareHouse;

		private string _FAStatus;

		private string _FAType;

		private string _FAMake;

		private string _FACalibre;

		private bool _Finalized;

		private bool _IsStock;

		private int _WHOH;

		private int _TotalOH;

		private string _Location;

		private bool _NotFound;

		private double _LRC;

		private int _VarianceCount;

		private double _VarianceAmount;

		private string _BranchCode;

		private DateTime? _FinalizedDate;

		/// <summary>
		/// Leaves every field at its default: numbers 0, flags false, strings null, CountDate at
		/// DateTime.MinValue and FinalizedDate null. The string columns marked NOT NULL therefore
		/// need values before an insert.
		/// </summary>
		public FAStockTake()
		{
		}

		/// <summary>
		/// Key column filled by the database. IsDbGenerated leaves it out of the INSERT, and
		/// AutoSync.OnInsert copies the generated identity back into _ID after the insert, so a new
		/// object reads 0 here until it has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if (this._ID != value)
				{
					// Raised before the field is overwritten so a change tracker can still see the
					// previous value; raising it after the assignment would expose only the new
					// one.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// A null here breaks the NOT NULL column at insert or update time, and text longer than 50
		/// characters exceeds NVarChar(50); the setter checks neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StockTakePeriod", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string StockTakePeriod
		{
			get
			{
				return this._StockTakePeriod;
			}
			set
			{
				// String != compares contents ordinally, so changing only the case, for example
				// "q1" to "Q1", still raises both events.
				if (this._StockTakePeriod != value)
				{
					this.SendPropertyChanging();
					this._StockTakePeriod = value;
					this.SendPropertyChanged("StockTakePeriod");
				}
			}
		}

		/// <summary>
		/// As a non-nullable DateTime, an unset value is DateTime.MinValue (year 1). SQL Server's
		/// DateTime type starts in 1753, so such a row fails when submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CountDate", DbType = "DateTime NOT NULL")]
		public DateTime CountDate
		{
			get
			{
				return this._CountDate;
			}
			set
			{
				if (this._CountDate != value)
				{
					this.SendPropertyChanging();
					this._CountDate = value;
					this.SendPropertyChanged("CountDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FARegID", DbType = "Int NOT NULL")]
		public int FARegID
		{
			get
			{
				return this._FARegID;
			}
			set
			{
				if (this._FARegID != value)
				{
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SerialNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if (this._SerialNumber != value)
				{
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RegNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string RegNumber
		{
			get
			{
				return this._RegNumber;
			}
			set
			{
				if (this._RegNumber != value)
				{
					this.SendPropertyChanging();
					this._RegNumber = value;
					this.SendPropertyChanged("RegNumber");
				}
			}
		}

		/// <summary>
		/// ItemCode and FACalibre map to NVarChar(MAX), so unlike the other text columns they have
		/// no 50-character limit, though null is still refused.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemCode", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				if (this._ItemCode != value)
				{
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WareHouse", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string WareHouse
		{
			get
			{
				return this._WareHouse;
			}
			set
			{
				if (this._WareHouse != value)
				{
					this.SendPropertyChanging();
					this._WareHouse = value;
					this.SendPropertyChanged("WareHouse");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAStatus", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string FAStatus
		{
			get
			{
				return this._FAStatus;
			}
			set
			{
				if (this._FAStatus != value)
				{
					this.SendPropertyChanging();
					this._FAStatus = value;
					this.SendPropertyChanged("FAStatus");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string FAType
		{
			get
			{
				return this._FAType;
			}
			set
			{
				if (this._FAType != value)
				{
					this.SendPropertyChanging();
					this._FAType = value;
					this.SendPropertyChanged("FAType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAMake", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string FAMake
		{
			get
			{
				return this._FAMake;
			}
			set
			{
				if (this._FAMake != value)
				{
					this.SendPropertyChanging();
					this._FAMake = value;
					this.SendPropertyChanged("FAMake");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FACalibre", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
		public string FACalibre
		{
			get
			{
				return this._FACalibre;
			}
			set
			{
				if (this._FACalibre != value)
				{
					this.SendPropertyChanging();
					this._FACalibre = value;
					this.SendPropertyChanged("FACalibre");
				}
			}
		}

		/// <summary>
		/// Finalized and FinalizedDate are separate columns, and nothing here keeps them in step,
		/// so setting one leaves the other as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Finalized", DbType = "Bit NOT NULL")]
		public bool Finalized
		{
			get
			{
				return this._Finalized;
			}
			set
			{
				if (this._Finalized != value)
				{
					this.SendPropertyChanging();
					this._Finalized = value;
					this.SendPropertyChanged("Finalized");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsStock", DbType = "Bit NOT NULL")]
		public bool IsStock
		{
			get
			{
				return this._IsStock;
			}
			set
			{
				if (this._IsStock != value)
				{
					this.SendPropertyChanging();
					this._IsStock = value;
					this.SendPropertyChanged("IsStock");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WHOH", DbType = "Int NOT NULL")]
		public int WHOH
		{
			get
			{
				return this._WHOH;
			}
			set
			{
				if (this._WHOH != value)
				{
					this.SendPropertyChanging();
					this._WHOH = value;
					this.SendPropertyChanged("WHOH");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TotalOH", DbType = "Int NOT NULL")]
		public int TotalOH
		{
			get
			{
				return this._TotalOH;
			}
			set
			{
				if (this._TotalOH != value)
				{
					this.SendPropertyChanging();
					this._TotalOH = value;
					this.SendPropertyChanged("TotalOH");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Location", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string Location
		{
			get
			{
				return this._Location;
			}
			set
			{
				if (this._Location != value)
				{
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NotFound", DbType = "Bit NOT NULL")]
		public bool NotFound
		{
			get
			{
				return this._NotFound;
			}
			set
			{
				if (this._NotFound != value)
				{
					this.SendPropertyChanging();
					this._NotFound = value;
					this.SendPropertyChanged("NotFound");
				}
			}
		}

		/// <summary>
		/// Float maps to double. Because NaN != NaN is true, every assignment of NaN raises both
		/// events, even when the field already holds NaN.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LRC", DbType = "Float NOT NULL")]
		public double LRC
		{
			get
			{
				return this._LRC;
			}
			set
			{
				if (this._LRC != value)
				{
					this.SendPropertyChanging();
					this._LRC = value;
					this.SendPropertyChanged("LRC");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VarianceCount", DbType = "Int NOT NULL")]
		public int VarianceCount
		{
			get
			{
				return this._VarianceCount;
			}
			set
			{
				if (this._VarianceCount != value)
				{
					this.SendPropertyChanging();
					this._VarianceCount = value;
					this.SendPropertyChanged("VarianceCount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VarianceAmount", DbType = "Float NOT NULL")]
		public double VarianceAmount
		{
			get
			{
				return this._VarianceAmount;
			}
			set
			{
				if (this._VarianceAmount != value)
				{
					this.SendPropertyChanging();
					this._VarianceAmount = value;
					this.SendPropertyChanged("VarianceAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if (this._BranchCode != value)
				{
					this.SendPropertyChanging();
					this._BranchCode = value;
					this.SendPropertyChanged("BranchCode");
				}
			}
		}

		/// <summary>
		/// The only nullable column in this class. The lifted != treats two nulls as equal, so
		/// clearing an already null date raises nothing, while null versus any date counts as a
		/// change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FinalizedDate", DbType = "DateTime")]
		public DateTime? FinalizedDate
		{
			get
			{
				return this._FinalizedDate;
			}
			set
			{
				if (this._FinalizedDate != value)
				{
					this.SendPropertyChanging();
					this._FinalizedDate = value;
					this.SendPropertyChanged("FinalizedDate");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A subclass can override how the pre-change notice is raised. With no subscriber
		/// attached, nothing is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, FAStockTake.emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike SendPropertyChanging, this builds fresh args carrying the name passed by the
		/// setter. Each setter passes a literal that matches its own property name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
