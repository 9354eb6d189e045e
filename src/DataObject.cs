/*
 * Maps six SQL Server tables onto C# classes that LINQ to SQL fills from query results and, for
 * keyed types, writes back on submit. FABranchInfo and FAMake each declare a database-generated
 * primary key and raise PropertyChanging before and PropertyChanged after every real value change.
 * A DataContext can therefore snapshot a row's original values and send updates for only the
 * edited columns. The other four classes have no key and raise no events; LINQ to SQL refuses to
 * insert, update or delete a type with no primary key member, so those types work as read-only
 * holders for queried rows. Each column attribute names a private backing field as Storage, so
 * rows loaded from the database are written into the fields directly and do not trigger the
 * setters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EldaRia
{
    /// <summary>
    /// Entity for one row of dbo.FABranchInfo. ID is the primary key, so a DataContext can track
    /// and submit edits to this type. Each setter raises the two change events around the field
    /// write so the tracker sees every edit.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.FABranchInfo")]
    public class FABranchInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One shared instance serves every PropertyChanging call on every FABranchInfo. The change
        /// tracker only needs to know that some edit is about to happen, not which property it is,
        /// so an empty name is enough and no new object is allocated per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Holds the identity value the database assigns. It stays 0 on a new, unsaved instance
        /// until a submit reads the generated value back.
        /// </summary>
        private int _ID;

        /// <summary>
        /// The string fields below hold null when their column is NULL. The column lengths in the
        /// mappings are not checked in the setters, so an over-long value is only caught by the
        /// database when changes are submitted.
        /// </summary>
        private string _BranchCode;

        private string _DealerTradingName;

        private string _DealersLicense;

        private string _ResponsiblePerson;

        private string _RespPersonCell;

        private string _RespPersonID;

        private string _RespPersonDesignation;

        private string _DealerEMail;

        private string _DealerPlace;

        /// <summary>
        /// This field and the four SAPS fields after it are mapped with CanBeNull = false, so LINQ
        /// to SQL treats their columns as never null.
        /// </summary>
        private string _DealerRegisteredName;

        private string _SAPSProvince;

        private string _SAPSArea;

        private string _SAPSStation;

        private string _SAPSAreaCode;

        /// <summary>
        /// LINQ to SQL creates entities through this parameterless constructor and then fills the
        /// Storage fields, so it must stay public and take no arguments.
        /// </summary>
        public FABranchInfo()
        {
        }

        /// <summary>
        /// IsDbGenerated leaves ID out of the INSERT so the IDENTITY column supplies it.
        /// AutoSync.OnInsert makes the context read the new value back into _ID after the insert,
        /// so the object learns its key. IsPrimaryKey makes this the column that identifies the row
        /// in UPDATE and DELETE statements.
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
                // Setting the value it already holds raises no events, so the entity is not
                // reported as edited. For example, assigning 5 when _ID is 5 does nothing.
                if ((this._ID != value))
                {
                    // This must run before the field changes so that a listening change tracker
                    // can copy the old value first. If the order were reversed, the snapshot would
                    // already contain the new value and the edit would go unnoticed.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // Raised only after the store, so handlers that read ID see the new value.
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Every FABranchInfo setter follows the same pattern as ID: compare, raise
        /// PropertyChanging, store, then raise PropertyChanged with the property's own name. Any
        /// new property added to this class needs all four steps for its edits to be tracked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchCode", DbType = "NVarChar(50)")]
        public string BranchCode
        {
            get
            {
                return this._BranchCode;
            }
            set
            {
                if ((this._BranchCode != value))
                {
                    this.SendPropertyChanging();
                    this._BranchCode = value;
                    this.SendPropertyChanged("BranchCode");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) has no fixed length limit, unlike the 50-character columns around it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DealerTradingName", DbType = "NVarChar(MAX)")]
        public string DealerTradingName
        {
            get
            {
                return this._DealerTradingName;
            }
            set
            {
                if ((this._DealerTradingName != value))
                {
                    this.SendPropertyChanging();
                    this._DealerTradingName = value;
                    this.SendPropertyChanged("DealerTradingName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DealersLicense", DbType = "NVarChar(20)")]
        public string DealersLicense
        {
            get
            {
                return this._DealersLicense;
            }
            set
            {
                if ((this._DealersLicense != value))
                {
                    this.SendPropertyChanging();
                    this._DealersLicense = value;
                    this.SendPropertyChanged("DealersLicense");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ResponsiblePerson", DbType = "NVarChar(50)")]
        public string ResponsiblePerson
        {
            get
            {
                return this._ResponsiblePerson;
            }
            set
            {
                if ((this._ResponsiblePerson != value))
                {
                    this.SendPropertyChanging();
                    this._ResponsiblePerson = value;
                    this.SendPropertyChanged("ResponsiblePerson");
                }
            }
        }

        /// <summary>
        /// This column holds at most 13 characters; the setter does not trim or check the length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RespPersonCell", DbType = "NVarChar(13)")]
        public string RespPersonCell
        {
            get
            {
                return this._RespPersonCell;
            }
            set
            {
                if ((this._RespPersonCell != value))
                {
                    this.SendPropertyChanging();
                    this._RespPersonCell = value;
                    this.SendPropertyChanged("RespPersonCell");
                }
            }
        }

        /// <summary>
        /// Same 13-character limit as RespPersonCell. The comparison in the setter is by string
        /// value, so assigning an equal string held in a different instance raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RespPersonID", DbType = "NVarChar(13)")]
        public string RespPersonID
        {
            get
            {
                return this._RespPersonID;
            }
            set
            {
                if ((this._RespPersonID != value))
                {
                    this.SendPropertyChanging();
                    this._RespPersonID = value;
                    this.SendPropertyChanged("RespPersonID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RespPersonDesignation", DbType = "NVarChar(50)")]
        public string RespPersonDesignation
        {
            get
            {
                return this._RespPersonDesignation;
            }
            set
            {
                if ((this._RespPersonDesignation != value))
                {
                    this.SendPropertyChanging();
                    this._RespPersonDesignation = value;
                    this.SendPropertyChanged("RespPersonDesignation");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DealerEMail", DbType = "NVarChar(MAX)")]
        public string DealerEMail
        {
            get
            {
                return this._DealerEMail;
            }
            set
            {
                if ((this._DealerEMail != value))
                {
                    this.SendPropertyChanging();
                    this._DealerEMail = value;
                    this.SendPropertyChanged("DealerEMail");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DealerPlace", DbType = "NVarChar(50)")]
        public string DealerPlace
        {
            get
            {
                return this._DealerPlace;
            }
            set
            {
                if ((this._DealerPlace != value))
                {
                    this.SendPropertyChanging();
                    this._DealerPlace = value;
                    this.SendPropertyChanged("DealerPlace");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false marks this column as non-nullable in the mapping, although its DbType
        /// text does not say NOT NULL. A new FABranchInfo still holds null here until it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DealerRegisteredName", DbType = "NVarChar(150)", CanBeNull = false)]
        public string DealerRegisteredName
        {
            get
            {
                return this._DealerRegisteredName;
            }
            set
            {
                if ((this._DealerRegisteredName != value))
                {
                    this.SendPropertyChanging();
                    this._DealerRegisteredName = value;
                    this.SendPropertyChanged("DealerRegisteredName");
                }
            }
        }

        /// <summary>
        /// Like DealerRegisteredName, this and the three SAPS columns after it are mapped as
        /// non-nullable, so they should be given values before a new row is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SAPSProvince", DbType = "NVarChar(MAX)", CanBeNull = false)]
        public string SAPSProvince
        {
            get
            {
                return this._SAPSProvince;
            }
            set
            {
                if ((this._SAPSProvince != value))
                {
                    this.SendPropertyChanging();
                    this._SAPSProvince = value;
                    this.SendPropertyChanged("SAPSProvince");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SAPSArea", DbType = "NVarChar(50)", CanBeNull = false)]
        public string SAPSArea
        {
            get
            {
                return this._SAPSArea;
            }
            set
            {
                if ((this._SAPSArea != value))
                {
                    this.SendPropertyChanging();
                    this._SAPSArea = value;
                    this.SendPropertyChanged("SAPSArea");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SAPSStation", DbType = "NVarChar(50)", CanBeNull = false)]
        public string SAPSStation
        {
            get
            {
                return this._SAPSStation;
            }
            set
            {
                if ((this._SAPSStation != value))
                {
                    this.SendPropertyChanging();
                    this._SAPSStation = value;
                    this.SendPropertyChanged("SAPSStation");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SAPSAreaCode", DbType = "NVarChar(50)", CanBeNull = false)]
        public string SAPSAreaCode
        {
            get
            {
                return this._SAPSAreaCode;
            }
            set
            {
                if ((this._SAPSAreaCode != value))
                {
                    this.SendPropertyChanging();
                    this._SAPSAreaCode = value;
                    this.SendPropertyChanged("SAPSAreaCode");
                }
            }
        }

        /// <summary>
        /// A DataContext subscribes to these events when it attaches or loads a FABranchInfo; UI
        /// bindings can listen to PropertyChanged as well. Both events are null until something
        /// subscribes.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Protected and virtual, so a subclass can add work around the notification. Removing this
        /// call from a setter would hide that property's edits from the change tracker.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Without a subscriber the event is null, and invoking it would throw a
            // NullReferenceException, so the call is skipped.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new PropertyChangedEventArgs is made on each call because the property name differs
        /// from setter to setter, unlike the shared empty changing args.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Entity for dbo.FAMake, tracked the same way as FABranchInfo: it has a generated primary key
    /// and raises both change events from each setter.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.FAMake")]
    public class FAMake : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Shared empty-name args, kept per class like the one in FABranchInfo, since only the fact
        /// of a coming change matters to the tracker.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _Make;

        private bool _IsActive;

        public FAMake()
        {
        }

        /// <summary>
        /// Generated IDENTITY key. It is omitted from inserts and read back after each insert into
        /// _ID, and it identifies the row for updates and deletes.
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
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Declared NOT NULL in both DbType and CanBeNull. A new FAMake starts with a null Make, so
        /// it needs a value before an insert reaches the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Make", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// A non-nullable bool mapped to a NOT NULL bit. A new FAMake starts as false, and that
        /// value is sent on insert unless it is changed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsActive", DbType = "Bit NOT NULL")]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                // Setting false on a new instance is no change, so no events fire and nothing
                // marks the property as edited.
                if ((this._IsActive != value))
                {
                    this.SendPropertyChanging();
                    this._IsActive = value;
                    this.SendPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// These events have the same role as in FABranchInfo: the DataContext listens to
        /// PropertyChanging to snapshot original values before the first edit.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Holder for rows of dbo.InvSerialnumbersNOTInFAReg. No member is marked IsPrimaryKey and the
    /// setters raise no events, so a DataContext can read these rows but will not insert, update or
    /// delete them through this type.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.InvSerialnumbersNOTInFAReg")]
    public class InvSerialnumbersNOTInFAReg
    {

        /// <summary>
        /// Filled by the database from an IDENTITY column; it is not marked as the key.
        /// </summary>
        private int _ISID;

        private string _PartNumber;

        private string _Warehouse;

        /// <summary>
        /// All string fields in this class are null when their column is NULL. Lengths such as 30
        /// are enforced only by the database, not by the setters.
        /// </summary>
        private string _SerialNumber;

        /// <summary>
        /// A nullable double matching a nullable Float column. It is null when the row has no cost,
        /// which differs from a cost of 0.
        /// </summary>
        private System.Nullable<double> _CostPrice;

        private string _OrderNumber;

        private string _GRVNumber;

        private string _Objectnumber;

        private string _AlternateSerialNumber;

        private System.Nullable<bool> _TransactionClosed;

        private string _Objecttype;

        private System.Nullable<System.DateTime> _ObjectReceived;

        private System.Nullable<System.DateTime> _ObjectDelivered;

        private System.Data.Linq.Binary _SerialBarcodeImage;

        private System.Nullable<bool> _Dispatched;

        private System.Nullable<System.DateTime> _DispDate;

        private System.Nullable<int> _FARegID;

        private System.Nullable<bool> _TransStore;

        private System.Nullable<double> _SellingPrice;

        public InvSerialnumbersNOTInFAReg()
        {
        }

        /// <summary>
        /// AutoSync.Always asks LINQ to SQL to refresh this value from the database after both
        /// inserts and updates, and IsDbGenerated keeps it out of inserted values. Without a
        /// primary key on the type, these writes are not performed through a DataContext.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ISID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int ISID
        {
            get
            {
                return this._ISID;
            }
            set
            {
                // The setters in this class compare and then store, with no change notifications,
                // so nothing outside the object learns of an edit.
                if ((this._ISID != value))
                {
                    this._ISID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartNumber", DbType = "NVarChar(30)")]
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
                    this._PartNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Warehouse", DbType = "NVarChar(30)")]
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
                    this._Warehouse = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SerialNumber", DbType = "NVarChar(30)")]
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
                    this._SerialNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CostPrice", DbType = "Float")]
        public System.Nullable<double> CostPrice
        {
            get
            {
                return this._CostPrice;
            }
            set
            {
                // With nullable operands, null != 0.0 is true and null != null is false. Changing
                // from null to 0 therefore stores 0, while setting null on an already null field
                // does nothing.
                if ((this._CostPrice != value))
                {
                    this._CostPrice = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OrderNumber", DbType = "NVarChar(30)")]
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
                    this._OrderNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVNumber", DbType = "NVarChar(30)")]
        public string GRVNumber
        {
            get
            {
                return this._GRVNumber;
            }
            set
            {
                if ((this._GRVNumber != value))
                {
                    this._GRVNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Objectnumber", DbType = "NVarChar(30)")]
        public string Objectnumber
        {
            get
            {
                return this._Objectnumber;
            }
            set
            {
                if ((this._Objectnumber != value))
                {
                    this._Objectnumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AlternateSerialNumber", DbType = "NVarChar(50)")]
        public string AlternateSerialNumber
        {
            get
            {
                return this._AlternateSerialNumber;
            }
            set
            {
                if ((this._AlternateSerialNumber != value))
                {
                    this._AlternateSerialNumber = value;
                }
            }
        }

        /// <summary>
        /// Three states: true, false, or null when the bit column is NULL. Callers must treat null
        /// separately from false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransactionClosed", DbType = "Bit")]
        public System.Nullable<bool> TransactionClosed
        {
            get
            {
                return this._TransactionClosed;
            }
            set
            {
                if ((this._TransactionClosed != value))
                {
                    this._TransactionClosed = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Objecttype", DbType = "NVarChar(30)")]
        public string Objecttype
        {
            get
            {
                return this._Objecttype;
            }
            set
            {
                if ((this._Objecttype != value))
                {
                    this._Objecttype = value;
                }
            }
        }

        /// <summary>
        /// Null when the row has no received date. DateTime values come back as local-kind-less
        /// DateTime from the SQL DateTime column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ObjectReceived", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ObjectReceived
        {
            get
            {
                return this._ObjectReceived;
            }
            set
            {
                if ((this._ObjectReceived != value))
                {
                    this._ObjectReceived = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ObjectDelivered", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ObjectDelivered
        {
            get
            {
                return this._ObjectDelivered;
            }
            set
            {
                if ((this._ObjectDelivered != value))
                {
                    this._ObjectDelivered = value;
                }
            }
        }

        /// <summary>
        /// Holds the raw bytes of an Image column wrapped in Binary. UpdateCheck.Never keeps this
        /// column out of the optimistic-concurrency comparison that LINQ to SQL adds to UPDATE
        /// statements, since image data cannot be compared in a SQL WHERE clause.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SerialBarcodeImage", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary SerialBarcodeImage
        {
            get
            {
                return this._SerialBarcodeImage;
            }
            set
            {
                if ((this._SerialBarcodeImage != value))
                {
                    this._SerialBarcodeImage = value;
                }
            }
        }

        /// <summary>
        /// Nullable like TransactionClosed, so a row may be dispatched, not dispatched, or unknown.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Dispatched", DbType = "Bit")]
        public System.Nullable<bool> Dispatched
        {
            get
            {
                return this._Dispatched;
            }
            set
            {
                if ((this._Dispatched != value))
                {
                    this._Dispatched = value;
                }
            }
        }

        /// <summary>
        /// An independent nullable date; nothing in this class ties its value to Dispatched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DispDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DispDate
        {
            get
            {
                return this._DispDate;
            }
            set
            {
                if ((this._DispDate != value))
                {
                    this._DispDate = value;
                }
            }
        }

        /// <summary>
        /// A nullable int, so rows without a value in this column read back as null rather than 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FARegID", DbType = "Int")]
        public System.Nullable<int> FARegID
        {
            get
            {
                return this._FARegID;
            }
            set
            {
                if ((this._FARegID != value))
                {
                    this._FARegID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransStore", DbType = "Bit")]
        public System.Nullable<bool> TransStore
        {
            get
            {
                return this._TransStore;
            }
            set
            {
                if ((this._TransStore != value))
                {
                    this._TransStore = value;
                }
            }
        }

        /// <summary>
        /// Same nullable Float mapping as CostPrice; null and 0 stay distinct.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SellingPrice", DbType = "Float")]
        public System.Nullable<double> SellingPrice
        {
            get
            {
                return this._SellingPrice;
            }
            set
            {
                if ((this._SellingPrice != value))
                {
                    this._SellingPrice = value;
                }
            }
        }
    }

    /// <summary>
    /// Holder for rows of dbo.GRVDicountsLines, with four nullable columns and no primary key. The
    /// class name is singular while the table name is plural. Like InvSerialnumbersNOTInFAReg, it
    /// raises no events and can only be read through a DataContext.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.GRVDicountsLines")]
    public class GRVDicountsLine
    {

        private string _SupplierNumber;

        private string _GRVNumber;

        private System.Nullable<System.DateTime> _DeliveryDate;

        private System.Nullable<double> _Total;

        /// <summary>
        /// The parameterless constructor lets LINQ to SQL create one instance per result row before
        /// filling the fields.
        /// </summary>
        public GRVDicountsLine()
        {
        }

        /// <summary>
        /// Both string columns in this class allow null and hold at most 50 characters in the
        /// database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierNumber", DbType = "NVarChar(50)")]
        public string SupplierNumber
        {
            get
            {
                return this._SupplierNumber;
            }
            set
            {
                if ((this._SupplierNumber != value))
                {
                    this._SupplierNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVNumber", DbType = "NVarChar(50)")]
        public string GRVNumber
        {
            get
            {
                return this._GRVNumber;
            }
            set
            {
                if ((this._GRVNumber != value))
                {
                    this._GRVNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeliveryDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DeliveryDate
        {
            get
            {
                return this._DeliveryDate;
            }
            set
            {
                if ((this._DeliveryDate != value))
                {
                    this._DeliveryDate = value;
                }
            }
        }

        /// <summary>
        /// Nullable double from a Float column. Float is binary floating point, so sums of these
        /// values can carry small rounding differences.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Total", DbType = "Float")]
        public System.Nullable<double> Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                if ((this._Total != value))
                {
                    this._Total = value;
                }
            }
        }
    }

    /// <summary>
    /// Holder for rows of dbo.GRVDiscountsHeader. It shares three columns with GRVDicountsLine but
    /// has Discount in place of Total. It has no key and no change events.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.GRVDiscountsHeader")]
    public class GRVDiscountsHeader
    {

        private string _SupplierNumber;

        private string _GRVNumber;

        private System.Nullable<System.DateTime> _DeliveryDate;

        private System.Nullable<double> _Discount;

        public GRVDiscountsHeader()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierNumber", DbType = "NVarChar(50)")]
        public string SupplierNumber
        {
            get
            {
                return this._SupplierNumber;
            }
            set
            {
                if ((this._SupplierNumber != value))
                {
                    this._SupplierNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVNumber", DbType = "NVarChar(50)")]
        public string GRVNumber
        {
            get
            {
                return this._GRVNumber;
            }
            set
            {
                if ((this._GRVNumber != value))
                {
                    this._GRVNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeliveryDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DeliveryDate
        {
            get
            {
                return this._DeliveryDate;
            }
            set
            {
                if ((this._DeliveryDate != value))
                {
                    this._DeliveryDate = value;
                }
            }
        }

        /// <summary>
        /// Nullable Float discount value; null means the column is NULL in that row, not a zero
        /// discount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Discount", DbType = "Float")]
        public System.Nullable<double> Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                if ((this._Discount != value))
                {
                    this._Discount = value;
                }
            }
        }
    }

    /// <summary>
    /// Holder for rows of dbo.SupplierJournalDiscounts: a supplier, a date and an amount, all
    /// nullable. No key is mapped, so rows are read-only through a DataContext.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.SupplierJournalDiscounts")]
    public class SupplierJournalDiscount
    {

        private string _Supplier;

        private System.Nullable<System.DateTime> _JournalDate;

        private System.Nullable<double> _Amount;

        public SupplierJournalDiscount()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Supplier", DbType = "NVarChar(50)")]
        public string Supplier
        {
            get
            {
                return this._Supplier;
            }
            set
            {
                if ((this._Supplier != value))
                {
                    this._Supplier = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JournalDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> JournalDate
        {
            get
            {
                return this._JournalDate;
            }
            set
            {
                if ((this._JournalDate != value))
                {
                    this._JournalDate = value;
                }
            }
        }

        /// <summary>
        /// Nullable double from a Float column, with the same null and rounding behaviour as the
        /// other Float mappings here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Amount", DbType = "Float")]
        public System.Nullable<double> Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                // As in the other keyless classes, this only skips a store of an equal value; no
                // event or tracking follows a change.
                if ((this._Amount != value))
                {
                    this._Amount = value;
                }
            }
        }
    }
}
