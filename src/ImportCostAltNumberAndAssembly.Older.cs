/*
 * Maps three SQL Server tables to LINQ to SQL entity classes: landed-cost records for supplier
 * deliveries, alternate barcode and part-number rows, and the component lines of assemblies. Every
 * mapped property follows one pattern. Its setter compares the new value with the stored field,
 * and only when they differ does it raise PropertyChanging, store the value, then raise
 * PropertyChanged with the property's name. A tracking DataContext depends on PropertyChanging
 * arriving before the field changes, so it can keep the original values. InventoryAssembly also
 * holds a foreign-key reference to Inventory, whose setter keeps the key column and both sides of
 * the relation in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    #region - Add Classes -
    /// <summary>
    /// One row per imported delivery: the supplier invoice amounts, the exchange rate, and each
    /// extra cost as a Money amount paired with a Float percentage. The class only stores these
    /// values and computes none of them, so the calling code must keep totals and percentages
    /// consistent.
    /// </summary>
    [Table(Name = "dbo.ImportCosts")]
    public class ImportCost : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field named in the ID column's Storage, so LINQ to SQL reads and writes it
        /// directly when materialising rows, bypassing the setter and its notifications.
        /// </summary>
        private int _ID;

        private string _SupplierName;

        private string _SupplierNumber;

        private string _GRVNumber;

        /// <summary>
        /// Nullable to match a DateTime column that allows NULL; null means no date is stored,
        /// which is distinct from DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _TransDate;

        private string _SupInvNo;

        private System.Nullable<System.DateTime> _SupInvDate;

        /// <summary>
        /// Invoice amounts are decimal to match Money columns; SupInvTotal is stored separately and
        /// is not derived from SupInvExl and SupInvVAT anywhere in this class.
        /// </summary>
        private System.Nullable<decimal> _SupInvExl;

        private System.Nullable<decimal> _SupInvVAT;

        private System.Nullable<decimal> _SupInvTotal;

        private System.Nullable<System.DateTime> _InvDueDate;

        private System.Nullable<int> _AccPID;

        private string _SuppCurrency;

        /// <summary>
        /// Stored as double while the amounts are decimal, so combining the rate with a cost needs
        /// an explicit conversion, for example (decimal)ExchRate.Value * SupInvExl.Value, and a
        /// null rate must be handled before reading .Value.
        /// </summary>
        private System.Nullable<double> _ExchRate;

        private System.Nullable<decimal> _ImportDuty;

        /// <summary>
        /// Each cost amount has a matching ...Per double; the two are independent fields, and
        /// setting one never recalculates the other.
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

        private System.Nullable<decimal> _TotalCost;

        private System.Nullable<double> _TotalCostPer;

        private System.Nullable<decimal> _GRVAmount;

        /// <summary>
        /// Plain bool because its column is Bit NOT NULL; a new ImportCost starts with false, and
        /// that is what gets inserted unless it is set.
        /// </summary>
        private bool _InventoryUpdated;

        private System.Nullable<decimal> _IntTransportCost;

        private System.Nullable<double> _IntTransportCostPer;

        /// <summary>
        /// Leaves every field at its default: nullable columns and strings null, InventoryUpdated
        /// false and ID 0 until the database assigns it.
        /// </summary>
        public ImportCost()
        { }

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert means the IDENTITY column supplies the key, and
        /// after SubmitChanges inserts the row the DataContext writes the new value back into _ID,
        /// so a new object reads 0 until then.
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
                // Skipping equal values means re-assigning the same ID raises no events and does
                // not mark the entity as changed.
                if (this._ID != value)
                {
                    // PropertyChanging must come before the field is written, because a tracking
                    // DataContext uses it to copy the original values; writing first would lose
                    // them.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // The name passed must match the property exactly, because listeners and bound
                    // controls use it to decide what to refresh; a misspelt name is not caught by
                    // the compiler.
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// LINQ to SQL does not check the NVarChar(255) length, so a longer string is only rejected
        /// by SQL Server when changes are submitted.
        /// </summary>
        [Column(Storage = "_SupplierName", DbType = "NVarChar(255)")]
        public string SupplierName
        {
            get
            {
                return this._SupplierName;
            }
            set
            {
                // String != compares content, not reference, and treats null and the empty string
                // as different, so changing null to "" still raises both events and marks the
                // column changed.
                if (this._SupplierName != value)
                {
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
                }
            }
        }

        [Column(Storage = "_SupplierNumber", DbType = "NVarChar(255)")]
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
                    this.SendPropertyChanging();
                    this._SupplierNumber = value;
                    this.SendPropertyChanged("SupplierNumber");
                }
            }
        }

        [Column(Storage = "_GRVNumber", DbType = "NVarChar(255)")]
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
                    this.SendPropertyChanging();
                    this._GRVNumber = value;
                    this.SendPropertyChanged("GRVNumber");
                }
            }
        }

        /// <summary>
        /// The SQL datetime type has a narrower range than DateTime, so a value such as
        /// DateTime.MinValue fails when the row is submitted.
        /// </summary>
        [Column(Storage = "_TransDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> TransDate
        {
            get
            {
                return this._TransDate;
            }
            set
            {
                // The lifted != treats two nulls as equal and null against any value as different,
                // so assigning null when already null does nothing, while going from null to a
                // date raises both events.
                if (this._TransDate != value)
                {
                    this.SendPropertyChanging();
                    this._TransDate = value;
                    this.SendPropertyChanged("TransDate");
                }
            }
        }

        [Column(Storage = "_SupInvNo", DbType = "NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._SupInvNo = value;
                    this.SendPropertyChanged("SupInvNo");
                }
            }
        }

        [Column(Storage = "_SupInvDate", DbType = "DateTime")]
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
                    this.SendPropertyChanging();
                    this._SupInvDate = value;
                    this.SendPropertyChanged("SupInvDate");
                }
            }
        }

        /// <summary>
        /// Money keeps four decimal places, so a decimal with more places is rounded when stored,
        /// and the reloaded value can differ from the one that was set.
        /// </summary>
        [Column(Storage = "_SupInvExl", DbType = "Money")]
        public System.Nullable<decimal> SupInvExl
        {
            get
            {
                return this._SupInvExl;
            }
            set
            {
                // Decimal comparison is by value: 10.0m and 10.00m are equal, so changing one to
                // the other raises no events and the stored scale is left as it was.
                if (this._SupInvExl != value)
                {
                    this.SendPropertyChanging();
                    this._SupInvExl = value;
                    this.SendPropertyChanged("SupInvExl");
                }
            }
        }

        [Column(Storage = "_SupInvVAT", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._SupInvVAT = value;
                    this.SendPropertyChanged("SupInvVAT");
                }
            }
        }

        [Column(Storage = "_SupInvTotal", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._SupInvTotal = value;
                    this.SendPropertyChanged("SupInvTotal");
                }
            }
        }

        [Column(Storage = "_InvDueDate", DbType = "DateTime")]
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
                    this.SendPropertyChanging();
                    this._InvDueDate = value;
                    this.SendPropertyChanged("InvDueDate");
                }
            }
        }

        /// <summary>
        /// Nullable int; null and 0 compare as different, so switching between them raises both
        /// events.
        /// </summary>
        [Column(Storage = "_AccPID", DbType = "Int")]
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
                    this.SendPropertyChanging();
                    this._AccPID = value;
                    this.SendPropertyChanged("AccPID");
                }
            }
        }

        /// <summary>
        /// Free text; this class does not check it against any currency list or tie it to ExchRate.
        /// </summary>
        [Column(Storage = "_SuppCurrency", DbType = "NVarChar(255)")]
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
                    this.SendPropertyChanging();
                    this._SuppCurrency = value;
                    this.SendPropertyChanged("SuppCurrency");
                }
            }
        }

        /// <summary>
        /// Float maps to double, and != compares exact binary values, so a rate computed as 0.1 +
        /// 0.2 is not equal to 0.3 and assigning one over the other counts as a change.
        /// </summary>
        [Column(Storage = "_ExchRate", DbType = "Float")]
        public System.Nullable<double> ExchRate
        {
            get
            {
                return this._ExchRate;
            }
            set
            {
                if (this._ExchRate != value)
                {
                    this.SendPropertyChanging();
                    this._ExchRate = value;
                    this.SendPropertyChanged("ExchRate");
                }
            }
        }

        [Column(Storage = "_ImportDuty", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._ImportDuty = value;
                    this.SendPropertyChanged("ImportDuty");
                }
            }
        }

        [Column(Storage = "_ImportDutyPer", DbType = "Float")]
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
                    this.SendPropertyChanging();
                    this._ImportDutyPer = value;
                    this.SendPropertyChanged("ImportDutyPer");
                }
            }
        }

        [Column(Storage = "_TransportCost", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._TransportCost = value;
                    this.SendPropertyChanged("TransportCost");
                }
            }
        }

        [Column(Storage = "_TransportCostPer", DbType = "Float")]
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
                    this.SendPropertyChanging();
                    this._TransportCostPer = value;
                    this.SendPropertyChanged("TransportCostPer");
                }
            }
        }

        [Column(Storage = "_OtherCost", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._OtherCost = value;
                    this.SendPropertyChanged("OtherCost");
                }
            }
        }

        [Column(Storage = "_OtherCostPer", DbType = "Float")]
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
                    this.SendPropertyChanging();
                    this._OtherCostPer = value;
                    this.SendPropertyChanged("OtherCostPer");
                }
            }
        }

        [Column(Storage = "_ClearDestFees", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._ClearDestFees = value;
                    this.SendPropertyChanged("ClearDestFees");
                }
            }
        }

        [Column(Storage = "_ClearDestFeesPer", DbType = "Float")]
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
                    this.SendPropertyChanging();
                    this._ClearDestFeesPer = value;
                    this.SendPropertyChanged("ClearDestFeesPer");
                }
            }
        }

        [Column(Storage = "_AdvoloremTax", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._AdvoloremTax = value;
                    this.SendPropertyChanged("AdvoloremTax");
                }
            }
        }

        [Column(Storage = "_AdvoloremTaxPer", DbType = "Float")]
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
                    this.SendPropertyChanging();
                    this._AdvoloremTaxPer = value;
                    this.SendPropertyChanged("AdvoloremTaxPer");
                }
            }
        }

        [Column(Storage = "_StorageCost", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._StorageCost = value;
                    this.SendPropertyChanged("StorageCost");
                }
            }
        }

        [Column(Storage = "_StorageCostPer", DbType = "Float")]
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
                    this.SendPropertyChanging();
                    this._StorageCostPer = value;
                    this.SendPropertyChanged("StorageCostPer");
                }
            }
        }

        /// <summary>
        /// Stored exactly as given; this setter does not add up the individual cost fields, so
        /// TotalCost reflects them only if the caller computes it.
        /// </summary>
        [Column(Storage = "_TotalCost", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._TotalCost = value;
                    this.SendPropertyChanged("TotalCost");
                }
            }
        }

        [Column(Storage = "_TotalCostPer", DbType = "Float")]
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
                    this.SendPropertyChanging();
                    this._TotalCostPer = value;
                    this.SendPropertyChanged("TotalCostPer");
                }
            }
        }

        /// <summary>
        /// Another independently stored Money value; nothing in this class ties it to SupInvTotal
        /// or TotalCost.
        /// </summary>
        [Column(Storage = "_GRVAmount", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._GRVAmount = value;
                    this.SendPropertyChanged("GRVAmount");
                }
            }
        }

        /// <summary>
        /// Non-nullable, so the setter compares plain bool values and there is no null case to
        /// handle.
        /// </summary>
        [Column(Storage = "_InventoryUpdated", DbType = "Bit NOT NULL")]
        public bool InventoryUpdated
        {
            get
            {
                return this._InventoryUpdated;
            }
            set
            {
                if (this._InventoryUpdated != value)
                {
                    this.SendPropertyChanging();
                    this._InventoryUpdated = value;
                    this.SendPropertyChanged("InventoryUpdated");
                }
            }
        }

        /// <summary>
        /// Mapped separately from TransportCost with its own IntTransportCostPer pair; neither
        /// setter touches the other.
        /// </summary>
        [Column(Storage = "_IntTransportCost", DbType = "Money")]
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
                    this.SendPropertyChanging();
                    this._IntTransportCost = value;
                    this.SendPropertyChanged("IntTransportCost");
                }
            }
        }

        [Column(Storage = "_IntTransportCostPer", DbType = "Float")]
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
                    this.SendPropertyChanging();
                    this._IntTransportCostPer = value;
                    this.SendPropertyChanged("IntTransportCostPer");
                }
            }
        }

        /// <summary>
        /// Raised by every setter before a write; a DataContext subscribes when it starts tracking
        /// the entity, and UI bindings may subscribe as well.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Checks for subscribers first, so an entity with none, such as one created with new and
        /// not yet attached, changes silently. It passes the shared empty-name args, so listeners
        /// learn that a change is coming but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new args on each call because each one carries the specific property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Static and shared by every ImportCost instance; it carries only an empty name and no
        /// per-call data, so one instance serves every PropertyChanging call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }


    /// <summary>
    /// An extra barcode or part number for a stock item. The link is only the PartNumber string,
    /// with no association mapped, so this class neither checks that the part exists nor loads it.
    /// </summary>
    [Table(Name = "dbo.InventoryAltNumbers")]
    public class InventoryAltNumber : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private int _ID;

        private string _PartNumber;

        private string _AltBarcode;

        private string _AltPartNumber;
        
        public InventoryAltNumber()
        {
        }
        
        /// <summary>
        /// Identity key filled in by the database on insert and written back into _ID by
        /// AutoSync.OnInsert.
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
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        
        [Column(Storage="_PartNumber", DbType="NVarChar(255)")]
        public string PartNumber
        {
            get
            {
                return this._PartNumber;
            }
            set
            {
                // PartNumber here is a plain column with no association, so it can be changed at
                // any time without the foreign-key check that InventoryAssembly.AssPartNumber has.
                if ((this._PartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
                }
            }
        }
        
        [Column(Storage="_AltBarcode", DbType="NVarChar(255)")]
        public string AltBarcode
        {
            get
            {
                return this._AltBarcode;
            }
            set
            {
                // The setter does no uniqueness check, so the same alternate barcode can be stored
                // on several rows unless the table itself forbids it.
                if ((this._AltBarcode != value))
                {
                    this.SendPropertyChanging();
                    this._AltBarcode = value;
                    this.SendPropertyChanged("AltBarcode");
                }
            }
        }
        
        [Column(Storage="_AltPartNumber", DbType="NVarChar(255)")]
        public string AltPartNumber
        {
            get
            {
                return this._AltPartNumber;
            }
            set
            {
                if ((this._AltPartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._AltPartNumber = value;
                    this.SendPropertyChanged("AltPartNumber");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when a handler is attached, passing the shared empty-name args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates fresh args carrying the property name for each notification.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by all InventoryAltNumber instances, separate from the one in ImportCost.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// One component line of an assembled stock item. AssPartNumber names the assembly and is the
    /// foreign key to Inventory.PartNumber, while PartNumber, Description, Qty, Cost and Total
    /// describe the component. Total is stored as given and is not derived from Qty and Cost here.
    /// </summary>
    [Table(Name="dbo.InventoryAssemblies")]
    public class InventoryAssembly : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private int _AssID;
        
        private string _AssPartNumber;
        
        private string _PartNumber;
        
        private string _Description;
        
        private System.Nullable<double> _Qty;
        
        private System.Nullable<double> _Cost;
        
        private System.Nullable<double> _Total;
        
        private string _WareHouse;
        
        /// <summary>
        /// Holds the related Inventory entity. HasLoadedOrAssignedValue becomes true once the
        /// reference is read or assigned, and from then on AssPartNumber can only change through
        /// the Inventory property.
        /// </summary>
        private EntityRef<Inventory> _Inventory;
        
        public InventoryAssembly()
        {
            // default(EntityRef<Inventory>) is an empty reference with no entity and
            // HasLoadedOrAssignedValue false, so a new line may still set AssPartNumber directly.
            this._Inventory = default(EntityRef<Inventory>);
        }
        
        [Column(Storage="_AssID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int AssID
        {
            get
            {
                return this._AssID;
            }
            set
            {
                if ((this._AssID != value))
                {
                    this.SendPropertyChanging();
                    this._AssID = value;
                    this.SendPropertyChanged("AssID");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(30), narrower than the 255-character part numbers in InventoryAltNumber, so a
        /// longer value fails on submit.
        /// </summary>
        [Column(Storage="_AssPartNumber", DbType="NVarChar(30)")]
        public string AssPartNumber
        {
            get
            {
                return this._AssPartNumber;
            }
            set
            {
                if ((this._AssPartNumber != value))
                {
                    // Once the reference is loaded or assigned, changing only the key would leave
                    // AssPartNumber and Inventory pointing at different parts, so the setter
                    // throws instead; assign Inventory to re-point the line.
                    if (this._Inventory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._AssPartNumber = value;
                    this.SendPropertyChanged("AssPartNumber");
                }
            }
        }
        
        /// <summary>
        /// The component's own part number; unlike AssPartNumber it has no association and never
        /// throws.
        /// </summary>
        [Column(Storage="_PartNumber", DbType="NVarChar(30)")]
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
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
                }
            }
        }
        
        [Column(Storage="_Description", DbType="NVarChar(255)")]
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
        /// No range check is made, so zero or negative quantities are stored as given.
        /// </summary>
        [Column(Storage="_Qty", DbType="Float")]
        public System.Nullable<double> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this.SendPropertyChanging();
                    this._Qty = value;
                    this.SendPropertyChanged("Qty");
                }
            }
        }
        
        [Column(Storage="_Cost", DbType="Float")]
        public System.Nullable<double> Cost
        {
            get
            {
                return this._Cost;
            }
            set
            {
                if ((this._Cost != value))
                {
                    this.SendPropertyChanging();
                    this._Cost = value;
                    this.SendPropertyChanged("Cost");
                }
            }
        }
        
        [Column(Storage="_Total", DbType="Float")]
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
                    this.SendPropertyChanging();
                    this._Total = value;
                    this.SendPropertyChanged("Total");
                }
            }
        }
        
        /// <summary>
        /// Plain text column; no warehouse relation is mapped for it.
        /// </summary>
        [Column(Storage="_WareHouse", DbType="NVarChar(30)")]
        public string WareHouse
        {
            get
            {
                return this._WareHouse;
            }
            set
            {
                if ((this._WareHouse != value))
                {
                    this.SendPropertyChanging();
                    this._WareHouse = value;
                    this.SendPropertyChanged("WareHouse");
                }
            }
        }
        
        /// <summary>
        /// IsForeignKey marks this side as holding the key: ThisKey AssPartNumber matches OtherKey
        /// PartNumber on Inventory, and Storage lets LINQ to SQL fill _Inventory directly.
        /// </summary>
        [Association(Name = "Inventory_InventoryAssembly", Storage = "_Inventory", ThisKey = "AssPartNumber", OtherKey = "PartNumber", IsForeignKey = true)]
        public Inventory Inventory
        {
            get
            {
                // For an attached entity with deferred loading on, reading Entity can run a query
                // to fetch the Inventory row.
                return this._Inventory.Entity;
            }
            set
            {
                // Captured before any change so the old Inventory can be detached from its
                // collection.
                Inventory previousValue = this._Inventory.Entity;
                // Proceeds when a different Inventory object is given, or when the reference has
                // never been loaded or assigned; the second case lets assigning null to an
                // untouched reference still mark it assigned. The comparison is by reference, so a
                // different object with the same part number still counts as a change.
                if (((previousValue != value) 
                            || (this._Inventory.HasLoadedOrAssignedValue == false)))
                {
                    // A single PropertyChanging covers both the reference and the key, since
                    // _AssPartNumber is written directly below.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removal from the old collection, so if
                        // that removal leads back into this setter with null, previousValue is
                        // null and nothing more happens.
                        this._Inventory.Entity = null;
                        previousValue.InventoryAssemblies.Remove(this);
                    }
                    this._Inventory.Entity = value;
                    if ((value != null))
                    {
                        // Adding this line to the new Inventory's InventoryAssemblies makes both
                        // sides of the relation agree in memory before SubmitChanges.
                        value.InventoryAssemblies.Add(this);
                        // The key field is written directly because the AssPartNumber setter would
                        // now throw, the reference being assigned. Example: assigning an Inventory
                        // whose PartNumber is "A100" sets AssPartNumber to "A100" without raising
                        // a separate AssPartNumber notification.
                        this._AssPartNumber = value.PartNumber;
                    }
                    else
                    {
                        // Clearing the reference also sets the key to null, so the row would be
                        // saved with no assembly part number.
                        this._AssPartNumber = default(string);
                    }
                    // Only "Inventory" is announced; listeners bound to AssPartNumber get no
                    // PropertyChanged of their own when the key changes this way.
                    this.SendPropertyChanged("Inventory");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same guarded raise with the shared empty-name args as in the other two classes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Fresh args carry the property name on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by all InventoryAssembly instances and created once when the class is first used.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
#endregion
}
