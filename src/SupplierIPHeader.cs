/*
 * Maps one row of dbo.SupplierIPHeader and owns the set of SupplierIPLine rows whose IPHeaderID
 * equals this header's id. Scalar columns use compare-notify-write setters: a setter raises
 * PropertyChanging, writes, then raises PropertyChanged, only when the value differs. The line
 * collection is an EntitySet wired to two callbacks: adding a line runs attach_SupplierIPLines,
 * which points the line back at this header, and removing one runs detach_SupplierIPLines, which
 * clears that link. The line's own reference setter adds or removes it from this set in turn, so
 * both ends stay in step whichever side is changed.
 */
namespace EldaRia
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierIPHeader")]
    public class SupplierIPHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _id;
        private string _SupplierNumber;
        /// <summary>
        /// Non-nullable, so a new header starts at DateTime.MinValue, which is below the lowest
        /// value the SQL Server datetime type accepts; set it before the row is submitted.
        /// </summary>
        private System.DateTime _TransDate;
        private string _TransactionNumber;
        /// <summary>
        /// Exclusive, VAT and Inclusive are stored independently; no code here keeps Inclusive
        /// equal to Exclusive plus VAT.
        /// </summary>
        private double _Exclusive;
        private double _VAT;
        private double _Inclusive;
        private bool _Saved;
        /// <summary>
        /// A double mapped to a Float column, unlike the bit flags Saved and Paid beside it.
        /// </summary>
        private double _Processed;
        private bool _Paid;
        /// <summary>
        /// Created once in the constructor and never replaced; the SupplierIPLines setter refills
        /// it instead.
        /// </summary>
        private EntitySet<SupplierIPLine> _SupplierIPLines;

        public SupplierIPHeader()
        {
            // The set gets the attach and detach callbacks here so that each Add or Remove on it
            // also updates the line's SupplierIPHeader reference; a set built without them would
            // change only this side of the relationship.
            this._SupplierIPLines = new EntitySet<SupplierIPLine>(new Action<SupplierIPLine>(this.attach_SupplierIPLines), new Action<SupplierIPLine>(this.detach_SupplierIPLines));
        }
        /// <summary>
        /// Identity key read back into _id after insert through AutoSync.OnInsert; lines added
        /// before the first submit carry an IPHeaderID of 0 until LINQ to SQL copies this value
        /// into them during SubmitChanges.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
                    this.SendPropertyChanging();
                    this._SupplierNumber = value;
                    this.SendPropertyChanged("SupplierNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransDate", DbType="DateTime NOT NULL")]
        public System.DateTime TransDate
        {
            get
            {
                return this._TransDate;
            }
            set
            {
                if ((this._TransDate != value))
                {
                    this.SendPropertyChanging();
                    this._TransDate = value;
                    this.SendPropertyChanged("TransDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string TransactionNumber
        {
            get
            {
                return this._TransactionNumber;
            }
            set
            {
                if ((this._TransactionNumber != value))
                {
                    this.SendPropertyChanging();
                    this._TransactionNumber = value;
                    this.SendPropertyChanged("TransactionNumber");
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
                if ((this._Exclusive != value))
                {
                    this.SendPropertyChanging();
                    this._Exclusive = value;
                    this.SendPropertyChanged("Exclusive");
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
                    this.SendPropertyChanging();
                    this._VAT = value;
                    this.SendPropertyChanged("VAT");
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
                    this.SendPropertyChanging();
                    this._Inclusive = value;
                    this.SendPropertyChanged("Inclusive");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Saved", DbType="Bit NOT NULL")]
        public bool Saved
        {
            get
            {
                return this._Saved;
            }
            set
            {
                if ((this._Saved != value))
                {
                    this.SendPropertyChanging();
                    this._Saved = value;
                    this.SendPropertyChanged("Saved");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Float NOT NULL")]
        public double Processed
        {
            get
            {
                return this._Processed;
            }
            set
            {
                if ((this._Processed != value))
                {
                    this.SendPropertyChanging();
                    this._Processed = value;
                    this.SendPropertyChanged("Processed");
                }
            }
        }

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
                    this.SendPropertyChanging();
                    this._Paid = value;
                    this.SendPropertyChanged("Paid");
                }
            }
        }

        /// <summary>
        /// ThisKey id and OtherKey IPHeaderID make LINQ to SQL fill this set with the lines whose
        /// IPHeaderID equals id; with deferred loading on, they are fetched when the set is first
        /// enumerated.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierIPHeader_SupplierIPLine", Storage="_SupplierIPLines", ThisKey="id", OtherKey="IPHeaderID")]
        public EntitySet<SupplierIPLine> SupplierIPLines
        {
            get
            {
                return this._SupplierIPLines;
            }
            set
            {
                // Assign copies the items of value into the existing set rather than swapping the
                // instance, so the attach and detach callbacks still run for lines that enter or
                // leave.
                this._SupplierIPLines.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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

        /// <summary>
        /// SendPropertyChanging marks this header as changed for the DataContext before the link is
        /// made. Setting entity.SupplierIPHeader makes the line add itself to this set again, and
        /// the EntitySet skips that nested Add of the line it is already adding, so the two-way
        /// update does not loop.
        /// </summary>
        private void attach_SupplierIPLines(SupplierIPLine entity)
        {
            this.SendPropertyChanging();
            entity.SupplierIPHeader = this;
        }

        /// <summary>
        /// Setting the line's reference to null sends the line back into this set's Remove, which
        /// the set skips for the line it is already removing; through that same setter the line's
        /// IPHeaderID becomes 0.
        /// </summary>
        private void detach_SupplierIPLines(SupplierIPLine entity)
        {
            this.SendPropertyChanging();
            entity.SupplierIPHeader = null;
        }
    }
}
