/*
 * Maps one row of the dbo.StocktakeNotCounted table to an object that LINQ to SQL can read, track
 * and write back. Each column is a private field exposed through a property whose ColumnAttribute
 * names that field as storage and gives the SQL type. The DataContext fills the fields directly
 * when it materializes rows, so loading raises no events. Every setter compares the new value with
 * the stored one and only on a difference raises PropertyChanging, writes the field, then raises
 * PropertyChanged. The DataContext listens for PropertyChanging to track changes, and no property
 * here is computed from another.
 */
namespace EldaRia
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// An instance is tracked only once it is fetched through a DataContext or handed to
    /// InsertOnSubmit or Attach on its table; a bare new instance is just data until then.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StocktakeNotCounted")]
    public class StocktakeNotCounted : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args object is passed to every PropertyChanging handler, so raising the event
        /// allocates nothing; because it is the same object for each property, a handler cannot
        /// tell from it which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Named in the Storage mapping of ID, so the DataContext writes loaded values here
        /// directly and bypasses the setter and its events.
        /// </summary>
        private int _ID;
        private int _STPeriodID;
        private int _MasterID;
        private string _PartNumber;
        private string _Barcode;
        private string _Description;
        private int _OnHandQty;
        private double _StandardCost;
        private double _LastReceivedCost;
        private double _TotalCost;
        private string _Warehouse;
        private string _InvGroup;
        private string _InvType;
        private string _InvBrand;
        private bool _IsSerialItem;
        private string _SerialNumber;
        private string _SerialStatus;
        /// <summary>
        /// Nullable because its column allows NULL, so unlike OnHandQty this one can hold no value
        /// as distinct from 0.
        /// </summary>
        private System.Nullable<int> _ConsOnHandQty;
        private bool _IsAlias;
        private string _Colour;
        private string _Size;
        private string _AliasItemcode;
        private bool _SetToZero;
        private bool _CSheetFinalized;
        private System.Nullable<System.DateTime> _LastActionDate;
        private bool _Warning;

        /// <summary>
        /// Leaves each field at its type default: numbers 0, bools false, strings and nullable
        /// fields null. Every string column in this class is declared NOT NULL, so a new row needs
        /// each string set before it is submitted or the database will refuse the insert.
        /// </summary>
        public StocktakeNotCounted()
        {
        }
        /// <summary>
        /// Primary key filled in by the database: IsDbGenerated keeps it out of the INSERT
        /// statement, and AutoSync.OnInsert reads the new identity back into _ID after
        /// SubmitChanges inserts the row, so a new instance reports 0 until then.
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
                // The inequality guard suppresses both events when the value is unchanged, so
                // reassigning the same number does not make the DataContext treat the row as
                // modified.
                if ((this._ID != value))
                {
                    // PropertyChanging must fire before the field is written, because the
                    // DataContext takes its copy of the original values when it sees this event;
                    // writing first would lose the old value it compares against when building the
                    // UPDATE.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // Raised after the write and with the property's own name, so listeners
                    // reading the property in the handler already see the new value.
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Plain int column with no association mapped in this class, so setting it only changes
        /// the stored number and loads no related object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STPeriodID", DbType="Int NOT NULL")]
        public int STPeriodID
        {
            get
            {
                return this._STPeriodID;
            }
            set
            {
                if ((this._STPeriodID != value))
                {
                    this.SendPropertyChanging();
                    this._STPeriodID = value;
                    this.SendPropertyChanged("STPeriodID");
                }
            }
        }

        /// <summary>
        /// Also a plain int column with no association here; the DataContext does not check it
        /// against any other table when the value changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MasterID", DbType="Int NOT NULL")]
        public int MasterID
        {
            get
            {
                return this._MasterID;
            }
            set
            {
                if ((this._MasterID != value))
                {
                    this.SendPropertyChanging();
                    this._MasterID = value;
                    this.SendPropertyChanged("MasterID");
                }
            }
        }

        /// <summary>
        /// The length limit lives only in the mapping; the setter does not check it, so a value
        /// longer than 30 characters reaches the database as is and the outcome is decided there.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
        public string PartNumber
        {
            get
            {
                return this._PartNumber;
            }
            set
            {
                // String inequality compares contents, not references, so assigning an equal
                // string built elsewhere raises no events and leaves the row unmodified.
                if ((this._PartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Barcode
        {
            get
            {
                return this._Barcode;
            }
            set
            {
                if ((this._Barcode != value))
                {
                    this.SendPropertyChanging();
                    this._Barcode = value;
                    this.SendPropertyChanged("Barcode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnHandQty", DbType="Int NOT NULL")]
        public int OnHandQty
        {
            get
            {
                return this._OnHandQty;
            }
            set
            {
                if ((this._OnHandQty != value))
                {
                    this.SendPropertyChanging();
                    this._OnHandQty = value;
                    this.SendPropertyChanged("OnHandQty");
                }
            }
        }

        /// <summary>
        /// Float maps to double, and the guard compares exact values: assigning 0.1 + 0.2 over a
        /// stored 0.3 counts as a change, because the sum is 0.30000000000000004. Assigning NaN
        /// raises both events each time, since NaN never equals itself.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StandardCost", DbType="Float NOT NULL")]
        public double StandardCost
        {
            get
            {
                return this._StandardCost;
            }
            set
            {
                if ((this._StandardCost != value))
                {
                    this.SendPropertyChanging();
                    this._StandardCost = value;
                    this.SendPropertyChanged("StandardCost");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReceivedCost", DbType="Float NOT NULL")]
        public double LastReceivedCost
        {
            get
            {
                return this._LastReceivedCost;
            }
            set
            {
                if ((this._LastReceivedCost != value))
                {
                    this.SendPropertyChanging();
                    this._LastReceivedCost = value;
                    this.SendPropertyChanged("LastReceivedCost");
                }
            }
        }

        /// <summary>
        /// Stored as given; nothing in this class recomputes it from OnHandQty or either cost, so
        /// changing those leaves TotalCost as it was.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCost", DbType="Float NOT NULL")]
        public double TotalCost
        {
            get
            {
                return this._TotalCost;
            }
            set
            {
                if ((this._TotalCost != value))
                {
                    this.SendPropertyChanging();
                    this._TotalCost = value;
                    this.SendPropertyChanged("TotalCost");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string InvGroup
        {
            get
            {
                return this._InvGroup;
            }
            set
            {
                if ((this._InvGroup != value))
                {
                    this.SendPropertyChanging();
                    this._InvGroup = value;
                    this.SendPropertyChanged("InvGroup");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string InvType
        {
            get
            {
                return this._InvType;
            }
            set
            {
                if ((this._InvType != value))
                {
                    this.SendPropertyChanging();
                    this._InvType = value;
                    this.SendPropertyChanged("InvType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvBrand", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string InvBrand
        {
            get
            {
                return this._InvBrand;
            }
            set
            {
                if ((this._InvBrand != value))
                {
                    this.SendPropertyChanging();
                    this._InvBrand = value;
                    this.SendPropertyChanged("InvBrand");
                }
            }
        }

        /// <summary>
        /// No link between IsSerialItem and the serial columns is enforced here; SerialNumber and
        /// SerialStatus are NOT NULL whatever this flag says, so they need some non-null value
        /// either way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSerialItem", DbType="Bit NOT NULL")]
        public bool IsSerialItem
        {
            get
            {
                return this._IsSerialItem;
            }
            set
            {
                if ((this._IsSerialItem != value))
                {
                    this.SendPropertyChanging();
                    this._IsSerialItem = value;
                    this.SendPropertyChanged("IsSerialItem");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialStatus", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string SerialStatus
        {
            get
            {
                return this._SerialStatus;
            }
            set
            {
                if ((this._SerialStatus != value))
                {
                    this.SendPropertyChanging();
                    this._SerialStatus = value;
                    this.SendPropertyChanged("SerialStatus");
                }
            }
        }

        /// <summary>
        /// Uses the lifted inequality on int?: null to null raises nothing, while null to 0 raises
        /// both events because null and 0 are different values here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsOnHandQty", DbType="Int")]
        public System.Nullable<int> ConsOnHandQty
        {
            get
            {
                return this._ConsOnHandQty;
            }
            set
            {
                if ((this._ConsOnHandQty != value))
                {
                    this.SendPropertyChanging();
                    this._ConsOnHandQty = value;
                    this.SendPropertyChanged("ConsOnHandQty");
                }
            }
        }

        /// <summary>
        /// Nothing in this class ties IsAlias to AliasItemcode; either can be set without the other
        /// changing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAlias", DbType="Bit NOT NULL")]
        public bool IsAlias
        {
            get
            {
                return this._IsAlias;
            }
            set
            {
                if ((this._IsAlias != value))
                {
                    this.SendPropertyChanging();
                    this._IsAlias = value;
                    this.SendPropertyChanged("IsAlias");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Colour", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Colour
        {
            get
            {
                return this._Colour;
            }
            set
            {
                if ((this._Colour != value))
                {
                    this.SendPropertyChanging();
                    this._Colour = value;
                    this.SendPropertyChanged("Colour");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Size
        {
            get
            {
                return this._Size;
            }
            set
            {
                if ((this._Size != value))
                {
                    this.SendPropertyChanging();
                    this._Size = value;
                    this.SendPropertyChanged("Size");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string AliasItemcode
        {
            get
            {
                return this._AliasItemcode;
            }
            set
            {
                if ((this._AliasItemcode != value))
                {
                    this.SendPropertyChanging();
                    this._AliasItemcode = value;
                    this.SendPropertyChanged("AliasItemcode");
                }
            }
        }

        /// <summary>
        /// Plain bit flag; no code in this class reads it or reacts to it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SetToZero", DbType="Bit NOT NULL")]
        public bool SetToZero
        {
            get
            {
                return this._SetToZero;
            }
            set
            {
                if ((this._SetToZero != value))
                {
                    this.SendPropertyChanging();
                    this._SetToZero = value;
                    this.SendPropertyChanged("SetToZero");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CSheetFinalized", DbType="Bit NOT NULL")]
        public bool CSheetFinalized
        {
            get
            {
                return this._CSheetFinalized;
            }
            set
            {
                if ((this._CSheetFinalized != value))
                {
                    this.SendPropertyChanging();
                    this._CSheetFinalized = value;
                    this.SendPropertyChanged("CSheetFinalized");
                }
            }
        }

        /// <summary>
        /// Lifted comparison on DateTime?: assigning null over a date counts as a change, and on
        /// submit the column is written as NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastActionDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> LastActionDate
        {
            get
            {
                return this._LastActionDate;
            }
            set
            {
                if ((this._LastActionDate != value))
                {
                    this.SendPropertyChanging();
                    this._LastActionDate = value;
                    this.SendPropertyChanged("LastActionDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warning", DbType="Bit NOT NULL")]
        public bool Warning
        {
            get
            {
                return this._Warning;
            }
            set
            {
                if ((this._Warning != value))
                {
                    this.SendPropertyChanging();
                    this._Warning = value;
                    this.SendPropertyChanged("Warning");
                }
            }
        }

        /// <summary>
        /// The DataContext subscribes here when it begins tracking the instance; with no
        /// subscriber, SendPropertyChanging does nothing and the setters still write the field.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tests for subscribers before invoking, so setters can call it when nothing listens; it
        /// is virtual so a subclass can add work around the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a new args object for each call because it carries the property name, unlike the
        /// shared object used for PropertyChanging.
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
