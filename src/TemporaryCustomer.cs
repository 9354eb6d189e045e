/*
 * Maps rows of dbo.TemporaryCustomer to LINQ to SQL objects: a database-generated key and nullable
 * columns for a company reference, customer names, mail, identity number, customer number, cell
 * number, a creation date and a yes/no customer flag. Every setter follows one pattern: compare
 * first, and only on a real change raise PropertyChanging, assign the backing field and raise
 * PropertyChanged naming the property. Notification runs through the two protected virtual methods
 * at the end, which share one static empty PropertyChanging argument across all instances.
 */
namespace EldaRia
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TemporaryCustomer")]
    public class TemporaryCustomer : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Created once for the class; its empty property name means a PropertyChanging listener is
        /// told only that this customer is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _ReferenceComp;

        private string _CustSurname;

        private string _CustName;

        private string _CustMail;

        private string _CustIDNo;

        private System.Nullable<System.DateTime> _CreationDate;

        private System.Nullable<bool> _IsCustomer;

        private string _CustNo;

        private string _CustCellNo;

        public TemporaryCustomer()
        {
        }

        /// <summary>
        /// The key is generated by the database on insert and synced back into _ID afterwards;
        /// until the row is submitted a new customer reports 0.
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
        /// Text columns here are either NVarChar(50) or NVarChar(MAX); the setters never trim or
        /// check length, so a value too long for a 50-character column is only caught by the
        /// database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceComp", DbType="NVarChar(50)")]
        public string ReferenceComp
        {
            get
            {
                return this._ReferenceComp;
            }
            set
            {
                if ((this._ReferenceComp != value))
                {
                    this.SendPropertyChanging();
                    this._ReferenceComp = value;
                    this.SendPropertyChanged("ReferenceComp");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustSurname", DbType="NVarChar(50)")]
        public string CustSurname
        {
            get
            {
                return this._CustSurname;
            }
            set
            {
                if ((this._CustSurname != value))
                {
                    this.SendPropertyChanging();
                    this._CustSurname = value;
                    this.SendPropertyChanged("CustSurname");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustName", DbType="NVarChar(50)")]
        public string CustName
        {
            get
            {
                return this._CustName;
            }
            set
            {
                if ((this._CustName != value))
                {
                    this.SendPropertyChanging();
                    this._CustName = value;
                    this.SendPropertyChanged("CustName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustMail", DbType="NVarChar(MAX)")]
        public string CustMail
        {
            get
            {
                return this._CustMail;
            }
            set
            {
                if ((this._CustMail != value))
                {
                    this.SendPropertyChanging();
                    this._CustMail = value;
                    this.SendPropertyChanged("CustMail");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustIDNo", DbType="NVarChar(MAX)")]
        public string CustIDNo
        {
            get
            {
                return this._CustIDNo;
            }
            set
            {
                if ((this._CustIDNo != value))
                {
                    this.SendPropertyChanging();
                    this._CustIDNo = value;
                    this.SendPropertyChanged("CustIDNo");
                }
            }
        }

        /// <summary>
        /// SQL Date stores no time of day, so a DateTime with a time part loses it when written and
        /// comes back at midnight when the row is reloaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreationDate", DbType="Date")]
        public System.Nullable<System.DateTime> CreationDate
        {
            get
            {
                return this._CreationDate;
            }
            set
            {
                // Lifted comparison: changing from null to a date, or from a date to null, counts
                // as a change and raises both events; two equal DateTime values, time parts
                // included, do not.
                if ((this._CreationDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreationDate = value;
                    this.SendPropertyChanged("CreationDate");
                }
            }
        }

        /// <summary>
        /// Bit maps to bool, and the Nullable gives three states, so an unset null stays distinct
        /// from an explicit false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCustomer", DbType="Bit")]
        public System.Nullable<bool> IsCustomer
        {
            get
            {
                return this._IsCustomer;
            }
            set
            {
                // Setting false over null raises both events, since null != false is true for
                // lifted comparison.
                if ((this._IsCustomer != value))
                {
                    this.SendPropertyChanging();
                    this._IsCustomer = value;
                    this.SendPropertyChanged("IsCustomer");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustNo", DbType="NVarChar(50)")]
        public string CustNo
        {
            get
            {
                return this._CustNo;
            }
            set
            {
                // Customer number and cell number are stored as text, so leading zeros and
                // formatting characters are kept as entered.
                if ((this._CustNo != value))
                {
                    this.SendPropertyChanging();
                    this._CustNo = value;
                    this.SendPropertyChanged("CustNo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustCellNo", DbType="NVarChar(50)")]
        public string CustCellNo
        {
            get
            {
                return this._CustCellNo;
            }
            set
            {
                if ((this._CustCellNo != value))
                {
                    this.SendPropertyChanging();
                    this._CustCellNo = value;
                    this.SendPropertyChanged("CustCellNo");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; the event is checked for null before each
        /// call.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a new arguments object carrying the property's name, so a listener can tell which
        /// column changed, unlike the shared empty argument sent just before.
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
