/*
 * Maps one row of dbo.InventoryAssemblies for LINQ to SQL and links it to a parent Inventory
 * through its AssPartNumber column. Scalar properties use the same guarded setter sequence of
 * Changing hook, PropertyChanging, field write, PropertyChanged and Changed hook. The Inventory
 * reference and the AssPartNumber key are kept in step: once a parent is loaded or assigned, the
 * key can only change by assigning a new parent. That setter moves this row between the old and
 * new parents' InventoryAssemblies collections.
 */
namespace EldaRia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.InventoryAssemblies")]
    public partial class InventoryAssembly : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared empty-name argument object serves every PropertyChanging event this class
        /// raises.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _AssID;

        private string _AssPartNumber;

        private string _PartNumber;

        private string _Description;

        private System.Nullable<double> _Qty;

        private System.Nullable<double> _Cost;

        private System.Nullable<double> _Total;

        private string _WareHouse;

        /// <summary>
        /// Holds the lazily loaded parent Inventory together with a flag recording whether it has
        /// been loaded or assigned yet.
        /// </summary>
        private EntityRef<Inventory> _Inventory;

        public InventoryAssembly()
        {
            // EntityRef is a struct, so its default value holds no entity and reports no loaded or
            // assigned value, which leaves AssPartNumber free to set.
            this._Inventory = default(EntityRef<Inventory>);
            OnCreated();
        }

        /// <summary>
        /// Identity key generated by the database and read back after insert; it stays 0 on a new
        /// object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AssID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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
                    this.OnAssIDChanging(value);
                    this.SendPropertyChanging();
                    this._AssID = value;
                    this.SendPropertyChanged("AssID");
                    this.OnAssIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AssPartNumber", DbType = "NVarChar(30)")]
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
                    // Once the parent is loaded or assigned, changing the key directly would let
                    // it disagree with the parent's PartNumber, so it throws instead. Assigning an
                    // equal string returns earlier and does not throw; to move the row, assign
                    // Inventory.
                    if (this._Inventory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.OnAssPartNumberChanging(value);
                    this.SendPropertyChanging();
                    // Writes the raw key only; the Inventory reference is left untouched.
                    this._AssPartNumber = value;
                    this.SendPropertyChanged("AssPartNumber");
                    this.OnAssPartNumberChanged();
                }
            }
        }

        /// <summary>
        /// Not part of the association, whose key is AssPartNumber, so this column can be changed
        /// at any time without touching the parent link.
        /// </summary>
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
                    this.OnPartNumberChanging(value);
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
                    this.OnPartNumberChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(255)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Qty", DbType = "Float")]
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
                    this.OnQtyChanging(value);
                    this.SendPropertyChanging();
                    this._Qty = value;
                    this.SendPropertyChanged("Qty");
                    this.OnQtyChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cost", DbType = "Float")]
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
                    this.OnCostChanging(value);
                    this.SendPropertyChanging();
                    this._Cost = value;
                    this.SendPropertyChanged("Cost");
                    this.OnCostChanged();
                }
            }
        }

        /// <summary>
        /// Stored, not computed: setting Qty to 2 and Cost to 5 leaves Total as it was until a
        /// value is assigned to it.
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
                    this.OnTotalChanging(value);
                    this.SendPropertyChanging();
                    this._Total = value;
                    this.SendPropertyChanged("Total");
                    this.OnTotalChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WareHouse", DbType = "NVarChar(30)")]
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
                    this.OnWareHouseChanging(value);
                    this.SendPropertyChanging();
                    this._WareHouse = value;
                    this.SendPropertyChanged("WareHouse");
                    this.OnWareHouseChanged();
                }
            }
        }

        /// <summary>
        /// ThisKey AssPartNumber matches OtherKey PartNumber on Inventory, and IsForeignKey marks
        /// this side as the one that stores the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Inventory_InventoryAssembly", Storage = "_Inventory", ThisKey = "AssPartNumber", OtherKey = "PartNumber", IsForeignKey = true)]
        public Inventory Inventory
        {
            get
            {
                return this._Inventory.Entity;
            }
            set
            {
                Inventory previousValue = this._Inventory.Entity;
                // Proceeds when the parent really changes, or when nothing was ever loaded or
                // assigned; in that second case even assigning null runs and sets the key, so a
                // new row with AssPartNumber "X" ends with null.
                if (((previousValue != value) 
                            || (this._Inventory.HasLoadedOrAssignedValue == false)))
                {
                    // Only one PropertyChanging is raised, although both the reference and the key
                    // field change.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is touched,
                        // so a call back into this setter during Remove finds it already empty.
                        this._Inventory.Entity = null;
                        previousValue.InventoryAssemblies.Remove(this);
                    }
                    // The new parent is stored before being added to its collection, so code run
                    // by Add already sees this row attached to it.
                    this._Inventory.Entity = value;
                    if ((value != null))
                    {
                        value.InventoryAssemblies.Add(this);
                        // Copies the parent's PartNumber straight into the field, skipping the
                        // AssPartNumber setter, its hooks and its guard; if that PartNumber is
                        // null, the key becomes null.
                        this._AssPartNumber = value.PartNumber;
                    }
                    else
                    {
                        // With no parent the key becomes null, so the row no longer refers to any
                        // Inventory.
                        this._AssPartNumber = default(string);
                    }
                    // Only "Inventory" is announced; listeners bound to AssPartNumber are not told
                    // that the key changed.
                    this.SendPropertyChanged("Inventory");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter in this class raises changes through this method, including the Inventory
        /// setter.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        partial void OnCreated();
        partial void OnAssIDChanging(int value);
        partial void OnAssIDChanged();
        /// <summary>
        /// These hooks run only when AssPartNumber itself is assigned and the guard passes; the
        /// Inventory setter changes the key without calling them.
        /// </summary>
        partial void OnAssPartNumberChanging(string value);
        partial void OnAssPartNumberChanged();
        partial void OnPartNumberChanging(string value);
        partial void OnPartNumberChanged();
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        partial void OnQtyChanging(System.Nullable<double> value);
        partial void OnQtyChanged();
        partial void OnCostChanging(System.Nullable<double> value);
        partial void OnCostChanged();
        partial void OnTotalChanging(System.Nullable<double> value);
        partial void OnTotalChanged();
        partial void OnWareHouseChanging(string value);
        partial void OnWareHouseChanged();
    }
}
