/*
 * Maps rows of the dbo.FirearmRETLegalOwner table to objects for LINQ to SQL, with one property
 * per column, each backed by a private field named in its Column attribute. Every setter follows
 * the same pattern: compare the new value with the stored one, and if they differ raise
 * PropertyChanging, write the field, then raise PropertyChanged with the property name. LINQ to
 * SQL's change tracking listens to these notifications to learn that an entity is about to be
 * modified, so that sequence must be kept in any setter added or edited. Rows read from the
 * database are written straight into the storage fields, so loading raises no events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace EldaRia
{
    /// <summary>
    /// Binds the class to the named table; the Column attributes below bind each property to a
    /// column of that table.
    /// </summary>
    [Table(Name = "dbo.FirearmRETLegalOwner")]
    public class FirearmRETLegalOwner : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Each Column attribute below names its backing field as a string in Storage, so renaming
        /// a field without updating that string breaks the mapping at runtime, not at compile time.
        /// </summary>
        private int _ID;

        private string _LegalOwnerIDNo;

        private string _LegalOwnerName;

        private string _LegalOwnerAddress;

        private string _EstateReference;

        private string _ReceivedBy;

        /// <summary>
        /// Nullable because the DateTime column allows null; a null here is stored as SQL NULL.
        /// </summary>
        private System.Nullable<System.DateTime> _ReceiveDate;

        private string _CustomerNumber;

        /// <summary>
        /// Nullable int to match the Int column, which is not declared NOT NULL.
        /// </summary>
        private System.Nullable<int> _ImpID;

        /// <summary>
        /// Mapped to a Bit NOT NULL column; a new instance starts as false, which is what gets
        /// inserted unless it is set.
        /// </summary>
        private bool _SAID;

        /// <summary>
        /// This field and the other CurrentOwner fields map to NOT NULL columns but start as null
        /// in a new instance, so each must be assigned before an insert is submitted or the
        /// database will refuse the row.
        /// </summary>
        private string _CurrentOwnerInitial;

        private string _CurrentOwnerResidentialAddress2;

        private string _CurrentOwnerResidentialPostalCode;

        private string _CurrentOwnerPostalAddress1;

        private string _CurrentOwnerPostalAddress2;

        private string _CurrentOwnerPostalPostalCode;

        private string _CurrentOwnerTelHome;

        private string _CurrentOwnerTelWork;

        private string _CurrentOwnerFax;

        private string _CurrentOwnerCell;

        private string _CurrentOwnerEmail;

        /// <summary>
        /// Leaves every field at its default (0, null or false) and raises no change events.
        /// </summary>
        public FirearmRETLegalOwner()
        {
        }

        /// <summary>
        /// The database assigns this identity value; AutoSync.OnInsert makes LINQ to SQL read the
        /// generated key back into _ID after an insert, so the value set on a new object before
        /// insert is not what ends up stored.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Skipping equal values keeps unchanged assignments from marking the entity as
                // modified; for the string properties below, != compares contents, so assigning an
                // equal but separate string also raises nothing.
                if ((this._ID != value))
                {
                    // Raised before the field is written so listeners can still read the old
                    // value, which change tracking relies on.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // Raised only after the field holds the new value, so handlers reading ID see
                    // the updated number.
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// The setter does not check length; the NVarChar(30) limit applies only when the value
        /// reaches the column.
        /// </summary>
        [Column(Storage = "_LegalOwnerIDNo", DbType = "NVarChar(30)")]
        public string LegalOwnerIDNo
        {
            get
            {
                return this._LegalOwnerIDNo;
            }
            set
            {
                if ((this._LegalOwnerIDNo != value))
                {
                    this.SendPropertyChanging();
                    this._LegalOwnerIDNo = value;
                    this.SendPropertyChanged("LegalOwnerIDNo");
                }
            }
        }

        [Column(Storage = "_LegalOwnerName", DbType = "NVarChar(100)")]
        public string LegalOwnerName
        {
            get
            {
                return this._LegalOwnerName;
            }
            set
            {
                if ((this._LegalOwnerName != value))
                {
                    this.SendPropertyChanging();
                    this._LegalOwnerName = value;
                    this.SendPropertyChanged("LegalOwnerName");
                }
            }
        }

        [Column(Storage = "_LegalOwnerAddress", DbType = "NVarChar(255)")]
        public string LegalOwnerAddress
        {
            get
            {
                return this._LegalOwnerAddress;
            }
            set
            {
                if ((this._LegalOwnerAddress != value))
                {
                    this.SendPropertyChanging();
                    this._LegalOwnerAddress = value;
                    this.SendPropertyChanged("LegalOwnerAddress");
                }
            }
        }

        [Column(Storage = "_EstateReference", DbType = "NVarChar(100)")]
        public string EstateReference
        {
            get
            {
                return this._EstateReference;
            }
            set
            {
                if ((this._EstateReference != value))
                {
                    this.SendPropertyChanging();
                    this._EstateReference = value;
                    this.SendPropertyChanged("EstateReference");
                }
            }
        }

        /// <summary>
        /// Plain text column of up to 30 characters with no format rule applied here.
        /// </summary>
        [Column(Storage = "_ReceivedBy", DbType = "NVarChar(30)")]
        public string ReceivedBy
        {
            get
            {
                return this._ReceivedBy;
            }
            set
            {
                if ((this._ReceivedBy != value))
                {
                    this.SendPropertyChanging();
                    this._ReceivedBy = value;
                    this.SendPropertyChanged("ReceivedBy");
                }
            }
        }

        [Column(Storage = "_ReceiveDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ReceiveDate
        {
            get
            {
                return this._ReceiveDate;
            }
            set
            {
                // Comparison on nullable values is lifted: null against null counts as equal and
                // raises nothing, while null against any date counts as a change.
                if ((this._ReceiveDate != value))
                {
                    this.SendPropertyChanging();
                    this._ReceiveDate = value;
                    this.SendPropertyChanged("ReceiveDate");
                }
            }
        }

        [Column(Storage = "_CustomerNumber", DbType = "NVarChar(20)")]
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

        [Column(Storage = "_ImpID", DbType = "Int")]
        public System.Nullable<int> ImpID
        {
            get
            {
                return this._ImpID;
            }
            set
            {
                // Same lifted comparison as the date above: replacing null with 0 counts as a
                // change, and replacing null with null does not.
                if ((this._ImpID != value))
                {
                    this.SendPropertyChanging();
                    this._ImpID = value;
                    this.SendPropertyChanged("ImpID");
                }
            }
        }

        [Column(Storage = "_SAID", DbType = "Bit NOT NULL")]
        public bool SAID
        {
            get
            {
                return this._SAID;
            }
            set
            {
                // A bool has only two values, so every assignment here either flips the flag and
                // raises both events or does nothing.
                if ((this._SAID != value))
                {
                    this.SendPropertyChanging();
                    this._SAID = value;
                    this.SendPropertyChanged("SAID");
                }
            }
        }

        /// <summary>
        /// NVarChar(4) NOT NULL with CanBeNull = false: LINQ to SQL treats this member as
        /// non-nullable, and an empty string is accepted where null is not.
        /// </summary>
        [Column(Storage = "_CurrentOwnerInitial", DbType = "NVarChar(4) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerInitial
        {
            get
            {
                return this._CurrentOwnerInitial;
            }
            set
            {
                if ((this._CurrentOwnerInitial != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerInitial = value;
                    this.SendPropertyChanged("CurrentOwnerInitial");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) gives no length bound, unlike the fixed-width address and postal code
        /// columns around it.
        /// </summary>
        [Column(Storage = "_CurrentOwnerResidentialAddress2", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerResidentialAddress2
        {
            get
            {
                return this._CurrentOwnerResidentialAddress2;
            }
            set
            {
                if ((this._CurrentOwnerResidentialAddress2 != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerResidentialAddress2 = value;
                    this.SendPropertyChanged("CurrentOwnerResidentialAddress2");
                }
            }
        }

        /// <summary>
        /// Same four-character limit as CurrentOwnerInitial and CurrentOwnerPostalPostalCode.
        /// </summary>
        [Column(Storage = "_CurrentOwnerResidentialPostalCode", DbType = "NVarChar(4) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerResidentialPostalCode
        {
            get
            {
                return this._CurrentOwnerResidentialPostalCode;
            }
            set
            {
                if ((this._CurrentOwnerResidentialPostalCode != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerResidentialPostalCode = value;
                    this.SendPropertyChanged("CurrentOwnerResidentialPostalCode");
                }
            }
        }

        [Column(Storage = "_CurrentOwnerPostalAddress1", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerPostalAddress1
        {
            get
            {
                return this._CurrentOwnerPostalAddress1;
            }
            set
            {
                if ((this._CurrentOwnerPostalAddress1 != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerPostalAddress1 = value;
                    this.SendPropertyChanged("CurrentOwnerPostalAddress1");
                }
            }
        }

        /// <summary>
        /// Unlike PostalAddress1, which is MAX, this column is capped at 50 characters.
        /// </summary>
        [Column(Storage = "_CurrentOwnerPostalAddress2", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerPostalAddress2
        {
            get
            {
                return this._CurrentOwnerPostalAddress2;
            }
            set
            {
                if ((this._CurrentOwnerPostalAddress2 != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerPostalAddress2 = value;
                    this.SendPropertyChanged("CurrentOwnerPostalAddress2");
                }
            }
        }

        [Column(Storage = "_CurrentOwnerPostalPostalCode", DbType = "NVarChar(4) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerPostalPostalCode
        {
            get
            {
                return this._CurrentOwnerPostalPostalCode;
            }
            set
            {
                if ((this._CurrentOwnerPostalPostalCode != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerPostalPostalCode = value;
                    this.SendPropertyChanged("CurrentOwnerPostalPostalCode");
                }
            }
        }

        /// <summary>
        /// The four phone and fax columns share NVarChar(20) NOT NULL, so an unknown number must
        /// still be stored as some non-null string.
        /// </summary>
        [Column(Storage = "_CurrentOwnerTelHome", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerTelHome
        {
            get
            {
                return this._CurrentOwnerTelHome;
            }
            set
            {
                if ((this._CurrentOwnerTelHome != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerTelHome = value;
                    this.SendPropertyChanged("CurrentOwnerTelHome");
                }
            }
        }

        [Column(Storage = "_CurrentOwnerTelWork", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerTelWork
        {
            get
            {
                return this._CurrentOwnerTelWork;
            }
            set
            {
                if ((this._CurrentOwnerTelWork != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerTelWork = value;
                    this.SendPropertyChanged("CurrentOwnerTelWork");
                }
            }
        }

        [Column(Storage = "_CurrentOwnerFax", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerFax
        {
            get
            {
                return this._CurrentOwnerFax;
            }
            set
            {
                if ((this._CurrentOwnerFax != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerFax = value;
                    this.SendPropertyChanged("CurrentOwnerFax");
                }
            }
        }

        [Column(Storage = "_CurrentOwnerCell", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerCell
        {
            get
            {
                return this._CurrentOwnerCell;
            }
            set
            {
                if ((this._CurrentOwnerCell != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerCell = value;
                    this.SendPropertyChanged("CurrentOwnerCell");
                }
            }
        }

        /// <summary>
        /// Stored as free text; no address format is checked by the setter.
        /// </summary>
        [Column(Storage = "_CurrentOwnerEmail", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string CurrentOwnerEmail
        {
            get
            {
                return this._CurrentOwnerEmail;
            }
            set
            {
                if ((this._CurrentOwnerEmail != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOwnerEmail = value;
                    this.SendPropertyChanged("CurrentOwnerEmail");
                }
            }
        }

        /// <summary>
        /// Raised by SendPropertyChanging before any property's field changes; the change tracker
        /// subscribes here.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised by SendPropertyChanged after a field changes, carrying the changed property's
        /// name for bindings or other listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can add behaviour around the notification; with no subscribers it
        /// does nothing, so the field write still proceeds.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Passes the same shared args object for every property, so a handler cannot learn
                // from the args which property is about to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates a new args object on each call so listeners receive the exact property name
        /// passed by the setter; that name must match the property for name-based bindings to
        /// react.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One static instance, allocated once and shared by all objects and all properties, so
        /// raising PropertyChanging allocates nothing per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
