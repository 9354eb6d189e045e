/*
 * Maps one row of dbo.SupplierIPLine and holds both its foreign key IPHeaderID and an EntityRef to
 * the owning SupplierIPHeader. The two are kept in agreement: setting SupplierIPHeader copies the
 * header's id into the key and moves the line between the old and new headers' line sets, while
 * setting IPHeaderID directly is refused once the reference is loaded or assigned. The header's
 * attach and detach callbacks call back into the reference setter, and the order of steps inside
 * that setter is what makes those nested calls do nothing. The other columns are quantities, costs
 * and text behind compare-notify-write setters.
 */
namespace EldaRia
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierIPLine")]
    public class SupplierIPLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _id;
        private int _IPHeaderID;
        private string _GRVNumber;
        private string _PartNumber;
        private string _Description;
        /// <summary>
        /// Quantities are doubles mapped to Float, so fractional values round-trip; none of GRVQty,
        /// POOnHand, CurrentOnHand, QtyOut, QtyIn or InvoiceQty is derived from another in this
        /// class.
        /// </summary>
        private double _GRVQty;
        private double _POOnHand;
        private double _CurrentOnHand;
        private double _QtyOut;
        private double _QtyIn;
        private double _InvoiceQty;
        private double _Cost;
        /// <summary>
        /// Stored as given; not recomputed here from Cost, TAX or any quantity.
        /// </summary>
        private double _TotalCost;
        private double _TAX;
        private bool _IsAlias;
        private string _AliasItemcode;
        /// <summary>
        /// Holds the header once it is loaded or assigned; a default EntityRef reports
        /// HasLoadedOrAssignedValue as false until the DataContext loads it or the SupplierIPHeader
        /// setter assigns it.
        /// </summary>
        private EntityRef<SupplierIPHeader> _SupplierIPHeader;

        public SupplierIPLine()
        {
            // A fresh line starts with no header reference, so IPHeaderID may still be set
            // directly until SupplierIPHeader is assigned.
            this._SupplierIPHeader = default(EntityRef<SupplierIPHeader>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// The key half of the association; the SupplierIPHeader setter writes _IPHeaderID
        /// directly, so that path never reaches this setter or its exception.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPHeaderID", DbType="Int NOT NULL")]
        public int IPHeaderID
        {
            get
            {
                return this._IPHeaderID;
            }
            set
            {
                if ((this._IPHeaderID != value))
                {
                    // Once the reference is loaded or assigned, changing the key alone would leave
                    // the two disagreeing, so it throws. For example, a line whose header with id
                    // 7 has been read through SupplierIPHeader throws on IPHeaderID = 8, while
                    // IPHeaderID = 7 is stopped by the equality check first and does nothing;
                    // change the header through SupplierIPHeader instead.
                    if (this._SupplierIPHeader.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IPHeaderID = value;
                    this.SendPropertyChanged("IPHeaderID");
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
                    this.SendPropertyChanging();
                    this._GRVNumber = value;
                    this.SendPropertyChanged("GRVNumber");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX), so the mapping sets no length limit for this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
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
                    this.SendPropertyChanging();
                    this._GRVQty = value;
                    this.SendPropertyChanged("GRVQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POOnHand", DbType="Float NOT NULL")]
        public double POOnHand
        {
            get
            {
                return this._POOnHand;
            }
            set
            {
                if ((this._POOnHand != value))
                {
                    this.SendPropertyChanging();
                    this._POOnHand = value;
                    this.SendPropertyChanged("POOnHand");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentOnHand", DbType="Float NOT NULL")]
        public double CurrentOnHand
        {
            get
            {
                return this._CurrentOnHand;
            }
            set
            {
                if ((this._CurrentOnHand != value))
                {
                    this.SendPropertyChanging();
                    this._CurrentOnHand = value;
                    this.SendPropertyChanged("CurrentOnHand");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyOut", DbType="Float NOT NULL")]
        public double QtyOut
        {
            get
            {
                return this._QtyOut;
            }
            set
            {
                if ((this._QtyOut != value))
                {
                    this.SendPropertyChanging();
                    this._QtyOut = value;
                    this.SendPropertyChanged("QtyOut");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyIn", DbType="Float NOT NULL")]
        public double QtyIn
        {
            get
            {
                return this._QtyIn;
            }
            set
            {
                if ((this._QtyIn != value))
                {
                    this.SendPropertyChanging();
                    this._QtyIn = value;
                    this.SendPropertyChanged("QtyIn");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Float NOT NULL")]
        public double InvoiceQty
        {
            get
            {
                return this._InvoiceQty;
            }
            set
            {
                if ((this._InvoiceQty != value))
                {
                    this.SendPropertyChanging();
                    this._InvoiceQty = value;
                    this.SendPropertyChanged("InvoiceQty");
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
                    this.SendPropertyChanging();
                    this._Cost = value;
                    this.SendPropertyChanged("Cost");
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
                    this.SendPropertyChanging();
                    this._TotalCost = value;
                    this.SendPropertyChanged("TotalCost");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX", DbType="Float NOT NULL")]
        public double TAX
        {
            get
            {
                return this._TAX;
            }
            set
            {
                if ((this._TAX != value))
                {
                    this.SendPropertyChanging();
                    this._TAX = value;
                    this.SendPropertyChanged("TAX");
                }
            }
        }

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

        /// <summary>
        /// Nothing in this class ties AliasItemcode to IsAlias; each is set on its own.
        /// </summary>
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
        /// IsForeignKey marks this side as holding the key, so during SubmitChanges LINQ to SQL
        /// takes IPHeaderID from the referenced header's id, including a header inserted in the
        /// same submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierIPHeader_SupplierIPLine", Storage="_SupplierIPHeader", ThisKey="IPHeaderID", OtherKey="id", IsForeignKey=true)]
        public SupplierIPHeader SupplierIPHeader
        {
            get
            {
                // When the ref has a deferred source, reading Entity fetches the header from the
                // database on first access and marks the ref as loaded.
                return this._SupplierIPHeader.Entity;
            }
            set
            {
                SupplierIPHeader previousValue = this._SupplierIPHeader.Entity;
                // Proceeds when the header differs, or when nothing is loaded or assigned yet; the
                // second test lets the first assignment of null on a new line still run, which
                // marks the reference as assigned and sets IPHeaderID to 0.
                if (((previousValue != value) 
                            || (this._SupplierIPHeader.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove because Remove runs the old header's detach
                        // callback, which assigns null back to this property; with Entity already
                        // null and the ref marked assigned, that nested call finds nothing to do
                        // and returns.
                        this._SupplierIPHeader.Entity = null;
                        previousValue.SupplierIPLines.Remove(this);
                    }
                    // Set before Add for the same reason: the new header's attach callback assigns
                    // this header back, finds it already in place and does nothing.
                    this._SupplierIPHeader.Entity = value;
                    if ((value != null))
                    {
                        value.SupplierIPLines.Add(this);
                        // Writes the field, not IPHeaderID, to bypass that setter's exception; for
                        // a header not yet inserted its id is still 0 here.
                        this._IPHeaderID = value.id;
                    }
                    else
                    {
                        // Clearing the header leaves the key at 0, since the int field cannot hold
                        // NULL.
                        this._IPHeaderID = default(int);
                    }
                    // Only the reference change is announced; listeners watching IPHeaderID get no
                    // event for the key written above.
                    this.SendPropertyChanged("SupplierIPHeader");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before the key or reference changes so the DataContext records the line's
        /// original values first.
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
    }
}
