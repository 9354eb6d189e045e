/*
 * Maps two SQL Server tables onto LINQ to SQL entity classes: a header row, and line rows that
 * point back to it through SuppIPHeaderID. Each column setter does nothing when the value is
 * unchanged. Otherwise it runs the Changing hook, raises PropertyChanging, writes the field,
 * raises PropertyChanged and runs the Changed hook. Change tracking depends on that order, since
 * PropertyChanging must fire before the old value is overwritten. The header's EntitySet of lines
 * and each line's header reference keep each other in step through attach/detach callbacks and the
 * association setter, which also copies the header's ID into the line's key.
 */
namespace EldaRia
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SuppIncrementalPaymentsHeader")]
    public partial class SuppIncrementalPaymentsHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging, so
        /// listeners learn that the object is changing but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field for the identity key; it stays 0 on a new object until the database
        /// assigns a value on insert.
        /// </summary>
        private int _ID;

        private string _SupplierNumber;

        private string _SupplierName;

        /// <summary>
        /// Nullable because the mapped DateTime column allows NULL; the other non-string columns
        /// here are NOT NULL and use plain value types.
        /// </summary>
        private System.Nullable<System.DateTime> _CreateDate;

        /// <summary>
        /// Exclusive, VAT and Inclusive are separate float columns; no setter here derives one from
        /// the others, so callers must keep them consistent themselves.
        /// </summary>
        private double _Exclusive;

        private double _VAT;

        private double _Inclusive;

        private bool _IsConsignment;

        private bool _Paid;

        /// <summary>
        /// Holds the lines whose SuppIPHeaderID equals this ID; it is created once in the
        /// constructor, and the property setter refills it rather than replacing it.
        /// </summary>
        private EntitySet<SuppIncrementalPaymentsLine> _SuppIncrementalPaymentsLines;

        #region Extensibility Method Definitions
        /// <summary>
        /// Partial hooks: a hook with no body elsewhere is dropped together with its calls. Each
        /// Changing hook receives the incoming value before the field is written, and each Changed
        /// hook runs after PropertyChanged.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnSupplierNumberChanging(string value);
        partial void OnSupplierNumberChanged();
        partial void OnSupplierNameChanging(string value);
        partial void OnSupplierNameChanged();
        partial void OnCreateDateChanging(System.Nullable<System.DateTime> value);
        partial void OnCreateDateChanged();
        partial void OnExclusiveChanging(double value);
        partial void OnExclusiveChanged();
        partial void OnVATChanging(double value);
        partial void OnVATChanged();
        partial void OnInclusiveChanging(double value);
        partial void OnInclusiveChanged();
        partial void OnIsConsignmentChanging(bool value);
        partial void OnIsConsignmentChanged();
        partial void OnPaidChanging(bool value);
        partial void OnPaidChanged();
        #endregion
        
        /// <summary>
        /// Wires the set's callbacks: the set calls attach when a line is added and detach when one
        /// is removed, so each line's back-reference follows membership in the set.
        /// </summary>
        public SuppIncrementalPaymentsHeader()
        {
            this._SuppIncrementalPaymentsLines = new EntitySet<SuppIncrementalPaymentsLine>(new Action<SuppIncrementalPaymentsLine>(this.attach_SuppIncrementalPaymentsLines), new Action<SuppIncrementalPaymentsLine>(this.detach_SuppIncrementalPaymentsLines));
        }

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert means the IDENTITY value is read back after an
        /// insert and stored through this setter, which raises the usual change events.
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
                // Only a real change raises events; assigning the current value leaves the object
                // untouched, so the tracker sees no change.
                if ((this._ID != value))
                {
                    this.OnIDChanging(value);
                    // Raised before the write so a change tracker listening to PropertyChanging
                    // can capture the original state first.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }

        /// <summary>
        /// The column is limited to 50 characters and must not be NULL; the setter itself checks
        /// neither length nor null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string SupplierNumber
        {
            get
            {
                return this._SupplierNumber;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string from a
                // different instance raises no events.
                if ((this._SupplierNumber != value))
                {
                    this.OnSupplierNumberChanging(value);
                    this.SendPropertyChanging();
                    this._SupplierNumber = value;
                    this.SendPropertyChanged("SupplierNumber");
                    this.OnSupplierNumberChanged();
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) NOT NULL: unlimited length, but a value is still required.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string SupplierName
        {
            get
            {
                return this._SupplierName;
            }
            set
            {
                if ((this._SupplierName != value))
                {
                    this.OnSupplierNameChanging(value);
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
                    this.OnSupplierNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                // Nullable comparison: null to a date, or a date to null, counts as a change,
                // while null to null does not.
                if ((this._CreateDate != value))
                {
                    this.OnCreateDateChanging(value);
                    this.SendPropertyChanging();
                    this._CreateDate = value;
                    this.SendPropertyChanged("CreateDate");
                    this.OnCreateDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exclusive", DbType="Float NOT NULL")]
        public double Exclusive
        {
            get
            {
                return this._Exclusive;
            }
            set
            {
                // Double comparison: NaN is never equal to itself, so assigning NaN raises the
                // change events every time, even when the field already holds NaN.
                if ((this._Exclusive != value))
                {
                    this.OnExclusiveChanging(value);
                    this.SendPropertyChanging();
                    this._Exclusive = value;
                    this.SendPropertyChanged("Exclusive");
                    this.OnExclusiveChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Float NOT NULL")]
        public double VAT
        {
            get
            {
                return this._VAT;
            }
            set
            {
                if ((this._VAT != value))
                {
                    this.OnVATChanging(value);
                    this.SendPropertyChanging();
                    this._VAT = value;
                    this.SendPropertyChanged("VAT");
                    this.OnVATChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Float NOT NULL")]
        public double Inclusive
        {
            get
            {
                return this._Inclusive;
            }
            set
            {
                if ((this._Inclusive != value))
                {
                    this.OnInclusiveChanging(value);
                    this.SendPropertyChanging();
                    this._Inclusive = value;
                    this.SendPropertyChanged("Inclusive");
                    this.OnInclusiveChanged();
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps straight to bool; a new object starts with false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsConsignment", DbType="Bit NOT NULL")]
        public bool IsConsignment
        {
            get
            {
                return this._IsConsignment;
            }
            set
            {
                if ((this._IsConsignment != value))
                {
                    this.OnIsConsignmentChanging(value);
                    this.SendPropertyChanging();
                    this._IsConsignment = value;
                    this.SendPropertyChanged("IsConsignment");
                    this.OnIsConsignmentChanged();
                }
            }
        }

        /// <summary>
        /// A plain flag column; setting it affects no other field or line in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Paid", DbType="Bit NOT NULL")]
        public bool Paid
        {
            get
            {
                return this._Paid;
            }
            set
            {
                if ((this._Paid != value))
                {
                    this.OnPaidChanging(value);
                    this.SendPropertyChanging();
                    this._Paid = value;
                    this.SendPropertyChanged("Paid");
                    this.OnPaidChanged();
                }
            }
        }
        
        /// <summary>
        /// Joins this ID to each line's SuppIPHeaderID. The set is filled from the database on
        /// first use, or by Add calls on new objects.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SuppIncrementalPaymentsHeader_SuppIncrementalPaymentsLine", Storage="_SuppIncrementalPaymentsLines", ThisKey="ID", OtherKey="SuppIPHeaderID")]
        public EntitySet<SuppIncrementalPaymentsLine> SuppIncrementalPaymentsLines
        {
            get
            {
                return this._SuppIncrementalPaymentsLines;
            }
            set
            {
                // Assign replaces the set's contents but keeps the same EntitySet instance, so the
                // attach/detach callbacks wired in the constructor stay in place.
                this._SuppIncrementalPaymentsLines.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived type can change how notification happens; does nothing when there
        /// are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Reuses the static empty-name args instead of creating new ones for each change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this one names the property and allocates new args on each
        /// call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called when a line enters the set: the header first announces a change, then sets the
        /// line's back-reference. The line's setter copies this header's current ID into its key,
        /// which is still 0 if this header has not yet been inserted.
        /// </summary>
        private void attach_SuppIncrementalPaymentsLines(SuppIncrementalPaymentsLine entity)
        {
            this.SendPropertyChanging();
            entity.SuppIncrementalPaymentsHeader = this;
        }

        /// <summary>
        /// Called when a line leaves the set: clearing the back-reference makes the line's setter
        /// reset its SuppIPHeaderID to 0.
        /// </summary>
        private void detach_SuppIncrementalPaymentsLines(SuppIncrementalPaymentsLine entity)
        {
            this.SendPropertyChanging();
            entity.SuppIncrementalPaymentsHeader = null;
        }
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SuppIncrementalPaymentsLines")]
    public partial class SuppIncrementalPaymentsLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Same shared empty-name args as in the header class, held separately for this type.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        /// <summary>
        /// Foreign key to the header's ID. The association setter writes this field directly,
        /// skipping this property's setter, its hooks and its change events.
        /// </summary>
        private int _SuppIPHeaderID;

        private string _Itemcode;

        private string _Description;

        private string _AliasItemcode;

        /// <summary>
        /// Quantities are stored as float columns, so fractional amounts are possible and none are
        /// checked for sign or range.
        /// </summary>
        private double _GRVQty;

        private double _CCVQty;

        private double _IBTQty;

        private double _SalesQty;

        private double _POOH;

        private double _OHQty;

        private double _Cost;

        private double _QtyToInvoice;

        private double _TotalCost;

        private System.Nullable<System.DateTime> _GRVDate;

        private string _GRVNumber;

        private System.Nullable<System.DateTime> _LastInvoiceDate;

        private System.Nullable<System.DateTime> _LastIBTDate;

        /// <summary>
        /// Holds the related header. In its default state it has no entity, and
        /// HasLoadedOrAssignedValue is false until the header is read or assigned.
        /// </summary>
        private EntityRef<SuppIncrementalPaymentsHeader> _SuppIncrementalPaymentsHeader;

        #region Extensibility Method Definitions
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnSuppIPHeaderIDChanging(int value);
        partial void OnSuppIPHeaderIDChanged();
        partial void OnItemcodeChanging(string value);
        partial void OnItemcodeChanged();
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        partial void OnAliasItemcodeChanging(string value);
        partial void OnAliasItemcodeChanged();
        partial void OnGRVQtyChanging(double value);
        partial void OnGRVQtyChanged();
        partial void OnCCVQtyChanging(double value);
        partial void OnCCVQtyChanged();
        partial void OnIBTQtyChanging(double value);
        partial void OnIBTQtyChanged();
        partial void OnSalesQtyChanging(double value);
        partial void OnSalesQtyChanged();
        partial void OnPOOHChanging(double value);
        partial void OnPOOHChanged();
        partial void OnOHQtyChanging(double value);
        partial void OnOHQtyChanged();
        partial void OnCostChanging(double value);
        partial void OnCostChanged();
        partial void OnQtyToInvoiceChanging(double value);
        partial void OnQtyToInvoiceChanged();
        partial void OnTotalCostChanging(double value);
        partial void OnTotalCostChanged();
        partial void OnGRVDateChanging(System.Nullable<System.DateTime> value);
        partial void OnGRVDateChanged();
        partial void OnGRVNumberChanging(string value);
        partial void OnGRVNumberChanged();
        partial void OnLastInvoiceDateChanging(System.Nullable<System.DateTime> value);
        partial void OnLastInvoiceDateChanged();
        partial void OnLastIBTDateChanging(System.Nullable<System.DateTime> value);
        partial void OnLastIBTDateChanged();
        #endregion

        public SuppIncrementalPaymentsLine()
        {
            // Sets the reference to its default, unassigned state, the same state the field would
            // have without this line.
            this._SuppIncrementalPaymentsHeader = default(EntityRef<SuppIncrementalPaymentsHeader>);
        }

        /// <summary>
        /// Same identity-key rules as the header's ID: the database generates it and writes it back
        /// after insert.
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
                    this.OnIDChanging(value);
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuppIPHeaderID", DbType="Int NOT NULL")]
        public int SuppIPHeaderID
        {
            get
            {
                return this._SuppIPHeaderID;
            }
            set
            {
                if ((this._SuppIPHeaderID != value))
                {
                    // Once the header object is loaded or assigned, changing the raw key throws
                    // ForeignKeyReferenceAlreadyHasValueException, so the key and the object
                    // cannot disagree. For example, after reading a line's header, setting
                    // SuppIPHeaderID from 5 to 7 throws; move the line through the
                    // SuppIncrementalPaymentsHeader property instead.
                    if (this._SuppIncrementalPaymentsHeader.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnSuppIPHeaderIDChanging(value);
                    this.SendPropertyChanging();
                    this._SuppIPHeaderID = value;
                    this.SendPropertyChanged("SuppIPHeaderID");
                    this.OnSuppIPHeaderIDChanged();
                }
            }
        }

        /// <summary>
        /// Item code is required and capped at 50 characters; the alias and description columns
        /// below are NVarChar(MAX).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Itemcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Itemcode
        {
            get
            {
                return this._Itemcode;
            }
            set
            {
                if ((this._Itemcode != value))
                {
                    this.OnItemcodeChanging(value);
                    this.SendPropertyChanging();
                    this._Itemcode = value;
                    this.SendPropertyChanged("Itemcode");
                    this.OnItemcodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
                    this.OnDescriptionChanging(value);
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                    this.OnDescriptionChanged();
                }
            }
        }

        /// <summary>
        /// Required like Itemcode, so it must be set before the row is saved, even if only to an
        /// empty string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemcode", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
                    this.OnAliasItemcodeChanging(value);
                    this.SendPropertyChanging();
                    this._AliasItemcode = value;
                    this.SendPropertyChanged("AliasItemcode");
                    this.OnAliasItemcodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVQty", DbType="Float NOT NULL")]
        public double GRVQty
        {
            get
            {
                return this._GRVQty;
            }
            set
            {
                if ((this._GRVQty != value))
                {
                    this.OnGRVQtyChanging(value);
                    this.SendPropertyChanging();
                    this._GRVQty = value;
                    this.SendPropertyChanged("GRVQty");
                    this.OnGRVQtyChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVQty", DbType="Float NOT NULL")]
        public double CCVQty
        {
            get
            {
                return this._CCVQty;
            }
            set
            {
                if ((this._CCVQty != value))
                {
                    this.OnCCVQtyChanging(value);
                    this.SendPropertyChanging();
                    this._CCVQty = value;
                    this.SendPropertyChanged("CCVQty");
                    this.OnCCVQtyChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTQty", DbType="Float NOT NULL")]
        public double IBTQty
        {
            get
            {
                return this._IBTQty;
            }
            set
            {
                if ((this._IBTQty != value))
                {
                    this.OnIBTQtyChanging(value);
                    this.SendPropertyChanging();
                    this._IBTQty = value;
                    this.SendPropertyChanged("IBTQty");
                    this.OnIBTQtyChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesQty", DbType="Float NOT NULL")]
        public double SalesQty
        {
            get
            {
                return this._SalesQty;
            }
            set
            {
                if ((this._SalesQty != value))
                {
                    this.OnSalesQtyChanging(value);
                    this.SendPropertyChanging();
                    this._SalesQty = value;
                    this.SendPropertyChanged("SalesQty");
                    this.OnSalesQtyChanged();
                }
            }
        }

        /// <summary>
        /// Another NOT NULL float quantity column with the same setter pattern; it has no link to
        /// the other quantity fields here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POOH", DbType="Float NOT NULL")]
        public double POOH
        {
            get
            {
                return this._POOH;
            }
            set
            {
                if ((this._POOH != value))
                {
                    this.OnPOOHChanging(value);
                    this.SendPropertyChanging();
                    this._POOH = value;
                    this.SendPropertyChanged("POOH");
                    this.OnPOOHChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OHQty", DbType="Float NOT NULL")]
        public double OHQty
        {
            get
            {
                return this._OHQty;
            }
            set
            {
                if ((this._OHQty != value))
                {
                    this.OnOHQtyChanging(value);
                    this.SendPropertyChanging();
                    this._OHQty = value;
                    this.SendPropertyChanged("OHQty");
                    this.OnOHQtyChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cost", DbType="Float NOT NULL")]
        public double Cost
        {
            get
            {
                return this._Cost;
            }
            set
            {
                if ((this._Cost != value))
                {
                    this.OnCostChanging(value);
                    this.SendPropertyChanging();
                    this._Cost = value;
                    this.SendPropertyChanged("Cost");
                    this.OnCostChanged();
                }
            }
        }

        /// <summary>
        /// QtyToInvoice, Cost and TotalCost are independent columns; no setter here computes
        /// TotalCost from the other two.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyToInvoice", DbType="Float NOT NULL")]
        public double QtyToInvoice
        {
            get
            {
                return this._QtyToInvoice;
            }
            set
            {
                if ((this._QtyToInvoice != value))
                {
                    this.OnQtyToInvoiceChanging(value);
                    this.SendPropertyChanging();
                    this._QtyToInvoice = value;
                    this.SendPropertyChanged("QtyToInvoice");
                    this.OnQtyToInvoiceChanged();
                }
            }
        }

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
                    this.OnTotalCostChanging(value);
                    this.SendPropertyChanging();
                    this._TotalCost = value;
                    this.SendPropertyChanged("TotalCost");
                    this.OnTotalCostChanged();
                }
            }
        }

        /// <summary>
        /// GRVDate may be NULL, while GRVNumber below is NOT NULL, so a line can carry a number
        /// without a date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> GRVDate
        {
            get
            {
                return this._GRVDate;
            }
            set
            {
                if ((this._GRVDate != value))
                {
                    this.OnGRVDateChanging(value);
                    this.SendPropertyChanging();
                    this._GRVDate = value;
                    this.SendPropertyChanged("GRVDate");
                    this.OnGRVDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
                    this.OnGRVNumberChanging(value);
                    this.SendPropertyChanging();
                    this._GRVNumber = value;
                    this.SendPropertyChanged("GRVNumber");
                    this.OnGRVNumberChanged();
                }
            }
        }

        /// <summary>
        /// Nullable date; null to null is not a change, so clearing an empty value raises no
        /// events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastInvoiceDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> LastInvoiceDate
        {
            get
            {
                return this._LastInvoiceDate;
            }
            set
            {
                if ((this._LastInvoiceDate != value))
                {
                    this.OnLastInvoiceDateChanging(value);
                    this.SendPropertyChanging();
                    this._LastInvoiceDate = value;
                    this.SendPropertyChanged("LastInvoiceDate");
                    this.OnLastInvoiceDateChanged();
                }
            }
        }

        /// <summary>
        /// Nullable date like LastInvoiceDate; the setter applies no ordering between the two
        /// dates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastIBTDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> LastIBTDate
        {
            get
            {
                return this._LastIBTDate;
            }
            set
            {
                if ((this._LastIBTDate != value))
                {
                    this.OnLastIBTDateChanging(value);
                    this.SendPropertyChanging();
                    this._LastIBTDate = value;
                    this.SendPropertyChanged("LastIBTDate");
                    this.OnLastIBTDateChanged();
                }
            }
        }
        
        /// <summary>
        /// IsForeignKey marks this side as the holder of the key: SuppIPHeaderID points at the
        /// header's ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SuppIncrementalPaymentsHeader_SuppIncrementalPaymentsLine", Storage="_SuppIncrementalPaymentsHeader", ThisKey="SuppIPHeaderID", OtherKey="ID", IsForeignKey=true)]
        public SuppIncrementalPaymentsHeader SuppIncrementalPaymentsHeader
        {
            get
            {
                // Reading Entity may load the header from the database on first access, and after
                // that the SuppIPHeaderID setter refuses changes.
                return this._SuppIncrementalPaymentsHeader.Entity;
            }
            set
            {
                // The previous header is captured before anything changes so the line can be taken
                // out of that header's set.
                SuppIncrementalPaymentsHeader previousValue = this._SuppIncrementalPaymentsHeader.Entity;
                // Runs when the target differs, or when the reference has never been loaded or
                // assigned. For example, assigning null to a new line still runs once: it marks
                // the reference as assigned and sets the key to 0.
                if (((previousValue != value) 
                            || (this._SuppIncrementalPaymentsHeader.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before Remove, because Remove calls detach, which sets
                        // this property to null again. With Entity already null and marked
                        // assigned, that nested call meets neither condition and returns at once
                        // instead of recursing.
                        this._SuppIncrementalPaymentsHeader.Entity = null;
                        previousValue.SuppIncrementalPaymentsLines.Remove(this);
                    }
                    this._SuppIncrementalPaymentsHeader.Entity = value;
                    if ((value != null))
                    {
                        // Entity is set before Add, so when Add calls attach and attach assigns
                        // this property, the nested call sees the same header and does nothing.
                        value.SuppIncrementalPaymentsLines.Add(this);
                        // Copies the header's current ID; for a header not yet inserted this is 0.
                        this._SuppIPHeaderID = value.ID;
                    }
                    else
                    {
                        // With no header, the key falls back to 0.
                        this._SuppIPHeaderID = default(int);
                    }
                    // Only the association name is reported; no PropertyChanged is raised for
                    // SuppIPHeaderID, even though its field may have changed.
                    this.SendPropertyChanged("SuppIncrementalPaymentsHeader");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same pattern as the header: one shared empty-name args object, and nothing happens with
        /// no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates named args on each call; virtual so a derived type can override it.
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
