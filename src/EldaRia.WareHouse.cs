/*
 * Maps dbo.WareHouse rows (name, street and postal addresses, phone, fax and email details,
 * account data, notes and flags) to a LINQ to SQL entity with change notification. Unlike
 * CustomerLookup and InventoryLookup, its key is a string the caller supplies, WarehouseShortName,
 * rather than a number the database generates. Each property reads and writes the private field
 * named in its Storage attribute, and rows loaded by the mapper populate those fields without
 * touching the setters. A setter that sees a new value raises PropertyChanging, assigns the field
 * and raises PropertyChanged, while assigning an equal value does nothing.
 */
namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WareHouse")]
    public class WareHouse : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A single static args object with an empty name, shared by all properties and instances
        /// for PropertyChanging, so each change skips an allocation.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Key field; it starts as null in a new instance and must be assigned before the object is
        /// inserted, because the column is NOT NULL and not generated.
        /// </summary>
        private string _WarehouseShortName;

        private string _WareHouseName;

        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        private string _PostalAddress1;

        private string _PostalAddress2;

        private string _PostalAddress3;

        private string _PostalAddress4;

        private string _PostalAddressCode;

        private string _TelCode;

        private string _TelNumber;

        private string _FaxCode;

        private string _FaxNumber;

        private string _CellNumber;

        private string _EmailAddress;

        private string _ContactName;

        /// <summary>
        /// The three bool fields (_Alert, _Account, _IsWorkshop) map NOT NULL Bit columns, so a new
        /// instance defaults each of them to false.
        /// </summary>
        private bool _Alert;

        private bool _Account;

        /// <summary>
        /// Kept independently of the Account flag; nothing here requires an account number when
        /// Account is true or clears it when Account is false.
        /// </summary>
        private string _AccountNumber;

        private string _Notes;

        private bool _IsWorkshop;

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public WareHouse()
        {
        }

        /// <summary>
        /// Primary key with CanBeNull=false and no IsDbGenerated: LINQ to SQL sends the caller's
        /// value on insert and uses it to locate the row in updates and deletes, so it must be set
        /// before the insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseShortName", DbType="NVarChar(20) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string WarehouseShortName
        {
            get
            {
                return this._WarehouseShortName;
            }
            // A null key is accepted by this setter and is only rejected when changes are
            // submitted, since the column is NOT NULL.
            set
            {
                // Strings are compared by content: setting "MAIN" over "MAIN" raises nothing,
                // while setting "MAIN" over "main" raises both events.
                if ((this._WarehouseShortName != value))
                {
                    // Order matters here: the changing event fires while the field still holds the
                    // old value, which the change tracker needs for its original-value snapshot.
                    this.SendPropertyChanging();
                    this._WarehouseShortName = value;
                    this.SendPropertyChanged("WarehouseShortName");
                }
            }
        }

        /// <summary>
        /// The display name is limited to 30 characters by the column, against 20 for the key; the
        /// setter itself does not trim or validate it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WareHouseName", DbType="NVarChar(30)")]
        public string WareHouseName
        {
            get
            {
                return this._WareHouseName;
            }
            set
            {
                if ((this._WareHouseName != value))
                {
                    this.SendPropertyChanging();
                    this._WareHouseName = value;
                    this.SendPropertyChanged("WareHouseName");
                }
            }
        }

        /// <summary>
        /// Address1 to Address4 are four parallel 20-character street lines, with AddressCode as a
        /// separate 5-character code; none of them is required, and the setters accept null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(20)")]
        public string Address1
        {
            get
            {
                return this._Address1;
            }
            set
            {
                if ((this._Address1 != value))
                {
                    this.SendPropertyChanging();
                    this._Address1 = value;
                    this.SendPropertyChanged("Address1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(20)")]
        public string Address2
        {
            get
            {
                return this._Address2;
            }
            set
            {
                if ((this._Address2 != value))
                {
                    this.SendPropertyChanging();
                    this._Address2 = value;
                    this.SendPropertyChanged("Address2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(20)")]
        public string Address3
        {
            get
            {
                return this._Address3;
            }
            set
            {
                if ((this._Address3 != value))
                {
                    this.SendPropertyChanging();
                    this._Address3 = value;
                    this.SendPropertyChanged("Address3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(20)")]
        public string Address4
        {
            get
            {
                return this._Address4;
            }
            set
            {
                if ((this._Address4 != value))
                {
                    this.SendPropertyChanging();
                    this._Address4 = value;
                    this.SendPropertyChanged("Address4");
                }
            }
        }

        /// <summary>
        /// A 5-character code kept apart from the four address lines; changing it raises its own
        /// pair of events, independent of the lines.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(5)")]
        public string AddressCode
        {
            get
            {
                return this._AddressCode;
            }
            set
            {
                if ((this._AddressCode != value))
                {
                    this.SendPropertyChanging();
                    this._AddressCode = value;
                    this.SendPropertyChanged("AddressCode");
                }
            }
        }

        /// <summary>
        /// Postal lines are held separately from the street lines; setting one never copies a value
        /// into the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress1", DbType="NVarChar(20)")]
        public string PostalAddress1
        {
            get
            {
                return this._PostalAddress1;
            }
            set
            {
                if ((this._PostalAddress1 != value))
                {
                    this.SendPropertyChanging();
                    this._PostalAddress1 = value;
                    this.SendPropertyChanged("PostalAddress1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress2", DbType="NVarChar(20)")]
        public string PostalAddress2
        {
            get
            {
                return this._PostalAddress2;
            }
            set
            {
                if ((this._PostalAddress2 != value))
                {
                    this.SendPropertyChanging();
                    this._PostalAddress2 = value;
                    this.SendPropertyChanged("PostalAddress2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress3", DbType="NVarChar(20)")]
        public string PostalAddress3
        {
            get
            {
                return this._PostalAddress3;
            }
            set
            {
                if ((this._PostalAddress3 != value))
                {
                    this.SendPropertyChanging();
                    this._PostalAddress3 = value;
                    this.SendPropertyChanged("PostalAddress3");
                }
            }
        }

        /// <summary>
        /// PostalAddress4 allows 30 characters where PostalAddress1 to PostalAddress3 allow 20, so
        /// the postal lines are not uniform in length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress4", DbType="NVarChar(30)")]
        public string PostalAddress4
        {
            get
            {
                return this._PostalAddress4;
            }
            set
            {
                if ((this._PostalAddress4 != value))
                {
                    this.SendPropertyChanging();
                    this._PostalAddress4 = value;
                    this.SendPropertyChanged("PostalAddress4");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddressCode", DbType="NVarChar(5)")]
        public string PostalAddressCode
        {
            get
            {
                return this._PostalAddressCode;
            }
            set
            {
                if ((this._PostalAddressCode != value))
                {
                    this.SendPropertyChanging();
                    this._PostalAddressCode = value;
                    this.SendPropertyChanged("PostalAddressCode");
                }
            }
        }

        /// <summary>
        /// Phone and fax numbers are split into a 5-character code and a 10-character number, each
        /// with its own column and events; a caller joining them must handle either part being
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCode", DbType="NVarChar(5)")]
        public string TelCode
        {
            get
            {
                return this._TelCode;
            }
            set
            {
                if ((this._TelCode != value))
                {
                    this.SendPropertyChanging();
                    this._TelCode = value;
                    this.SendPropertyChanged("TelCode");
                }
            }
        }

        /// <summary>
        /// Holds up to 10 characters; a longer number is accepted here and only meets the column
        /// limit when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelNumber", DbType="NVarChar(10)")]
        public string TelNumber
        {
            get
            {
                return this._TelNumber;
            }
            set
            {
                if ((this._TelNumber != value))
                {
                    this.SendPropertyChanging();
                    this._TelNumber = value;
                    this.SendPropertyChanged("TelNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxCode", DbType="NVarChar(5)")]
        public string FaxCode
        {
            get
            {
                return this._FaxCode;
            }
            set
            {
                if ((this._FaxCode != value))
                {
                    this.SendPropertyChanging();
                    this._FaxCode = value;
                    this.SendPropertyChanged("FaxCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxNumber", DbType="NVarChar(10)")]
        public string FaxNumber
        {
            get
            {
                return this._FaxNumber;
            }
            set
            {
                if ((this._FaxNumber != value))
                {
                    this.SendPropertyChanging();
                    this._FaxNumber = value;
                    this.SendPropertyChanged("FaxNumber");
                }
            }
        }

        /// <summary>
        /// The cell number has no separate code column, only a 10-character number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CellNumber", DbType="NVarChar(10)")]
        public string CellNumber
        {
            get
            {
                return this._CellNumber;
            }
            set
            {
                if ((this._CellNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CellNumber = value;
                    this.SendPropertyChanged("CellNumber");
                }
            }
        }

        /// <summary>
        /// Stored as free text of up to 50 characters; no format check happens here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(50)")]
        public string EmailAddress
        {
            get
            {
                return this._EmailAddress;
            }
            set
            {
                if ((this._EmailAddress != value))
                {
                    this.SendPropertyChanging();
                    this._EmailAddress = value;
                    this.SendPropertyChanged("EmailAddress");
                }
            }
        }

        /// <summary>
        /// Contact name limited to 30 characters, held as a single field rather than split into
        /// parts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactName", DbType="NVarChar(30)")]
        public string ContactName
        {
            get
            {
                return this._ContactName;
            }
            set
            {
                if ((this._ContactName != value))
                {
                    this.SendPropertyChanging();
                    this._ContactName = value;
                    this.SendPropertyChanged("ContactName");
                }
            }
        }

        /// <summary>
        /// Plain bool for a NOT NULL Bit: true and false are the only values, so NULL cannot be
        /// represented or sent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alert", DbType="Bit NOT NULL")]
        public bool Alert
        {
            get
            {
                return this._Alert;
            }
            set
            {
                if ((this._Alert != value))
                {
                    this.SendPropertyChanging();
                    this._Alert = value;
                    this.SendPropertyChanged("Alert");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="Bit NOT NULL")]
        public bool Account
        {
            get
            {
                return this._Account;
            }
            set
            {
                if ((this._Account != value))
                {
                    this.SendPropertyChanging();
                    this._Account = value;
                    this.SendPropertyChanged("Account");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="NVarChar(20)")]
        public string AccountNumber
        {
            get
            {
                return this._AccountNumber;
            }
            set
            {
                if ((this._AccountNumber != value))
                {
                    this.SendPropertyChanging();
                    this._AccountNumber = value;
                    this.SendPropertyChanged("AccountNumber");
                }
            }
        }

        /// <summary>
        /// This NText column is excluded from optimistic concurrency by UpdateCheck.Never, so
        /// updates and deletes do not compare the old notes text in their WHERE clause, while the
        /// other columns keep the default check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                // Even for long notes, the setter compares whole strings, so assigning identical
                // text raises no events.
                if ((this._Notes != value))
                {
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// IsWorkshop is set independently of the other flags; nothing here ties it to Alert or
        /// Account.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWorkshop", DbType="Bit NOT NULL")]
        public bool IsWorkshop
        {
            get
            {
                return this._IsWorkshop;
            }
            set
            {
                // Equal flag values skip the events, so setting true over true leaves the entity
                // unmodified in the tracker.
                if ((this._IsWorkshop != value))
                {
                    this.SendPropertyChanging();
                    this._IsWorkshop = value;
                    this.SendPropertyChanged("IsWorkshop");
                }
            }
        }

        /// <summary>
        /// Virtual so subclasses can hook change notification; it returns without doing anything
        /// when PropertyChanging has no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a new PropertyChangedEventArgs on each call so the event names the exact
        /// property, letting bound controls refresh only that value.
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
