/*
 * Maps rows of dbo.Inventory to objects that LINQ to SQL can query and track, and announces each
 * property change through the two notification events. Property values live in the private fields
 * named by each Storage attribute, which the mapper fills directly when reading rows; setters
 * compare, raise PropertyChanging, store, then raise PropertyChanged. ID is the generated key,
 * while Active, Discontinued and the string columns accept null, and IsWholesale and Deleted do
 * not.
 */
namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Inventory")]
    public class InventoryLookup : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Shared changing-args object with no property name, reused for every property to avoid an
        /// allocation per change, at the cost of not naming the property.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

        private string _PartNumber;

        private string _Description;

        private string _Barcode;

        private string _InventoryGroup;

        /// <summary>
        /// Declared as bool? to match a Bit column that allows NULL, unlike IsWholesale and Deleted
        /// below, which are plain bool because their columns are NOT NULL.
        /// </summary>
        private bool? _Active;

        private string _InventoryType;

        private string _InventoryCategory;

        private int _ID;

        /// <summary>
        /// Plain bool, so a new instance starts as false and is inserted as false unless set,
        /// whereas CustomerLookup keeps its IsWholesale as bool?.
        /// </summary>
        private bool _IsWholesale;

        private string _InventoryDivision;

        /// <summary>
        /// Held as a nullable integer rather than a flag; this class places no limit on its value.
        /// </summary>
        private int? _Discontinued;

        private bool _Deleted;

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public InventoryLookup()
        {
        }

        /// <summary>
        /// PartNumber is an ordinary nullable column here, not the key; nothing in this class stops
        /// two rows from sharing a part number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
        public string PartNumber
        {
            get
            {
                return this._PartNumber;
            }
            set
            {
                // String != compares contents ordinally, so reassigning an equal string, even a
                // different instance, raises no events; changing only the case, such as "ab" to
                // "AB", does raise them.
                if ((this._PartNumber != value))
                {
                    // This must run before the field changes so that the DataContext can capture
                    // the original value for its update statement.
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(100)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="NVarChar(30)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryGroup", DbType="NVarChar(30)")]
        public string InventoryGroup
        {
            get
            {
                return this._InventoryGroup;
            }
            set
            {
                if ((this._InventoryGroup != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryGroup = value;
                    this.SendPropertyChanged("InventoryGroup");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit")]
        public bool? Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                if ((this._Active != value))
                {
                    this.SendPropertyChanging();
                    this._Active = value;
                    this.SendPropertyChanged("Active");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(30)")]
        public string InventoryType
        {
            get
            {
                return this._InventoryType;
            }
            set
            {
                if ((this._InventoryType != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryType = value;
                    this.SendPropertyChanged("InventoryType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryCategory", DbType="NVarChar(30)")]
        public string InventoryCategory
        {
            get
            {
                return this._InventoryCategory;
            }
            set
            {
                if ((this._InventoryCategory != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryCategory = value;
                    this.SendPropertyChanged("InventoryCategory");
                }
            }
        }

        /// <summary>
        /// Identity primary key: the database generates it, LINQ to SQL leaves it out of inserts,
        /// and AutoSync.OnInsert reads the new number back into _ID after SubmitChanges; before
        /// that, a new instance holds 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWholesale", DbType="Bit NOT NULL")]
        public bool IsWholesale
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

        /// <summary>
        /// NVarChar(MAX) gives this column no fixed length in the mapping, unlike the 30-character
        /// columns above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryDivision", DbType="NVarChar(MAX)")]
        public string InventoryDivision
        {
            get
            {
                return this._InventoryDivision;
            }
            set
            {
                if ((this._InventoryDivision != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryDivision = value;
                    this.SendPropertyChanged("InventoryDivision");
                }
            }
        }

        /// <summary>
        /// Lifted != on int? treats null and 0 as different, so changing null to 0 raises both
        /// events, while null to null raises none.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discontinued", DbType="Int")]
        public int? Discontinued
        {
            get
            {
                return this._Discontinued;
            }
            set
            {
                if ((this._Discontinued != value))
                {
                    this.SendPropertyChanging();
                    this._Discontinued = value;
                    this.SendPropertyChanged("Discontinued");
                }
            }
        }

        /// <summary>
        /// A NOT NULL Bit mapped to plain bool; setting it changes only this column's value and
        /// raises the usual pair of events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
        public bool Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                if ((this._Deleted != value))
                {
                    this.SendPropertyChanging();
                    this._Deleted = value;
                    this.SendPropertyChanged("Deleted");
                }
            }
        }

        /// <summary>
        /// Virtual hook that raises PropertyChanging with the shared empty args, and is skipped
        /// when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new args on each call with the property name the setter supplies, so handlers
        /// can switch on e.PropertyName.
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
