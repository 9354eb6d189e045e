/*
 * Maps one row of the dbo.ImportCosts table to an object for LINQ to SQL, with one column-mapped
 * property over one private field for each column. Every property setter does nothing when the new
 * value equals the stored one; otherwise it runs a fixed sequence: the partial Changing hook, the
 * PropertyChanging event, the field write, the PropertyChanged event, then the partial Changed
 * hook. Change tracking and data binding both depend on that order. No property computes or checks
 * another, so totals, rates and their Per companions hold whatever was last assigned.
 */
namespace EldaRia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ImportCosts")]
    public partial class ImportCost : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event this
        /// class raises, so the event costs no allocation. A listener cannot tell from it which
        /// property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Holds the identity key; it stays 0 on a new object until the database assigns a value on
        /// insert.
        /// </summary>
        private int _ID;

        private string _SupplierName;

        private string _SupplierNumber;

        private string _GRVNumber;

        /// <summary>
        /// Nullable dates and amounts keep a database NULL distinct from a default value, so an
        /// unset date reads as null rather than DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _TransDate;

        private string _SupInvNo;

        private System.Nullable<System.DateTime> _SupInvDate;

        /// <summary>
        /// Columns declared as Money map to decimal, so amounts are stored without binary
        /// floating-point rounding; the Float columns map to double instead.
        /// </summary>
        private System.Nullable<decimal> _SupInvExl;

        private System.Nullable<decimal> _SupInvVAT;

        private System.Nullable<decimal> _SupInvTotal;

        private System.Nullable<System.DateTime> _InvDueDate;

        private System.Nullable<int> _AccPID;

        private string _SuppCurrency;

        /// <summary>
        /// Stored as a double from a Float column; nothing in this class applies it to any amount.
        /// </summary>
        private System.Nullable<double> _ExchRate;

        private System.Nullable<decimal> _ImportDuty;

        /// <summary>
        /// Each Per field is a separate Float column beside its Money amount, and nothing here
        /// keeps the pair consistent. Changing ImportDuty, for example, leaves ImportDutyPer as it
        /// was.
        /// </summary>
        private System.Nullable<double> _ImportDutyPer;

        private System.Nullable<decimal> _TransportCost;

        private System.Nullable<double> _TransportCostPer;

        private System.Nullable<decimal> _OtherCost;

        private System.Nullable<double> _OtherCostPer;

        private System.Nullable<decimal> _ClearDestFees;

        private System.Nullable<double> _ClearDestFeesPer;

        private System.Nullable<decimal> _AdvoloremTax;

        private System.Nullable<double> _AdvoloremTaxPer;

        private System.Nullable<decimal> _StorageCost;

        private System.Nullable<double> _StorageCostPer;

        /// <summary>
        /// TotalCost is a stored column, not a sum; setting the individual cost fields never
        /// updates it.
        /// </summary>
        private System.Nullable<decimal> _TotalCost;

        private System.Nullable<double> _TotalCostPer;

        private System.Nullable<decimal> _GRVAmount;

        /// <summary>
        /// The only non-nullable value column besides ID, so a new object starts with false rather
        /// than null.
        /// </summary>
        private bool _InventoryUpdated;

        private System.Nullable<decimal> _IntTransportCost;

        private System.Nullable<double> _IntTransportCostPer;

        /// <summary>
        /// All fields keep their defaults; OnCreated is the one place other parts of the partial
        /// class can initialise a new instance.
        /// </summary>
        public ImportCost()
        {
            OnCreated();
        }

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert means LINQ to SQL leaves this column out of the
        /// INSERT and reads the generated identity back into _ID afterwards. IsPrimaryKey makes it
        /// the row's identity for change tracking.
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
                // Assigning the current value returns at once, so no hook runs and no event fires;
                // binding loops that write back the same value do not mark the row as changed.
                if (this._ID != value)
                {
                    // The Changing hook receives the incoming value while _ID still holds the old
                    // one, so an implementation can compare the two or throw to reject the change
                    // before anything is raised.
                    this.OnIDChanging(value);
                    // PropertyChanging must fire before the field is written: a tracker that
                    // listens for it can still read the original value at that point. Moving this
                    // after the assignment would let it record the new value as the original.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // Raised only after the field holds the new value, so a handler that reads ID
                    // gets the updated number.
                    this.SendPropertyChanged("ID");
                    // Runs last, after listeners have been told, so follow-up logic sees a
                    // completed change.
                    this.OnIDChanged();
                }
            }
        }

        /// <summary>
        /// The 255 limit belongs to the database column; the setter stores a string of any length
        /// and checks nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierName", DbType = "NVarChar(255)")]
        public string SupplierName
        {
            get
            {
                return this._SupplierName;
            }
            set
            {
                // String != compares contents, not references, so replacing "ACME" with a
                // separately built "ACME" is treated as no change. Null against null is also
                // equal, while null against "" counts as a change.
                if (this._SupplierName != value)
                {
                    this.OnSupplierNameChanging(value);
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
                    this.OnSupplierNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierNumber", DbType = "NVarChar(255)")]
        public string SupplierNumber
        {
            get
            {
                return this._SupplierNumber;
            }
            set
            {
                if (this._SupplierNumber != value)
                {
                    this.OnSupplierNumberChanging(value);
                    this.SendPropertyChanging();
                    this._SupplierNumber = value;
                    this.SendPropertyChanged("SupplierNumber");
                    this.OnSupplierNumberChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVNumber", DbType = "NVarChar(255)")]
        public string GRVNumber
        {
            get
            {
                return this._GRVNumber;
            }
            set
            {
                if (this._GRVNumber != value)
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
        /// Nullable values are compared with lifted operators: null to null is no change, and null
        /// to any date, or one date to another, runs the full change sequence.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> TransDate
        {
            get
            {
                return this._TransDate;
            }
            set
            {
                // A TransDate differing only in time of day, for example 10:00 versus 10:01 on the
                // same day, still counts as a change because the whole DateTime is compared.
                if (this._TransDate != value)
                {
                    this.OnTransDateChanging(value);
                    this.SendPropertyChanging();
                    this._TransDate = value;
                    this.SendPropertyChanged("TransDate");
                    this.OnTransDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupInvNo", DbType = "NVarChar(50)")]
        public string SupInvNo
        {
            get
            {
                return this._SupInvNo;
            }
            set
            {
                if (this._SupInvNo != value)
                {
                    this.OnSupInvNoChanging(value);
                    this.SendPropertyChanging();
                    this._SupInvNo = value;
                    this.SendPropertyChanged("SupInvNo");
                    this.OnSupInvNoChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupInvDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> SupInvDate
        {
            get
            {
                return this._SupInvDate;
            }
            set
            {
                if (this._SupInvDate != value)
                {
                    this.OnSupInvDateChanging(value);
                    this.SendPropertyChanging();
                    this._SupInvDate = value;
                    this.SendPropertyChanged("SupInvDate");
                    this.OnSupInvDateChanged();
                }
            }
        }

        /// <summary>
        /// SupInvExl, SupInvVAT and SupInvTotal are independent columns; setting the first two does
        /// not recompute the third.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupInvExl", DbType = "Money")]
        public System.Nullable<decimal> SupInvExl
        {
            get
            {
                return this._SupInvExl;
            }
            set
            {
                if (this._SupInvExl != value)
                {
                    this.OnSupInvExlChanging(value);
                    this.SendPropertyChanging();
                    this._SupInvExl = value;
                    this.SendPropertyChanged("SupInvExl");
                    this.OnSupInvExlChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupInvVAT", DbType = "Money")]
        public System.Nullable<decimal> SupInvVAT
        {
            get
            {
                return this._SupInvVAT;
            }
            set
            {
                if (this._SupInvVAT != value)
                {
                    this.OnSupInvVATChanging(value);
                    this.SendPropertyChanging();
                    this._SupInvVAT = value;
                    this.SendPropertyChanged("SupInvVAT");
                    this.OnSupInvVATChanged();
                }
            }
        }

        /// <summary>
        /// Whatever total the caller assigns is stored, even if it differs from SupInvExl plus
        /// SupInvVAT; for example 100 and 15 can sit beside a total of 120.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupInvTotal", DbType = "Money")]
        public System.Nullable<decimal> SupInvTotal
        {
            get
            {
                return this._SupInvTotal;
            }
            set
            {
                if (this._SupInvTotal != value)
                {
                    this.OnSupInvTotalChanging(value);
                    this.SendPropertyChanging();
                    this._SupInvTotal = value;
                    this.SendPropertyChanged("SupInvTotal");
                    this.OnSupInvTotalChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvDueDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> InvDueDate
        {
            get
            {
                return this._InvDueDate;
            }
            set
            {
                if (this._InvDueDate != value)
                {
                    this.OnInvDueDateChanging(value);
                    this.SendPropertyChanging();
                    this._InvDueDate = value;
                    this.SendPropertyChanged("InvDueDate");
                    this.OnInvDueDateChanged();
                }
            }
        }

        /// <summary>
        /// A nullable Int column with no association declared in this class, so assigning it loads
        /// or checks no related row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccPID", DbType = "Int")]
        public System.Nullable<int> AccPID
        {
            get
            {
                return this._AccPID;
            }
            set
            {
                if (this._AccPID != value)
                {
                    this.OnAccPIDChanging(value);
                    this.SendPropertyChanging();
                    this._AccPID = value;
                    this.SendPropertyChanged("AccPID");
                    this.OnAccPIDChanged();
                }
            }
        }

        /// <summary>
        /// Free text up to 255 characters; nothing here ties it to ExchRate.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SuppCurrency", DbType = "NVarChar(255)")]
        public string SuppCurrency
        {
            get
            {
                return this._SuppCurrency;
            }
            set
            {
                if (this._SuppCurrency != value)
                {
                    this.OnSuppCurrencyChanging(value);
                    this.SendPropertyChanging();
                    this._SuppCurrency = value;
                    this.SendPropertyChanged("SuppCurrency");
                    this.OnSuppCurrencyChanged();
                }
            }
        }

        /// <summary>
        /// ExchRate and the Per columns are doubles, so values such as 0.1 are held as binary
        /// approximations.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ExchRate", DbType = "Float")]
        public System.Nullable<double> ExchRate
        {
            get
            {
                return this._ExchRate;
            }
            set
            {
                // Under double comparison NaN is never equal to itself, so assigning NaN again
                // while NaN is stored runs the full change sequence every time.
                if (this._ExchRate != value)
                {
                    this.OnExchRateChanging(value);
                    this.SendPropertyChanging();
                    this._ExchRate = value;
                    this.SendPropertyChanged("ExchRate");
                    this.OnExchRateChanged();
                }
            }
        }

        /// <summary>
        /// The cost amounts from ImportDuty through IntTransportCost all follow the same pattern: a
        /// Money column with a separate Float Per column beside it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportDuty", DbType = "Money")]
        public System.Nullable<decimal> ImportDuty
        {
            get
            {
                return this._ImportDuty;
            }
            set
            {
                if (this._ImportDuty != value)
                {
                    this.OnImportDutyChanging(value);
                    this.SendPropertyChanging();
                    this._ImportDuty = value;
                    this.SendPropertyChanged("ImportDuty");
                    this.OnImportDutyChanged();
                }
            }
        }

        /// <summary>
        /// A double held apart from ImportDuty; assigning one never derives or changes the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportDutyPer", DbType = "Float")]
        public System.Nullable<double> ImportDutyPer
        {
            get
            {
                return this._ImportDutyPer;
            }
            set
            {
                if (this._ImportDutyPer != value)
                {
                    this.OnImportDutyPerChanging(value);
                    this.SendPropertyChanging();
                    this._ImportDutyPer = value;
                    this.SendPropertyChanged("ImportDutyPer");
                    this.OnImportDutyPerChanged();
                }
            }
        }

        /// <summary>
        /// TransportCost and IntTransportCost are separate columns, each with its own Per value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransportCost", DbType = "Money")]
        public System.Nullable<decimal> TransportCost
        {
            get
            {
                return this._TransportCost;
            }
            set
            {
                if (this._TransportCost != value)
                {
                    this.OnTransportCostChanging(value);
                    this.SendPropertyChanging();
                    this._TransportCost = value;
                    this.SendPropertyChanged("TransportCost");
                    this.OnTransportCostChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransportCostPer", DbType = "Float")]
        public System.Nullable<double> TransportCostPer
        {
            get
            {
                return this._TransportCostPer;
            }
            set
            {
                if (this._TransportCostPer != value)
                {
                    this.OnTransportCostPerChanging(value);
                    this.SendPropertyChanging();
                    this._TransportCostPer = value;
                    this.SendPropertyChanged("TransportCostPer");
                    this.OnTransportCostPerChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OtherCost", DbType = "Money")]
        public System.Nullable<decimal> OtherCost
        {
            get
            {
                return this._OtherCost;
            }
            set
            {
                if (this._OtherCost != value)
                {
                    this.OnOtherCostChanging(value);
                    this.SendPropertyChanging();
                    this._OtherCost = value;
                    this.SendPropertyChanged("OtherCost");
                    this.OnOtherCostChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OtherCostPer", DbType = "Float")]
        public System.Nullable<double> OtherCostPer
        {
            get
            {
                return this._OtherCostPer;
            }
            set
            {
                if (this._OtherCostPer != value)
                {
                    this.OnOtherCostPerChanging(value);
                    this.SendPropertyChanging();
                    this._OtherCostPer = value;
                    this.SendPropertyChanged("OtherCostPer");
                    this.OnOtherCostPerChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ClearDestFees", DbType = "Money")]
        public System.Nullable<decimal> ClearDestFees
        {
            get
            {
                return this._ClearDestFees;
            }
            set
            {
                if (this._ClearDestFees != value)
                {
                    this.OnClearDestFeesChanging(value);
                    this.SendPropertyChanging();
                    this._ClearDestFees = value;
                    this.SendPropertyChanged("ClearDestFees");
                    this.OnClearDestFeesChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ClearDestFeesPer", DbType = "Float")]
        public System.Nullable<double> ClearDestFeesPer
        {
            get
            {
                return this._ClearDestFeesPer;
            }
            set
            {
                if (this._ClearDestFeesPer != value)
                {
                    this.OnClearDestFeesPerChanging(value);
                    this.SendPropertyChanging();
                    this._ClearDestFeesPer = value;
                    this.SendPropertyChanged("ClearDestFeesPer");
                    this.OnClearDestFeesPerChanged();
                }
            }
        }

        /// <summary>
        /// The name is used as it stands; the setter treats it like every other Money column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AdvoloremTax", DbType = "Money")]
        public System.Nullable<decimal> AdvoloremTax
        {
            get
            {
                return this._AdvoloremTax;
            }
            set
            {
                if (this._AdvoloremTax != value)
                {
                    this.OnAdvoloremTaxChanging(value);
                    this.SendPropertyChanging();
                    this._AdvoloremTax = value;
                    this.SendPropertyChanged("AdvoloremTax");
                    this.OnAdvoloremTaxChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AdvoloremTaxPer", DbType = "Float")]
        public System.Nullable<double> AdvoloremTaxPer
        {
            get
            {
                return this._AdvoloremTaxPer;
            }
            set
            {
                if (this._AdvoloremTaxPer != value)
                {
                    this.OnAdvoloremTaxPerChanging(value);
                    this.SendPropertyChanging();
                    this._AdvoloremTaxPer = value;
                    this.SendPropertyChanged("AdvoloremTaxPer");
                    this.OnAdvoloremTaxPerChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StorageCost", DbType = "Money")]
        public System.Nullable<decimal> StorageCost
        {
            get
            {
                return this._StorageCost;
            }
            set
            {
                if (this._StorageCost != value)
                {
                    this.OnStorageCostChanging(value);
                    this.SendPropertyChanging();
                    this._StorageCost = value;
                    this.SendPropertyChanged("StorageCost");
                    this.OnStorageCostChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StorageCostPer", DbType = "Float")]
        public System.Nullable<double> StorageCostPer
        {
            get
            {
                return this._StorageCostPer;
            }
            set
            {
                if (this._StorageCostPer != value)
                {
                    this.OnStorageCostPerChanging(value);
                    this.SendPropertyChanging();
                    this._StorageCostPer = value;
                    this.SendPropertyChanged("StorageCostPer");
                    this.OnStorageCostPerChanged();
                }
            }
        }

        /// <summary>
        /// Callers that change any cost must assign TotalCost themselves if it is to reflect them,
        /// because no setter here adds the parts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TotalCost", DbType = "Money")]
        public System.Nullable<decimal> TotalCost
        {
            get
            {
                return this._TotalCost;
            }
            set
            {
                if (this._TotalCost != value)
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
        /// Stored independently of TotalCost and of every other Per column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TotalCostPer", DbType = "Float")]
        public System.Nullable<double> TotalCostPer
        {
            get
            {
                return this._TotalCostPer;
            }
            set
            {
                if (this._TotalCostPer != value)
                {
                    this.OnTotalCostPerChanging(value);
                    this.SendPropertyChanging();
                    this._TotalCostPer = value;
                    this.SendPropertyChanged("TotalCostPer");
                    this.OnTotalCostPerChanged();
                }
            }
        }

        /// <summary>
        /// A Money column stored with no link to the other amounts in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVAmount", DbType = "Money")]
        public System.Nullable<decimal> GRVAmount
        {
            get
            {
                return this._GRVAmount;
            }
            set
            {
                if (this._GRVAmount != value)
                {
                    this.OnGRVAmountChanging(value);
                    this.SendPropertyChanging();
                    this._GRVAmount = value;
                    this.SendPropertyChanged("GRVAmount");
                    this.OnGRVAmountChanged();
                }
            }
        }

        /// <summary>
        /// Mapped to a non-null Bit column, so false is always written even when the caller never
        /// sets it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryUpdated", DbType = "Bit NOT NULL")]
        public bool InventoryUpdated
        {
            get
            {
                return this._InventoryUpdated;
            }
            set
            {
                // A plain bool comparison; writing false to a field already false raises nothing.
                if (this._InventoryUpdated != value)
                {
                    this.OnInventoryUpdatedChanging(value);
                    this.SendPropertyChanging();
                    this._InventoryUpdated = value;
                    this.SendPropertyChanged("InventoryUpdated");
                    this.OnInventoryUpdatedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IntTransportCost", DbType = "Money")]
        public System.Nullable<decimal> IntTransportCost
        {
            get
            {
                return this._IntTransportCost;
            }
            set
            {
                if (this._IntTransportCost != value)
                {
                    this.OnIntTransportCostChanging(value);
                    this.SendPropertyChanging();
                    this._IntTransportCost = value;
                    this.SendPropertyChanged("IntTransportCost");
                    this.OnIntTransportCostChanged();
                }
            }
        }

        /// <summary>
        /// Last mapped column; like the other Per values it is a nullable double that may be null
        /// even when its amount is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IntTransportCostPer", DbType = "Float")]
        public System.Nullable<double> IntTransportCostPer
        {
            get
            {
                return this._IntTransportCostPer;
            }
            set
            {
                if (this._IntTransportCostPer != value)
                {
                    this.OnIntTransportCostPerChanging(value);
                    this.SendPropertyChanging();
                    this._IntTransportCostPer = value;
                    this.SendPropertyChanged("IntTransportCostPer");
                    this.OnIntTransportCostPerChanged();
                }
            }
        }

        /// <summary>
        /// Raised before any mapped field changes, always with the shared empty-name arguments.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a field changes, carrying the property's name as written in its setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this once per real change; a subclass can override it to intercept
        /// all of them at one point.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the event field is null and nothing is raised, so an object
            // never attached to a tracker or binding still accepts assignments.
            if ((this.PropertyChanging != null))
            {
                // Passes the shared empty-name arguments rather than the property name, so
                // handlers learn only that some property of this object is about to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called with a hard-coded name in each setter; renaming a property without changing its
        /// string would leave bindings listening for the old name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, a fresh arguments object is built per call because
                // each one carries a different name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Partial hooks with no body here: a call to one that no other part of the class
        /// implements is removed, so it costs nothing.
        /// </summary>
        partial void OnCreated();
        /// <summary>
        /// Each mapped property has a Changing hook that receives the incoming value and a Changed
        /// hook that takes no arguments, called in that order around the field write.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnSupplierNameChanging(string value);
        partial void OnSupplierNameChanged();
        partial void OnSupplierNumberChanging(string value);
        partial void OnSupplierNumberChanged();
        partial void OnGRVNumberChanging(string value);
        partial void OnGRVNumberChanged();
        partial void OnTransDateChanging(System.Nullable<System.DateTime> value);
        partial void OnTransDateChanged();
        partial void OnSupInvNoChanging(string value);
        partial void OnSupInvNoChanged();
        partial void OnSupInvDateChanging(System.Nullable<System.DateTime> value);
        partial void OnSupInvDateChanged();
        partial void OnSupInvExlChanging(System.Nullable<decimal> value);
        partial void OnSupInvExlChanged();
        partial void OnSupInvVATChanging(System.Nullable<decimal> value);
        partial void OnSupInvVATChanged();
        partial void OnSupInvTotalChanging(System.Nullable<decimal> value);
        partial void OnSupInvTotalChanged();
        partial void OnInvDueDateChanging(System.Nullable<System.DateTime> value);
        partial void OnInvDueDateChanged();
        partial void OnAccPIDChanging(System.Nullable<int> value);
        partial void OnAccPIDChanged();
        partial void OnSuppCurrencyChanging(string value);
        partial void OnSuppCurrencyChanged();
        partial void OnExchRateChanging(System.Nullable<double> value);
        partial void OnExchRateChanged();
        partial void OnImportDutyChanging(System.Nullable<decimal> value);
        partial void OnImportDutyChanged();
        partial void OnImportDutyPerChanging(System.Nullable<double> value);
        partial void OnImportDutyPerChanged();
        partial void OnTransportCostChanging(System.Nullable<decimal> value);
        partial void OnTransportCostChanged();
        partial void OnTransportCostPerChanging(System.Nullable<double> value);
        partial void OnTransportCostPerChanged();
        partial void OnOtherCostChanging(System.Nullable<decimal> value);
        partial void OnOtherCostChanged();
        partial void OnOtherCostPerChanging(System.Nullable<double> value);
        partial void OnOtherCostPerChanged();
        partial void OnClearDestFeesChanging(System.Nullable<decimal> value);
        partial void OnClearDestFeesChanged();
        partial void OnClearDestFeesPerChanging(System.Nullable<double> value);
        partial void OnClearDestFeesPerChanged();
        partial void OnAdvoloremTaxChanging(System.Nullable<decimal> value);
        partial void OnAdvoloremTaxChanged();
        partial void OnAdvoloremTaxPerChanging(System.Nullable<double> value);
        partial void OnAdvoloremTaxPerChanged();
        partial void OnStorageCostChanging(System.Nullable<decimal> value);
        partial void OnStorageCostChanged();
        partial void OnStorageCostPerChanging(System.Nullable<double> value);
        partial void OnStorageCostPerChanged();
        partial void OnTotalCostChanging(System.Nullable<decimal> value);
        partial void OnTotalCostChanged();
        partial void OnTotalCostPerChanging(System.Nullable<double> value);
        partial void OnTotalCostPerChanged();
        partial void OnGRVAmountChanging(System.Nullable<decimal> value);
        partial void OnGRVAmountChanged();
        partial void OnInventoryUpdatedChanging(bool value);
        partial void OnInventoryUpdatedChanged();
        partial void OnIntTransportCostChanging(System.Nullable<decimal> value);
        partial void OnIntTransportCostChanged();
        partial void OnIntTransportCostPerChanging(System.Nullable<double> value);
        /// <summary>
        /// The Changed hooks take no value; an implementation reads the property itself, which by
        /// then already holds the new value.
        /// </summary>
        partial void OnIntTransportCostPerChanged();
    }
}
