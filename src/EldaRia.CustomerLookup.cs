/*
 * Maps rows of the dbo.Customer table to objects for LINQ to SQL and reports each property change
 * to listeners. Each public property is backed by the private field named in its Storage
 * attribute, so rows loaded by the mapper fill the fields directly and do not go through the
 * setters. A setter that receives a different value raises PropertyChanging, stores the value,
 * then raises PropertyChanged with the property name; an equal value raises nothing. The changing
 * event has to arrive before the field is overwritten so that the DataContext's change tracker can
 * still see the original value.
 */
namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Customer")]
    public class CustomerLookup : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event from
        /// every CustomerLookup, so no allocation happens per change, but listeners cannot tell
        /// from it which property is about to change.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        private int _CustID;

        private string _CustomerNumber;

        private string _CustomerName;

        private string _TelCellNumber;

        private string _IdCoNo;

        /// <summary>
        /// Nullable because the Bit column allows NULL; null, true and false are three distinct
        /// states, and the setter's lifted comparison treats a change from null to false as a
        /// change.
        /// </summary>
        private bool? _IsWholesale;

        private bool? _IsActive;

        private bool? _IsInternational;

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public CustomerLookup()
        {
        }

        /// <summary>
        /// CustID is the primary key and IDENTITY column: the database assigns it on insert, and
        /// AutoSync.OnInsert copies the generated number back into _CustID after SubmitChanges.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int CustID
        {
            get
            {
                return this._CustID;
            }
            set
            {
                // Skipping equal values keeps the entity from being marked modified and avoids
                // redundant notifications; setting 5 when the field already holds 5 raises no
                // event.
                if ((this._CustID != value))
                {
                    // Raised before the assignment so a tracker can still read the old value.
                    this.SendPropertyChanging();
                    this._CustID = value;
                    this.SendPropertyChanged("CustID");
                }
            }
        }

        /// <summary>
        /// The setter does not check length; the 20-character limit belongs to the column and only
        /// matters when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(100)")]
        public string CustomerName
        {
            get
            {
                return this._CustomerName;
            }
            set
            {
                if ((this._CustomerName != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerName = value;
                    this.SendPropertyChanged("CustomerName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCellNumber", DbType="NVarChar(20)")]
        public string TelCellNumber
        {
            get
            {
                return this._TelCellNumber;
            }
            set
            {
                if ((this._TelCellNumber != value))
                {
                    this.SendPropertyChanging();
                    this._TelCellNumber = value;
                    this.SendPropertyChanged("TelCellNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCoNo", DbType="NVarChar(30)")]
        public string IdCoNo
        {
            get
            {
                return this._IdCoNo;
            }
            set
            {
                if ((this._IdCoNo != value))
                {
                    this.SendPropertyChanging();
                    this._IdCoNo = value;
                    this.SendPropertyChanged("IdCoNo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWholesale", DbType="Bit")]
        public bool? IsWholesale
        {
            get
            {
                return this._IsWholesale;
            }
            set
            {
                if ((this._IsWholesale != value))
                {
                    this.SendPropertyChanging();
                    this._IsWholesale = value;
                    this.SendPropertyChanged("IsWholesale");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit")]
        public bool? IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                if ((this._IsActive != value))
                {
                    this.SendPropertyChanging();
                    this._IsActive = value;
                    this.SendPropertyChanged("IsActive");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInternational", DbType="Bit")]
        public bool? IsInternational
        {
            get
            {
                return this._IsInternational;
            }
            set
            {
                if ((this._IsInternational != value))
                {
                    this.SendPropertyChanging();
                    this._IsInternational = value;
                    this.SendPropertyChanged("IsInternational");
                }
            }
        }

        /// <summary>
        /// Virtual so a derived class can add work around the notification; the null check skips
        /// raising when nothing has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A fresh PropertyChangedEventArgs is built on each call, carrying the name passed by the
        /// setter, so handlers can react to just that member.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
