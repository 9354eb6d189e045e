/*
 * LINQ to SQL entity class for one row of the dbo.CreditNoteHeader table: a credit note's numbers,
 * customer and address text, flags and money totals. Every column setter does nothing when the
 * value is unchanged. Otherwise it raises PropertyChanging, stores the field, then raises
 * PropertyChanged, so a DataContext change tracker can notice and record the edit. Two EntitySet
 * associations hold the child serial and line rows, joined on CreditNoteNumber. The constructor
 * wires attach and detach callbacks so that adding or removing a child also sets or clears the
 * child's CreditNoteHeader reference.
 */
namespace EldaRia
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;

    /// <summary>
    /// Each Column attribute below names a private field as Storage. LINQ to SQL therefore fills
    /// those fields directly when it loads rows, and loading raises none of the notifications that
    /// the public setters raise.
    /// </summary>
    [Table(Name="dbo.CreditNoteHeader")]
    public class CreditNoteHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance with an empty property name is reused for every
        /// PropertyChanging event. The event tells listeners only that some value of this object is
        /// about to change, not which one, so a new argument object per call is not needed.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// Stays 0 on a new object until the database assigns the identity value on insert.
        /// </summary>
        private int _ID;
        private string _CreditNoteNumber;
        private string _InvoiceNumber;
        private string _JobNumber;
        private string _OrderNumber;
        private string _User;
        private DateTime? _CreditNoteDate;
        private string _CustomerNumber;
        private string _CustomerName;
        private string _AccountNumber;
        private string _Address1;
        private string _Address2;
        private string _Address3;
        private string _Address4;
        private string _AddressCode;
        private string _Warehouse;
        private string _Salesman;
        private string _Notes;
        private bool _NoVat;
        private bool _Printed;
        private bool _IsWholeSale;
        private double _SubTotal;
        private double _Exclusive;
        /// <summary>
        /// VAT, Inclusive and UseAddr2 are nullable because their columns allow NULL, unlike
        /// SubTotal, Exclusive and Rounding, which are declared NOT NULL.
        /// </summary>
        private double? _VAT;
        private double? _Inclusive;
        private bool? _UseAddr2;
        private bool _Posted;
        private double _Rounding;
        private bool _IsConsignment;
        /// <summary>
        /// Both EntitySet fields are created in the constructor and are never replaced afterwards,
        /// so they are not null on any constructed instance.
        /// </summary>
        private EntitySet<CreditNoteSerial> _CreditNoteSerials;
        private EntitySet<CreditNoteLine> _CreditNoteLines;

        /// <summary>
        /// IsDbGenerated lets SQL Server assign the identity. AutoSync.OnInsert copies the
        /// generated key back into _ID after SubmitChanges inserts the row, so the new ID can be
        /// read straight after submitting.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ID
        {
            get { return this._ID; }
            set
            {
                // This equality guard keeps a no-op assignment from raising either event. Without
                // it, writing the same value would still look like an edit to the change tracker.
                if (this._ID != value)
                {
                    // PropertyChanging must fire before the field is overwritten, so a listener
                    // can still read and keep the old value.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// CanBeNull=false matches the NOT NULL column. This value is also the join key for both
        /// child associations, so changing it changes which serial and line rows belong to this
        /// header.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_CreditNoteNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string CreditNoteNumber
        {
            get { return this._CreditNoteNumber; }
            set
            {
                // For strings, != compares contents, not references. For example, a new string
                // "CN1" equal to the stored "CN1" counts as unchanged, and no event fires.
                if (this._CreditNoteNumber != value)
                {
                    this.SendPropertyChanging();
                    this._CreditNoteNumber = value;
                    this.SendPropertyChanged("CreditNoteNumber");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_InvoiceNumber", DbType="NVarChar(50)")]
        public string InvoiceNumber
        {
            get { return this._InvoiceNumber; }
            set
            {
                if (this._InvoiceNumber != value)
                {
                    this.SendPropertyChanging();
                    this._InvoiceNumber = value;
                    this.SendPropertyChanged("InvoiceNumber");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_JobNumber", DbType="NVarChar(50)")]
        public string JobNumber
        {
            get { return this._JobNumber; }
            set
            {
                if (this._JobNumber != value)
                {
                    this.SendPropertyChanging();
                    this._JobNumber = value;
                    this.SendPropertyChanged("JobNumber");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_OrderNumber", DbType="NVarChar(50)")]
        public string OrderNumber
        {
            get { return this._OrderNumber; }
            set
            {
                if (this._OrderNumber != value)
                {
                    this.SendPropertyChanging();
                    this._OrderNumber = value;
                    this.SendPropertyChanged("OrderNumber");
                }
            }
        }

        /// <summary>
        /// The column name is bracketed because USER is a reserved word in SQL Server, and an
        /// unquoted name would break the generated SQL.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
        public string User
        {
            get { return this._User; }
            set
            {
                if (this._User != value)
                {
                    this.SendPropertyChanging();
                    this._User = value;
                    this.SendPropertyChanged("User");
                }
            }
        }

        /// <summary>
        /// Nullable DateTime maps the nullable DateTime column. A null here is stored as SQL NULL.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_CreditNoteDate", DbType="DateTime")]
        public DateTime? CreditNoteDate
        {
            get { return this._CreditNoteDate; }
            set
            {
                // The lifted != treats null and a date as different, and two nulls as equal.
                // Clearing an empty date therefore raises nothing, while clearing a set date
                // raises both events.
                if (this._CreditNoteDate != value)
                {
                    this.SendPropertyChanging();
                    this._CreditNoteDate = value;
                    this.SendPropertyChanged("CreditNoteDate");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_CustomerNumber", DbType="NVarChar(50)")]
        public string CustomerNumber
        {
            get { return this._CustomerNumber; }
            set
            {
                if (this._CustomerNumber != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerNumber = value;
                    this.SendPropertyChanged("CustomerNumber");
                }
            }
        }

        /// <summary>
        /// This is the only string column here declared NVarChar(100). The other text columns allow
        /// 50 characters, apart from Notes.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_CustomerName", DbType="NVarChar(100)")]
        public string CustomerName
        {
            get { return this._CustomerName; }
            set
            {
                if (this._CustomerName != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerName = value;
                    this.SendPropertyChanged("CustomerName");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_AccountNumber", DbType="NVarChar(50)")]
        public string AccountNumber
        {
            get { return this._AccountNumber; }
            set
            {
                if (this._AccountNumber != value)
                {
                    this.SendPropertyChanging();
                    this._AccountNumber = value;
                    this.SendPropertyChanged("AccountNumber");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Address1", DbType="NVarChar(50)")]
        public string Address1
        {
            get { return this._Address1; }
            set
            {
                if (this._Address1 != value)
                {
                    this.SendPropertyChanging();
                    this._Address1 = value;
                    this.SendPropertyChanged("Address1");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Address2", DbType="NVarChar(50)")]
        public string Address2
        {
            get { return this._Address2; }
            set
            {
                if (this._Address2 != value)
                {
                    this.SendPropertyChanging();
                    this._Address2 = value;
                    this.SendPropertyChanged("Address2");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Address3", DbType="NVarChar(50)")]
        public string Address3
        {
            get { return this._Address3; }
            set
            {
                if (this._Address3 != value)
                {
                    this.SendPropertyChanging();
                    this._Address3 = value;
                    this.SendPropertyChanged("Address3");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Address4", DbType="NVarChar(50)")]
        public string Address4
        {
            get { return this._Address4; }
            set
            {
                if (this._Address4 != value)
                {
                    this.SendPropertyChanging();
                    this._Address4 = value;
                    this.SendPropertyChanged("Address4");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_AddressCode", DbType="NVarChar(50)")]
        public string AddressCode
        {
            get { return this._AddressCode; }
            set
            {
                if (this._AddressCode != value)
                {
                    this.SendPropertyChanging();
                    this._AddressCode = value;
                    this.SendPropertyChanged("AddressCode");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Warehouse", DbType="NVarChar(50)")]
        public string Warehouse
        {
            get { return this._Warehouse; }
            set
            {
                if (this._Warehouse != value)
                {
                    this.SendPropertyChanging();
                    this._Warehouse = value;
                    this.SendPropertyChanged("Warehouse");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Salesman", DbType="NVarChar(50)")]
        public string Salesman
        {
            get { return this._Salesman; }
            set
            {
                if (this._Salesman != value)
                {
                    this.SendPropertyChanging();
                    this._Salesman = value;
                    this.SendPropertyChanged("Salesman");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves Notes out of the optimistic concurrency WHERE clause on updates
        /// and deletes, because SQL Server cannot compare NText values with =.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string Notes
        {
            get { return this._Notes; }
            set
            {
                if (this._Notes != value)
                {
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// The Bit NOT NULL flags map to plain bool. A new object starts with false until a value
        /// is set or loaded.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_NoVat", DbType="Bit NOT NULL")]
        public bool NoVat
        {
            get { return this._NoVat; }
            set
            {
                if (this._NoVat != value)
                {
                    this.SendPropertyChanging();
                    this._NoVat = value;
                    this.SendPropertyChanged("NoVat");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Printed", DbType="Bit NOT NULL")]
        public bool Printed
        {
            get { return this._Printed; }
            set
            {
                if (this._Printed != value)
                {
                    this.SendPropertyChanging();
                    this._Printed = value;
                    this.SendPropertyChanged("Printed");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_IsWholeSale", DbType="Bit NOT NULL")]
        public bool IsWholeSale
        {
            get { return this._IsWholeSale; }
            set
            {
                if (this._IsWholeSale != value)
                {
                    this.SendPropertyChanging();
                    this._IsWholeSale = value;
                    this.SendPropertyChanged("IsWholeSale");
                }
            }
        }

        /// <summary>
        /// Money values are doubles compared with exact !=. For example, 10.0 against
        /// 10.000000000000002 counts as a change and raises both events.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_SubTotal", DbType="Float NOT NULL")]
        public double SubTotal
        {
            get { return this._SubTotal; }
            set
            {
                // Because NaN never equals itself, assigning double.NaN passes this guard every
                // time, even when NaN is already stored.
                if (this._SubTotal != value)
                {
                    this.SendPropertyChanging();
                    this._SubTotal = value;
                    this.SendPropertyChanged("SubTotal");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Exclusive", DbType="Float NOT NULL")]
        public double Exclusive
        {
            get { return this._Exclusive; }
            set
            {
                if (this._Exclusive != value)
                {
                    this.SendPropertyChanging();
                    this._Exclusive = value;
                    this.SendPropertyChanged("Exclusive");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_VAT", DbType="Float")]
        public double? VAT
        {
            get { return this._VAT; }
            set
            {
                // Comparison uses the lifted nullable operator. Moving from null to 0.0 is a
                // change, while null to null is not.
                if (this._VAT != value)
                {
                    this.SendPropertyChanging();
                    this._VAT = value;
                    this.SendPropertyChanged("VAT");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Inclusive", DbType="Float")]
        public double? Inclusive
        {
            get { return this._Inclusive; }
            set
            {
                if (this._Inclusive != value)
                {
                    this.SendPropertyChanging();
                    this._Inclusive = value;
                    this.SendPropertyChanged("Inclusive");
                }
            }
        }

        /// <summary>
        /// Three states are possible: true, false, or null when the column holds NULL. Callers
        /// testing this flag must handle null separately from false.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_UseAddr2", DbType="Bit")]
        public bool? UseAddr2
        {
            get { return this._UseAddr2; }
            set
            {
                if (this._UseAddr2 != value)
                {
                    this.SendPropertyChanging();
                    this._UseAddr2 = value;
                    this.SendPropertyChanged("UseAddr2");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_Posted", DbType="Bit NOT NULL")]
        public bool Posted
        {
            get { return this._Posted; }
            set
            {
                if (this._Posted != value)
                {
                    this.SendPropertyChanging();
                    this._Posted = value;
                    this.SendPropertyChanged("Posted");
                }
            }
        }

        /// <summary>
        /// Rounding is stored as its own NOT NULL column alongside the totals. Nothing in this
        /// class computes it or the other totals from the lines.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Rounding", DbType="Float NOT NULL")]
        public double Rounding
        {
            get { return this._Rounding; }
            set
            {
                if (this._Rounding != value)
                {
                    this.SendPropertyChanging();
                    this._Rounding = value;
                    this.SendPropertyChanged("Rounding");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_IsConsignment", DbType="Bit NOT NULL")]
        public bool IsConsignment
        {
            get { return this._IsConsignment; }
            set
            {
                if (this._IsConsignment != value)
                {
                    this.SendPropertyChanging();
                    this._IsConsignment = value;
                    this.SendPropertyChanged("IsConsignment");
                }
            }
        }

        /// <summary>
        /// ThisKey and OtherKey both name CreditNoteNumber, so the serials are the child rows whose
        /// CreditNoteNumber equals this header's. No IsForeignKey is set, which marks this as the
        /// one-to-many parent side.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="CreditNoteHeader_CreditNoteSerial", Storage="_CreditNoteSerials", ThisKey="CreditNoteNumber", OtherKey="CreditNoteNumber")]
        public EntitySet<CreditNoteSerial> CreditNoteSerials
        {
            get { return this._CreditNoteSerials; }
            // Assign replaces the contents of the existing set rather than swapping the field for
            // the caller's collection. The same EntitySet, with its attach and detach callbacks,
            // stays in place.
            set { this._CreditNoteSerials.Assign(value); }
        }

        /// <summary>
        /// This association is built the same way as CreditNoteSerials but for line rows, keyed on
        /// the same CreditNoteNumber, so one number change affects both child sets.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="CreditNoteHeader_CreditNoteLine", Storage="_CreditNoteLines", ThisKey="CreditNoteNumber", OtherKey="CreditNoteNumber")]
        public EntitySet<CreditNoteLine> CreditNoteLines
        {
            get { return this._CreditNoteLines; }
            // Assign keeps the existing EntitySet instance, so its attach and detach callbacks
            // remain active after assignment.
            set { this._CreditNoteLines.Assign(value); }
        }

        /// <summary>
        /// The constructor builds the child collections before any caller or LINQ to SQL can add to
        /// them, so the getters never return null.
        /// </summary>
        public CreditNoteHeader()
        {
            // The two delegates run when an entity is added to or removed from the set. They keep
            // the child's back reference in step with the parent's collection without callers
            // setting it by hand.
            this._CreditNoteSerials = new EntitySet<CreditNoteSerial>(new Action<CreditNoteSerial>(this.attach_CreditNoteSerials), new Action<CreditNoteSerial>(this.detach_CreditNoteSerials));
            this._CreditNoteLines = new EntitySet<CreditNoteLine>(new Action<CreditNoteLine>(this.attach_CreditNoteLines), new Action<CreditNoteLine>(this.detach_CreditNoteLines));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Virtual so a subclass can add behaviour. A new PropertyChangedEventArgs carries the
        /// property name each time, unlike the shared changing argument.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, and this check skips the call instead
            // of throwing.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by every setter and by each attach and detach callback, always before the state
        /// actually changes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                // The shared empty-name instance is passed, so listeners learn only that this
                // object is about to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Adding a serial to CreditNoteSerials changes this header's child set, so
        /// PropertyChanging is raised on the header first. The child is then pointed back at this
        /// header.
        /// </summary>
        private void attach_CreditNoteSerials(CreditNoteSerial entity)
        {
            this.SendPropertyChanging();
            entity.CreditNoteHeader = this;
        }

        /// <summary>
        /// Removal mirrors attach: the header announces a change, then the serial's reference back
        /// to it is cleared to null.
        /// </summary>
        private void detach_CreditNoteSerials(CreditNoteSerial entity)
        {
            this.SendPropertyChanging();
            entity.CreditNoteHeader = null;
        }

        /// <summary>
        /// This callback follows the same order as the serial attach, first notifying, then setting
        /// the line's CreditNoteHeader to this header.
        /// </summary>
        private void attach_CreditNoteLines(CreditNoteLine entity)
        {
            this.SendPropertyChanging();
            entity.CreditNoteHeader = this;
        }

        /// <summary>
        /// Removing a line from CreditNoteLines clears that line's CreditNoteHeader, after the
        /// header has raised PropertyChanging.
        /// </summary>
        private void detach_CreditNoteLines(CreditNoteLine entity)
        {
            this.SendPropertyChanging();
            entity.CreditNoteHeader = null;
        }
    }
}
