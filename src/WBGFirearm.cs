/*
 * Maps one row of dbo.WBGFirearms to an object LINQ to SQL can track. The row holds identifiers,
 * an item and its identifying details, money amounts, a customer's contact details, and a set of
 * flags and dates for invoicing, auction and closing. Every public property follows one pattern:
 * the getter returns its private field, and the setter, only when the value differs, raises
 * PropertyChanging, writes the field, then raises PropertyChanged with its own name. LINQ to SQL
 * writes loaded values and the generated ID straight into the fields named by Storage, so loading
 * raises no events. Every column is NOT NULL, so each string and date must hold a real value
 * before the row is submitted.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WBGFirearms")]
    public class WBGFirearm : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by all rows and all properties. It carries an empty name, so
        /// PropertyChanging listeners cannot tell which column is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ID;
        
        private int _FARegID;
        
        private string _PartNumber;
        
        private string _Description;
        
        /// <summary>
        /// Money amounts use decimal to match the Decimal(18,2) columns, so values such as 0.10 are
        /// held exactly rather than as binary floating point.
        /// </summary>
        private decimal _Cost;
        
        private decimal _ReservedPrice;
        
        private decimal _AuctionPrice;

        private decimal _AuctionFee;

        private string _SerialNumber;
        
        private string _RegisterNumber;
        
        private string _Type;
        
        private string _Make;
        
        private string _Model;
        
        private string _Calibre;
        
        private string _ByUser;
        
        private string _Status;
        
        /// <summary>
        /// Each DateTime field starts at DateTime.MinValue. Every date column is a NOT NULL
        /// datetime, which cannot hold a value that small, so all four dates (DateAdded,
        /// InvoiceDate, AuctionDate, RemoveDate) need a real value before insert, even on rows
        /// never invoiced or auctioned.
        /// </summary>
        private DateTime _DateAdded;
        
        private string _CustomerNumber;
        
        private string _CustomerName;
        
        private string _Address1;
        
        private string _Address2;
        
        private string _Address3;
        
        private string _Address4;
        
        private string _AddressCode;
        
        private string _CustomerID;
        
        private string _CustomerCell;
        
        private string _CustomerEmail;
        
        /// <summary>
        /// Bool fields start false and map to Bit NOT NULL columns, so a new row is inserted with
        /// every flag cleared unless a caller sets one.
        /// </summary>
        private bool _IsCustInMelvinix;
        
        private bool _Invoiced;
        
        private string _InvoiceNumber;
        
        private DateTime _InvoiceDate;
        
        private bool _AuctionSold;
        
        private DateTime _AuctionDate;
        
        private string _AuctionReference;
        
        private bool _Completed;

        private bool _Closed;

        private string _OrderNumber;
        
        private bool _AuctionRemoved;
        
        private DateTime _RemoveDate;
        
        private bool _Cancelled;

        public WBGFirearm()
        {
        }

        /// <summary>
        /// IDENTITY with IsDbGenerated leaves the choice of ID to the database. AutoSync.OnInsert
        /// reads the new value back into _ID after SubmitChanges, so until then a new object
        /// reports 0 unless something assigned it.
        /// </summary>
        [Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
                    // This is raised before the field changes so a tracking DataContext can copy
                    // the row's original values first. If it came after the assignment, the copy
                    // would already hold the new value and the change could go unnoticed on
                    // submit.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// FARegID is a required int and is not marked as generated, so a row created without
        /// setting it is submitted with 0.
        /// </summary>
        [Column(Storage="_FARegID", DbType="Int NOT NULL")]
        public int FARegID
        {
            get
            {
                return this._FARegID;
            }
            set
            {
                // Int != is exact, so assigning the same FARegID again does nothing: no events and
                // no field write.
                if ((this._FARegID != value))
                {
                    this.SendPropertyChanging();
                    this._FARegID = value;
                    this.SendPropertyChanged("FARegID");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) NOT NULL with CanBeNull=false means any length fits, but null must not
        /// reach the database, and the setter does nothing to stop it.
        /// </summary>
        [Column(Storage="_PartNumber", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string PartNumber
        {
            get
            {
                return this._PartNumber;
            }
            set
            {
                // String != compares characters, not references. Writing an equal string raises no
                // events and leaves the row unchanged for SubmitChanges, but null versus an empty
                // string does count as a change.
                if ((this._PartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
                }
            }
        }
        
        /// <summary>
        /// Description has no length limit but, like PartNumber, must not be null on submit.
        /// </summary>
        [Column(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,2) allows 16 digits before the point and 2 after, so the largest storable
        /// magnitude is 9999999999999999.99. A value such as 10.5 is stored as 10.50.
        /// </summary>
        [Column(Storage="_Cost", DbType="Decimal(18,2) NOT NULL")]
        public decimal Cost
        {
            get
            {
                return this._Cost;
            }
            set
            {
                // Decimal equality ignores trailing zeros, so replacing 10.5m with 10.50m raises
                // no events even though the two values print differently.
                if ((this._Cost != value))
                {
                    this.SendPropertyChanging();
                    this._Cost = value;
                    this.SendPropertyChanged("Cost");
                }
            }
        }
        
        /// <summary>
        /// ReservedPrice, AuctionPrice and AuctionFee share Cost's Decimal(18,2) limits. Nothing
        /// here checks one amount against another, such as an auction price below the reserved
        /// price.
        /// </summary>
        [Column(Storage="_ReservedPrice", DbType="Decimal(18,2) NOT NULL")]
        public decimal ReservedPrice
        {
            get
            {
                return this._ReservedPrice;
            }
            set
            {
                if ((this._ReservedPrice != value))
                {
                    this.SendPropertyChanging();
                    this._ReservedPrice = value;
                    this.SendPropertyChanged("ReservedPrice");
                }
            }
        }
        
        [Column(Storage="_AuctionPrice", DbType="Decimal(18,2) NOT NULL")]
        public decimal AuctionPrice
        {
            get
            {
                return this._AuctionPrice;
            }
            set
            {
                if ((this._AuctionPrice != value))
                {
                    this.SendPropertyChanging();
                    this._AuctionPrice = value;
                    this.SendPropertyChanged("AuctionPrice");
                }
            }
        }

        /// <summary>
        /// This fee is held per row as decimal, whereas WBGConfig keeps an AuctionFee of type
        /// double. Copying one to the other needs an explicit conversion between double and
        /// decimal.
        /// </summary>
        [Column(Storage="_AuctionFee", DbType="Decimal(18,2) NOT NULL")]
        public decimal AuctionFee
        {
            get
            {
                return this._AuctionFee;
            }
            set
            {
                if ((this._AuctionFee != value))
                {
                    this.SendPropertyChanging();
                    this._AuctionFee = value;
                    this.SendPropertyChanged("AuctionFee");
                }
            }
        }

        /// <summary>
        /// The serial number is limited to 30 characters, shorter than the 50 allowed for
        /// RegisterNumber below, and longer strings do not fit the column.
        /// </summary>
        [Column(Storage="_SerialNumber", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
        public string SerialNumber
        {
            get
            {
                return this._SerialNumber;
            }
            set
            {
                if ((this._SerialNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SerialNumber = value;
                    this.SendPropertyChanged("SerialNumber");
                }
            }
        }
        
        /// <summary>
        /// RegisterNumber is NOT NULL too, so a row without one still needs an empty string.
        /// </summary>
        [Column(Storage="_RegisterNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string RegisterNumber
        {
            get
            {
                return this._RegisterNumber;
            }
            set
            {
                if ((this._RegisterNumber != value))
                {
                    this.SendPropertyChanging();
                    this._RegisterNumber = value;
                    this.SendPropertyChanged("RegisterNumber");
                }
            }
        }
        
        /// <summary>
        /// Type, Make, Model and Calibre each allow up to 100 characters and must not be null on
        /// submit.
        /// </summary>
        [Column(Storage="_Type", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }
        
        [Column(Storage="_Make", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string Make
        {
            get
            {
                return this._Make;
            }
            set
            {
                if ((this._Make != value))
                {
                    this.SendPropertyChanging();
                    this._Make = value;
                    this.SendPropertyChanged("Make");
                }
            }
        }
        
        [Column(Storage="_Model", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string Model
        {
            get
            {
                return this._Model;
            }
            set
            {
                if ((this._Model != value))
                {
                    this.SendPropertyChanging();
                    this._Model = value;
                    this.SendPropertyChanged("Model");
                }
            }
        }
        
        [Column(Storage="_Calibre", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string Calibre
        {
            get
            {
                return this._Calibre;
            }
            set
            {
                if ((this._Calibre != value))
                {
                    this.SendPropertyChanging();
                    this._Calibre = value;
                    this.SendPropertyChanged("Calibre");
                }
            }
        }
        
        /// <summary>
        /// ByUser and Status allow only 20 characters. Status is free text to this class: the
        /// setter accepts any string and checks no set of allowed values.
        /// </summary>
        [Column(Storage="_ByUser", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        public string ByUser
        {
            get
            {
                return this._ByUser;
            }
            set
            {
                if ((this._ByUser != value))
                {
                    this.SendPropertyChanging();
                    this._ByUser = value;
                    this.SendPropertyChanged("ByUser");
                }
            }
        }
        
        [Column(Storage="_Status", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        public string Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if ((this._Status != value))
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }
        
        /// <summary>
        /// SQL Server's datetime keeps time only to about a three-hundredth of a second, so a value
        /// written here may come back slightly rounded when the row is reloaded, for example .001
        /// seconds read back as .000.
        /// </summary>
        [Column(Storage="_DateAdded", DbType="DateTime NOT NULL")]
        public DateTime DateAdded
        {
            get
            {
                return this._DateAdded;
            }
            set
            {
                // DateTime != compares ticks only, not Kind, so the same ticks marked Local and
                // Utc count as equal and raise no events.
                if ((this._DateAdded != value))
                {
                    this.SendPropertyChanging();
                    this._DateAdded = value;
                    this.SendPropertyChanged("DateAdded");
                }
            }
        }
        
        /// <summary>
        /// CustomerNumber and CustomerID are separate 20-character columns, and nothing here ties
        /// one to the other.
        /// </summary>
        [Column(Storage="_CustomerNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
        
        /// <summary>
        /// The name and the four address lines each allow 255 characters, and AddressCode is also
        /// NVarChar(255) NOT NULL. A blank address line must be stored as an empty string, not
        /// null.
        /// </summary>
        [Column(Storage="_CustomerName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_Address1", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_Address2", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_Address3", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_Address4", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_AddressCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_CustomerID", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        public string CustomerID
        {
            get
            {
                return this._CustomerID;
            }
            set
            {
                if ((this._CustomerID != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerID = value;
                    this.SendPropertyChanged("CustomerID");
                }
            }
        }
        
        /// <summary>
        /// The cell number is kept as text limited to 20 characters, so any spaces or signs in it
        /// count toward that limit. The email column below has no length limit.
        /// </summary>
        [Column(Storage="_CustomerCell", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        public string CustomerCell
        {
            get
            {
                return this._CustomerCell;
            }
            set
            {
                if ((this._CustomerCell != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerCell = value;
                    this.SendPropertyChanged("CustomerCell");
                }
            }
        }
        
        [Column(Storage="_CustomerEmail", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string CustomerEmail
        {
            get
            {
                return this._CustomerEmail;
            }
            set
            {
                if ((this._CustomerEmail != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerEmail = value;
                    this.SendPropertyChanged("CustomerEmail");
                }
            }
        }
        
        /// <summary>
        /// Bool has no null state, so unlike the nullable date in SupplierItemsSupplied, a value
        /// that is not known cannot be told apart from false.
        /// </summary>
        [Column(Storage="_IsCustInMelvinix", DbType="Bit NOT NULL")]
        public bool IsCustInMelvinix
        {
            get
            {
                return this._IsCustInMelvinix;
            }
            set
            {
                if ((this._IsCustInMelvinix != value))
                {
                    this.SendPropertyChanging();
                    this._IsCustInMelvinix = value;
                    this.SendPropertyChanged("IsCustInMelvinix");
                }
            }
        }
        
        /// <summary>
        /// Invoiced, InvoiceNumber and InvoiceDate are set independently. No setter here changes
        /// one when another changes, so keeping them consistent is up to the caller.
        /// </summary>
        [Column(Storage="_Invoiced", DbType="Bit NOT NULL")]
        public bool Invoiced
        {
            get
            {
                return this._Invoiced;
            }
            set
            {
                if ((this._Invoiced != value))
                {
                    this.SendPropertyChanging();
                    this._Invoiced = value;
                    this.SendPropertyChanged("Invoiced");
                }
            }
        }
        
        [Column(Storage="_InvoiceNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        public string InvoiceNumber
        {
            get
            {
                return this._InvoiceNumber;
            }
            set
            {
                // InvoiceNumber is limited to 20 characters and, like the other required strings,
                // must hold at least an empty string on a row not yet invoiced.
                if ((this._InvoiceNumber != value))
                {
                    this.SendPropertyChanging();
                    this._InvoiceNumber = value;
                    this.SendPropertyChanged("InvoiceNumber");
                }
            }
        }
        
        [Column(Storage="_InvoiceDate", DbType="DateTime NOT NULL")]
        public DateTime InvoiceDate
        {
            get
            {
                return this._InvoiceDate;
            }
            set
            {
                if ((this._InvoiceDate != value))
                {
                    this.SendPropertyChanging();
                    this._InvoiceDate = value;
                    this.SendPropertyChanged("InvoiceDate");
                }
            }
        }
        
        /// <summary>
        /// AuctionSold, AuctionDate and AuctionReference are independent columns, as are
        /// AuctionRemoved and RemoveDate; setting a flag does not set its date.
        /// </summary>
        [Column(Storage="_AuctionSold", DbType="Bit NOT NULL")]
        public bool AuctionSold
        {
            get
            {
                return this._AuctionSold;
            }
            set
            {
                if ((this._AuctionSold != value))
                {
                    this.SendPropertyChanging();
                    this._AuctionSold = value;
                    this.SendPropertyChanged("AuctionSold");
                }
            }
        }
        
        [Column(Storage="_AuctionDate", DbType="DateTime NOT NULL")]
        public DateTime AuctionDate
        {
            get
            {
                return this._AuctionDate;
            }
            set
            {
                if ((this._AuctionDate != value))
                {
                    this.SendPropertyChanging();
                    this._AuctionDate = value;
                    this.SendPropertyChanged("AuctionDate");
                }
            }
        }
        
        /// <summary>
        /// AuctionReference allows 50 characters and must be non-null even before an auction is
        /// recorded.
        /// </summary>
        [Column(Storage="_AuctionReference", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string AuctionReference
        {
            get
            {
                return this._AuctionReference;
            }
            set
            {
                if ((this._AuctionReference != value))
                {
                    this.SendPropertyChanging();
                    this._AuctionReference = value;
                    this.SendPropertyChanged("AuctionReference");
                }
            }
        }
        
        /// <summary>
        /// Completed, Closed and Cancelled are three separate bits, so any combination, including
        /// all three true, can be stored.
        /// </summary>
        [Column(Storage="_Completed", DbType="Bit NOT NULL")]
        public bool Completed
        {
            get
            {
                return this._Completed;
            }
            set
            {
                if ((this._Completed != value))
                {
                    this.SendPropertyChanging();
                    this._Completed = value;
                    this.SendPropertyChanged("Completed");
                }
            }
        }
        
        [Column(Storage="_Closed", DbType="Bit NOT NULL")]
        public bool Closed
        {
            get
            {
                return this._Closed;
            }
            set
            {
                // Assigning the value a flag already holds, such as false to a new row's Closed,
                // raises no events and leaves nothing for SubmitChanges to update.
                if ((this._Closed != value))
                {
                    this.SendPropertyChanging();
                    this._Closed = value;
                    this.SendPropertyChanged("Closed");
                }
            }
        }
        
        /// <summary>
        /// OrderNumber allows 50 characters and, like every string here, starts as null in a new
        /// object; that null must be replaced before submit.
        /// </summary>
        [Column(Storage="_OrderNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string OrderNumber
        {
            get
            {
                return this._OrderNumber;
            }
            set
            {
                if ((this._OrderNumber != value))
                {
                    this.SendPropertyChanging();
                    this._OrderNumber = value;
                    this.SendPropertyChanged("OrderNumber");
                }
            }
        }
        
        [Column(Storage="_AuctionRemoved", DbType="Bit NOT NULL")]
        public bool AuctionRemoved
        {
            get
            {
                return this._AuctionRemoved;
            }
            set
            {
                if ((this._AuctionRemoved != value))
                {
                    this.SendPropertyChanging();
                    this._AuctionRemoved = value;
                    this.SendPropertyChanged("AuctionRemoved");
                }
            }
        }
        
        [Column(Storage="_RemoveDate", DbType="DateTime NOT NULL")]
        public DateTime RemoveDate
        {
            get
            {
                return this._RemoveDate;
            }
            set
            {
                if ((this._RemoveDate != value))
                {
                    this.SendPropertyChanging();
                    this._RemoveDate = value;
                    this.SendPropertyChanged("RemoveDate");
                }
            }
        }
        
        /// <summary>
        /// A new column added to this class needs a private field, a Column attribute naming that
        /// field as Storage, and a setter that calls both Send methods in the same order around the
        /// assignment.
        /// </summary>
        [Column(Storage="_Cancelled", DbType="Bit NOT NULL")]
        public bool Cancelled
        {
            get
            {
                return this._Cancelled;
            }
            set
            {
                if ((this._Cancelled != value))
                {
                    this.SendPropertyChanging();
                    this._Cancelled = value;
                    this.SendPropertyChanged("Cancelled");
                }
            }
        }

        /// <summary>
        /// PropertyChanging fires before a field changes and PropertyChanged after, each at most
        /// once per setter call and only when the value differs.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// This is virtual so a subclass can intercept every change. It passes the shared
        /// empty-name args, the same object on every call.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the event is null, and invoking a null delegate throws
            // NullReferenceException.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// This allocates fresh args carrying the caller's string. The string must match the
        /// property's name exactly, or listeners that look properties up by name, such as data
        /// binding, will miss the change.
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
