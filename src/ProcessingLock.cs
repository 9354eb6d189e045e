/*
 * Maps a dbo.ProcessingLocks row for LINQ to SQL, covering four operations: supplier refresh,
 * customer refresh, statement run and accounting update. Each operation is stored as a flag, a
 * last-run timestamp and a user name. Every setter follows the same guarded pattern: compare with
 * the stored field, raise PropertyChanging, write, then raise PropertyChanged with the property's
 * name. The DataContext loads the fields straight through the Storage names without firing events,
 * and uses the notifications to decide which rows to update on submit.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProcessingLocks")]
	public class ProcessingLock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty name is reused by every setter, so a changing
		/// listener cannot tell which of the thirteen properties is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		/// <summary>
		/// Each operation owns three fields: a bool, a DateTime and a string. Nothing in this class
		/// ties them together, so setting a flag leaves its date and user as they were, and callers
		/// must update all three themselves.
		/// </summary>
		private bool _SupplierRefresh;
		
		/// <summary>
		/// DateTime fields start at DateTime.MinValue (year 1), which is below the year-1753 floor
		/// of the SQL DateTime type. A new row therefore needs all four dates set before it is
		/// inserted.
		/// </summary>
		private System.DateTime _LastSupplierRefreshDate;
		
		private string _SupplierRefreshUser;
		
		private bool _CustomerRefresh;
		
		private System.DateTime _LastCustomerRefresh;
		
		private string _CustomerRefreshUser;
		
		private bool _StatementRun;
		
		private System.DateTime _LastStatementRun;
		
		private string _StatementRunUser;
		
		private bool _AccountingUpdate;
		
		private System.DateTime _LastAccountingUpdate;
		
		private string _AccountingUpdateUser;

		public ProcessingLock()
		{
		}
		
		/// <summary>
		/// The server assigns this identity, and AutoSync.OnInsert copies it back into _ID after
		/// insert, so an unsubmitted row reads 0.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierRefresh", DbType = "Bit NOT NULL")]
        public bool SupplierRefresh
        {
            get
            {
                return this._SupplierRefresh;
            }
            set
            {
                // This is a bool comparison. Setting true on a flag that is already true raises no
                // events, so re-asserting a flag does not by itself cause an UPDATE.
                if ((this._SupplierRefresh != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierRefresh = value;
                    this.SendPropertyChanged("SupplierRefresh");
                }
            }
        }

        /// <summary>
        /// With no Name given, the column name is taken from the property name. Renaming this
        /// property, or any of its siblings, changes which column it maps to.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastSupplierRefreshDate", DbType = "DateTime NOT NULL")]
        public System.DateTime LastSupplierRefreshDate
        {
            get
            {
                return this._LastSupplierRefreshDate;
            }
            set
            {
                // DateTime != compares ticks only and ignores Kind. For example, writing the same
                // instant marked Utc over a Local value raises no events and keeps the old Kind.
                if ((this._LastSupplierRefreshDate != value))
                {
                    this.SendPropertyChanging();
                    this._LastSupplierRefreshDate = value;
                    this.SendPropertyChanged("LastSupplierRefreshDate");
                }
            }
        }

        /// <summary>
        /// CanBeNull=false marks the column as non-nullable in the mapping, but the property still
        /// accepts null from code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierRefreshUser", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string SupplierRefreshUser
        {
            get
            {
                return this._SupplierRefreshUser;
            }
            set
            {
                if ((this._SupplierRefreshUser != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierRefreshUser = value;
                    this.SendPropertyChanged("SupplierRefreshUser");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerRefresh", DbType = "Bit NOT NULL")]
        public bool CustomerRefresh
        {
            get
            {
                return this._CustomerRefresh;
            }
            set
            {
                // Same guard as the other flags: only a flip from false to true, or back, reaches
                // the tracker.
                if ((this._CustomerRefresh != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerRefresh = value;
                    this.SendPropertyChanged("CustomerRefresh");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastCustomerRefresh", DbType = "DateTime NOT NULL")]
        public System.DateTime LastCustomerRefresh
        {
            get
            {
                return this._LastCustomerRefresh;
            }
            set
            {
                // Tick comparison again. A value differing by a single tick counts as a change and
                // fires both events.
                if ((this._LastCustomerRefresh != value))
                {
                    this.SendPropertyChanging();
                    this._LastCustomerRefresh = value;
                    this.SendPropertyChanged("LastCustomerRefresh");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerRefreshUser", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string CustomerRefreshUser
        {
            get
            {
                return this._CustomerRefreshUser;
            }
            set
            {
                // Ordinal string comparison: "Admin" and "admin" differ, so changing only the case
                // still marks the row modified.
                if ((this._CustomerRefreshUser != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerRefreshUser = value;
                    this.SendPropertyChanged("CustomerRefreshUser");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StatementRun", DbType = "Bit NOT NULL")]
        public bool StatementRun
        {
            get
            {
                return this._StatementRun;
            }
            set
            {
                // This flag is compared, written and reported exactly like the other three.
                // Nothing here checks whether another operation's flag is set.
                if ((this._StatementRun != value))
                {
                    this.SendPropertyChanging();
                    this._StatementRun = value;
                    this.SendPropertyChanged("StatementRun");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastStatementRun", DbType = "DateTime NOT NULL")]
        public System.DateTime LastStatementRun
        {
            get
            {
                return this._LastStatementRun;
            }
            set
            {
                // The timestamp is written as given; this class neither reads the clock nor checks
                // that the new date is later than the old one.
                if ((this._LastStatementRun != value))
                {
                    this.SendPropertyChanging();
                    this._LastStatementRun = value;
                    this.SendPropertyChanged("LastStatementRun");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StatementRunUser", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string StatementRunUser
        {
            get
            {
                return this._StatementRunUser;
            }
            set
            {
                if ((this._StatementRunUser != value))
                {
                    this.SendPropertyChanging();
                    this._StatementRunUser = value;
                    this.SendPropertyChanged("StatementRunUser");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingUpdate", DbType = "Bit NOT NULL")]
        public bool AccountingUpdate
        {
            get
            {
                return this._AccountingUpdate;
            }
            set
            {
                // An unchanged value exits here without touching the events, so repeated saves of
                // the same state stay cheap.
                if ((this._AccountingUpdate != value))
                {
                    this.SendPropertyChanging();
                    this._AccountingUpdate = value;
                    this.SendPropertyChanged("AccountingUpdate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastAccountingUpdate", DbType = "DateTime NOT NULL")]
        public System.DateTime LastAccountingUpdate
        {
            get
            {
                return this._LastAccountingUpdate;
            }
            set
            {
                if ((this._LastAccountingUpdate != value))
                {
                    this.SendPropertyChanging();
                    this._LastAccountingUpdate = value;
                    this.SendPropertyChanged("LastAccountingUpdate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountingUpdateUser", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string AccountingUpdateUser
        {
            get
            {
                return this._AccountingUpdateUser;
            }
            set
            {
                // Null and the empty string are different values here, so switching between them
                // raises both events.
                if ((this._AccountingUpdateUser != value))
                {
                    this.SendPropertyChanging();
                    this._AccountingUpdateUser = value;
                    this.SendPropertyChanged("AccountingUpdateUser");
                }
            }
        }


        /// <summary>
        /// Both events fire only through the two helpers below, and only when a setter has seen a
        /// different value.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscriber attached, the call is skipped entirely.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name passed in is the setter's string literal. Renaming a property without updating
		/// its literal leaves listeners refreshing a name that no longer exists.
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
