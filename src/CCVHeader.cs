/*
 * Maps one row of the dbo.CCVHeader table to an object through LINQ to SQL attributes, with a
 * private field and a property for each mapped column. Each property setter ignores a write of an
 * equal value; otherwise it raises PropertyChanging, stores the value, then raises PropertyChanged
 * with the property name. That order lets a DataContext that tracks the object capture the old
 * values before they are overwritten, and lets bound listeners refresh afterwards. Rows loaded
 * from the database are written straight into the fields named by Storage, so loading raises no
 * events.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    /// <summary>
    /// The Table attribute names the SQL Server table this class maps to; a DataContext relies on
    /// it when this type is queried through GetTable and when instances are inserted, updated or
    /// deleted on submit.
    /// </summary>
    [Table(Name = "dbo.CCVHeader")]
    public class CCVHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the mapped columns. Each Column attribute below names its field
        /// through Storage, so LINQ to SQL reads and writes these fields directly when it
        /// materialises rows, skipping the setters and their notifications.
        /// </summary>
        private int _ID;
        private string _CCVNumber;
        private string _GRVNumber;
        private string _CCVType;
        private string _SupInvNumber;
        private string _SupCreditNoteNo;
        private string _User;
        private DateTime? _CCVDate;
        private string _SupplierNumber;
        private string _SupplierName;
        private string _SupAccountNumber;
        private string _SAddress1;
        private string _SAddress2;
        private string _SAddress3;
        private string _SAddress4;
        private string _SAddressCode;
        private string _CustomerNumber;
        private string _CustomerName;
        private string _CAddress1;
        private string _CAddress2;
        private string _CAddress3;
        private string _CAddress4;
        private string _CAddressCode;
        /// <summary>
        /// The four Float columns are nullable doubles, so a NULL column stays null rather than
        /// becoming 0; lifted arithmetic on them yields null if any operand is null, for example
        /// SubTotal + VAT is null whenever VAT is null.
        /// </summary>
        private double? _SubTotal;
        private double? _Exclusive;
        private double? _VAT;
        private double? _Inclusive;
        /// <summary>
        /// Nullable flags have three states, and null is distinct from false, so code that tests
        /// them must decide how a NULL column counts, for example with GetValueOrDefault() or a
        /// comparison with true.
        /// </summary>
        private bool? _NoVat;
        private string _SNotes;
        private string _CNotes;
        private bool? _GINRequired;
        private bool? _DISPNoteRequired;
        private bool? _DISPNotePrinted;
        private bool? _TransactionClosed;
        private string _PONumber;
        private bool? _IsConsignment;
        /// <summary>
        /// Posted and Processed are plain bools matching NOT NULL columns; a new instance starts
        /// with both false and is inserted that way unless they are set.
        /// </summary>
        private bool _Posted;
        private bool _Processed;
        private DateTime? _ProcessedDate;
        /// <summary>
        /// Leaves every field at its default: ID 0, strings and nullable values null, Posted and
        /// Processed false. Nothing is validated here or in the setters, so column limits are
        /// enforced only by the database when changes are submitted.
        /// </summary>
        public CCVHeader()
        {
        }
        /// <summary>
        /// ID is the identity primary key. Because IsDbGenerated is set, LINQ to SQL leaves it out
        /// of the INSERT, and AutoSync.OnInsert makes it read the new identity value back into _ID
        /// after SubmitChanges, so a new object reads 0 until submitted. As the key, it is also how
        /// the DataContext locates the row for updates and deletes.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            // Getters return the stored field as is, with no side effects; only the setters raise
            // notifications.
            get
            {
                return this._ID;
            }
            set
            {
                // The inequality check turns a write of the same value into a no-op, so the object
                // is not reported as changed. For strings != compares contents ordinally, so
                // casing matters: replacing "abc" with "ABC" raises both events.
                if ((this._ID != value))
                {
                    // PropertyChanging has to fire before the field changes; a tracking
                    // DataContext uses it to copy the object's original values, and raising it
                    // after the write would make the new value look like the original.
                    this.SendPropertyChanging();
                    this._ID = value;
                    // The name passed must match the property name exactly, because listeners such
                    // as data bindings look the property up by that string.
                    this.SendPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// NVarChar(50) is not checked on the client; a longer string is accepted here and only
        /// fails when the database rejects it during SubmitChanges. The same holds for every
        /// length-limited text column below.
        /// </summary>
        [Column(Storage = "_CCVNumber", DbType = "NVarChar(50)")]
        public string CCVNumber
        {
            get
            {
                return this._CCVNumber;
            }
            set
            {
                if ((this._CCVNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CCVNumber = value;
                    this.SendPropertyChanged("CCVNumber");
                }
            }
        }
        [Column(Storage = "_GRVNumber", DbType = "NVarChar(50)")]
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
        [Column(Storage = "_CCVType", DbType = "NVarChar(50)")]
        public string CCVType
        {
            get
            {
                return this._CCVType;
            }
            set
            {
                if ((this._CCVType != value))
                {
                    this.SendPropertyChanging();
                    this._CCVType = value;
                    this.SendPropertyChanged("CCVType");
                }
            }
        }
        [Column(Storage = "_SupInvNumber", DbType = "NVarChar(50)")]
        public string SupInvNumber
        {
            get
            {
                return this._SupInvNumber;
            }
            set
            {
                if ((this._SupInvNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SupInvNumber = value;
                    this.SendPropertyChanged("SupInvNumber");
                }
            }
        }
        [Column(Storage = "_SupCreditNoteNo", DbType = "NVarChar(50)")]
        public string SupCreditNoteNo
        {
            get
            {
                return this._SupCreditNoteNo;
            }
            set
            {
                if ((this._SupCreditNoteNo != value))
                {
                    this.SendPropertyChanging();
                    this._SupCreditNoteNo = value;
                    this.SendPropertyChanged("SupCreditNoteNo");
                }
            }
        }
        /// <summary>
        /// User is a reserved word in Transact-SQL, so the column name is bracketed in the mapping
        /// to keep the generated SQL valid, while the property keeps the plain name.
        /// </summary>
        [Column(Name = "[User]", Storage = "_User", DbType = "NVarChar(50)")]
        public string User
        {
            get
            {
                return this._User;
            }
            set
            {
                if ((this._User != value))
                {
                    this.SendPropertyChanging();
                    this._User = value;
                    this.SendPropertyChanged("User");
                }
            }
        }
        /// <summary>
        /// A null CCVDate is written as SQL NULL. A non-null value goes into a SQL Server DateTime
        /// column, whose range and precision are narrower than .NET DateTime, so a value such as
        /// DateTime.MinValue fails on submit and a stored time may come back slightly rounded.
        /// </summary>
        [Column(Storage = "_CCVDate", DbType = "DateTime")]
        public DateTime? CCVDate
        {
            get
            {
                return this._CCVDate;
            }
            set
            {
                // For nullable values the lifted != is false only when both sides are null or both
                // hold the same value, so changing null to a date, or a date to null, raises both
                // events.
                if ((this._CCVDate != value))
                {
                    this.SendPropertyChanging();
                    this._CCVDate = value;
                    this.SendPropertyChanged("CCVDate");
                }
            }
        }
        /// <summary>
        /// This column, like CustomerNumber, allows only 20 characters, fewer than most of the
        /// other text columns in the table.
        /// </summary>
        [Column(Storage = "_SupplierNumber", DbType = "NVarChar(20)")]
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
        /// <summary>
        /// NVarChar(MAX) gives the name a far larger limit than the 50-character address lines that
        /// follow.
        /// </summary>
        [Column(Storage = "_SupplierName", DbType = "NVarChar(MAX)")]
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
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
                }
            }
        }
        [Column(Storage = "_SupAccountNumber", DbType = "NVarChar(50)")]
        public string SupAccountNumber
        {
            get
            {
                return this._SupAccountNumber;
            }
            set
            {
                if ((this._SupAccountNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SupAccountNumber = value;
                    this.SendPropertyChanged("SupAccountNumber");
                }
            }
        }
        [Column(Storage = "_SAddress1", DbType = "NVarChar(50)")]
        public string SAddress1
        {
            get
            {
                return this._SAddress1;
            }
            set
            {
                if ((this._SAddress1 != value))
                {
                    this.SendPropertyChanging();
                    this._SAddress1 = value;
                    this.SendPropertyChanged("SAddress1");
                }
            }
        }
        [Column(Storage = "_SAddress2", DbType = "NVarChar(50)")]
        public string SAddress2
        {
            get
            {
                return this._SAddress2;
            }
            set
            {
                if ((this._SAddress2 != value))
                {
                    this.SendPropertyChanging();
                    this._SAddress2 = value;
                    this.SendPropertyChanged("SAddress2");
                }
            }
        }
        [Column(Storage = "_SAddress3", DbType = "NVarChar(50)")]
        public string SAddress3
        {
            get
            {
                return this._SAddress3;
            }
            set
            {
                if ((this._SAddress3 != value))
                {
                    this.SendPropertyChanging();
                    this._SAddress3 = value;
                    this.SendPropertyChanged("SAddress3");
                }
            }
        }
        [Column(Storage = "_SAddress4", DbType = "NVarChar(50)")]
        public string SAddress4
        {
            get
            {
                return this._SAddress4;
            }
            set
            {
                if ((this._SAddress4 != value))
                {
                    this.SendPropertyChanging();
                    this._SAddress4 = value;
                    this.SendPropertyChanged("SAddress4");
                }
            }
        }
        [Column(Storage = "_SAddressCode", DbType = "NVarChar(50)")]
        public string SAddressCode
        {
            get
            {
                return this._SAddressCode;
            }
            set
            {
                if ((this._SAddressCode != value))
                {
                    this.SendPropertyChanging();
                    this._SAddressCode = value;
                    this.SendPropertyChanged("SAddressCode");
                }
            }
        }
        [Column(Storage = "_CustomerNumber", DbType = "NVarChar(20)")]
        public string CustomerNumber
        {
            get
            {
                return this._CustomerNumber;
            }
            set
            {
                if ((this._CustomerNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerNumber = value;
                    this.SendPropertyChanged("CustomerNumber");
                }
            }
        }
        [Column(Storage = "_CustomerName", DbType = "NVarChar(MAX)")]
        public string CustomerName
        {
            get
            {
                return this._CustomerName;
            }
            set
            {
                if ((this._CustomerName != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerName = value;
                    this.SendPropertyChanged("CustomerName");
                }
            }
        }
        [Column(Storage = "_CAddress1", DbType = "NVarChar(50)")]
        public string CAddress1
        {
            get
            {
                return this._CAddress1;
            }
            set
            {
                if ((this._CAddress1 != value))
                {
                    this.SendPropertyChanging();
                    this._CAddress1 = value;
                    this.SendPropertyChanged("CAddress1");
                }
            }
        }
        [Column(Storage = "_CAddress2", DbType = "NVarChar(50)")]
        public string CAddress2
        {
            get
            {
                return this._CAddress2;
            }
            set
            {
                if ((this._CAddress2 != value))
                {
                    this.SendPropertyChanging();
                    this._CAddress2 = value;
                    this.SendPropertyChanged("CAddress2");
                }
            }
        }
        [Column(Storage = "_CAddress3", DbType = "NVarChar(50)")]
        public string CAddress3
        {
            get
            {
                return this._CAddress3;
            }
            set
            {
                if ((this._CAddress3 != value))
                {
                    this.SendPropertyChanging();
                    this._CAddress3 = value;
                    this.SendPropertyChanged("CAddress3");
                }
            }
        }
        [Column(Storage = "_CAddress4", DbType = "NVarChar(50)")]
        public string CAddress4
        {
            get
            {
                return this._CAddress4;
            }
            set
            {
                if ((this._CAddress4 != value))
                {
                    this.SendPropertyChanging();
                    this._CAddress4 = value;
                    this.SendPropertyChanged("CAddress4");
                }
            }
        }
        /// <summary>
        /// NChar(10) is fixed length, so SQL Server pads shorter values with spaces: setting "AB"
        /// stores "AB" followed by eight spaces, and after a reload the property returns the padded
        /// string, which compares unequal to "AB". Values over 10 characters are rejected on
        /// submit.
        /// </summary>
        [Column(Storage = "_CAddressCode", DbType = "NChar(10)")]
        public string CAddressCode
        {
            get
            {
                return this._CAddressCode;
            }
            set
            {
                if ((this._CAddressCode != value))
                {
                    this.SendPropertyChanging();
                    this._CAddressCode = value;
                    this.SendPropertyChanged("CAddressCode");
                }
            }
        }
        /// <summary>
        /// Float maps to a binary double, so decimal amounts are not always held exactly; the
        /// setter compares exactly, so a recomputed value that differs only in its last bit still
        /// raises both events and marks the row as changed.
        /// </summary>
        [Column(Storage = "_SubTotal", DbType = "Float")]
        public double? SubTotal
        {
            get
            {
                return this._SubTotal;
            }
            set
            {
                if ((this._SubTotal != value))
                {
                    this.SendPropertyChanging();
                    this._SubTotal = value;
                    this.SendPropertyChanged("SubTotal");
                }
            }
        }
        [Column(Storage = "_Exclusive", DbType = "Float")]
        public double? Exclusive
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
        [Column(Storage = "_VAT", DbType = "Float")]
        public double? VAT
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
        [Column(Storage = "_Inclusive", DbType = "Float")]
        public double? Inclusive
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
        /// <summary>
        /// Setting NoVat to false while it holds null counts as a change, because the lifted !=
        /// treats null and false as different values.
        /// </summary>
        [Column(Storage = "_NoVat", DbType = "Bit")]
        public bool? NoVat
        {
            get
            {
                return this._NoVat;
            }
            set
            {
                if ((this._NoVat != value))
                {
                    this.SendPropertyChanging();
                    this._NoVat = value;
                    this.SendPropertyChanged("NoVat");
                }
            }
        }
        /// <summary>
        /// NText values cannot be compared with = in SQL Server, so UpdateCheck.Never keeps SNotes
        /// out of the optimistic concurrency WHERE clause that LINQ to SQL builds for updates and
        /// deletes. The other columns keep the default check, so a concurrent edit to any of them
        /// makes SubmitChanges throw a ChangeConflictException, while a concurrent edit to these
        /// notes is not detected.
        /// </summary>
        [Column(Storage = "_SNotes", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string SNotes
        {
            get
            {
                return this._SNotes;
            }
            set
            {
                if ((this._SNotes != value))
                {
                    this.SendPropertyChanging();
                    this._SNotes = value;
                    this.SendPropertyChanged("SNotes");
                }
            }
        }
        /// <summary>
        /// Excluded from conflict checks for the same NText reason as SNotes.
        /// </summary>
        [Column(Storage = "_CNotes", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string CNotes
        {
            get
            {
                return this._CNotes;
            }
            set
            {
                if ((this._CNotes != value))
                {
                    this.SendPropertyChanging();
                    this._CNotes = value;
                    this.SendPropertyChanged("CNotes");
                }
            }
        }
        /// <summary>
        /// Like the other Bit flags, it is stored as SQL NULL, 0 or 1, and a null here writes NULL
        /// rather than 0.
        /// </summary>
        [Column(Storage = "_GINRequired", DbType = "Bit")]
        public bool? GINRequired
        {
            get
            {
                return this._GINRequired;
            }
            set
            {
                if ((this._GINRequired != value))
                {
                    this.SendPropertyChanging();
                    this._GINRequired = value;
                    this.SendPropertyChanged("GINRequired");
                }
            }
        }
        [Column(Storage = "_DISPNoteRequired", DbType = "Bit")]
        public bool? DISPNoteRequired
        {
            get
            {
                return this._DISPNoteRequired;
            }
            set
            {
                if ((this._DISPNoteRequired != value))
                {
                    this.SendPropertyChanging();
                    this._DISPNoteRequired = value;
                    this.SendPropertyChanged("DISPNoteRequired");
                }
            }
        }
        [Column(Storage = "_DISPNotePrinted", DbType = "Bit")]
        public bool? DISPNotePrinted
        {
            get
            {
                return this._DISPNotePrinted;
            }
            set
            {
                if ((this._DISPNotePrinted != value))
                {
                    this.SendPropertyChanging();
                    this._DISPNotePrinted = value;
                    this.SendPropertyChanged("DISPNotePrinted");
                }
            }
        }
        [Column(Storage = "_TransactionClosed", DbType = "Bit")]
        public bool? TransactionClosed
        {
            get
            {
                return this._TransactionClosed;
            }
            set
            {
                if ((this._TransactionClosed != value))
                {
                    this.SendPropertyChanging();
                    this._TransactionClosed = value;
                    this.SendPropertyChanged("TransactionClosed");
                }
            }
        }
        [Column(Storage = "_PONumber", DbType = "NVarChar(50)")]
        public string PONumber
        {
            get
            {
                return this._PONumber;
            }
            set
            {
                if ((this._PONumber != value))
                {
                    this.SendPropertyChanging();
                    this._PONumber = value;
                    this.SendPropertyChanged("PONumber");
                }
            }
        }
        /// <summary>
        /// Nullable like the other optional flags, unlike Posted and Processed below, which have no
        /// null state.
        /// </summary>
        [Column(Storage = "_IsConsignment", DbType = "Bit")]
        public bool? IsConsignment
        {
            get
            {
                return this._IsConsignment;
            }
            set
            {
                if ((this._IsConsignment != value))
                {
                    this.SendPropertyChanging();
                    this._IsConsignment = value;
                    this.SendPropertyChanged("IsConsignment");
                }
            }
        }
        /// <summary>
        /// Because the column is NOT NULL and the property is a plain bool, there is no unset
        /// state; false is both the default and a real stored value.
        /// </summary>
        [Column(Storage = "_Posted", DbType = "Bit NOT NULL")]
        public bool Posted
        {
            get
            {
                return this._Posted;
            }
            set
            {
                if ((this._Posted != value))
                {
                    this.SendPropertyChanging();
                    this._Posted = value;
                    this.SendPropertyChanged("Posted");
                }
            }
        }
        [Column(Storage = "_Processed", DbType = "Bit NOT NULL")]
        public bool Processed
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
        /// <summary>
        /// ProcessedDate is nullable and is not tied to Processed; this class sets neither when the
        /// other changes, so keeping them consistent is left to the caller.
        /// </summary>
        [Column(Storage = "_ProcessedDate", DbType = "DateTime")]
        public DateTime? ProcessedDate
        {
            get
            {
                return this._ProcessedDate;
            }
            set
            {
                if ((this._ProcessedDate != value))
                {
                    this.SendPropertyChanging();
                    this._ProcessedDate = value;
                    this.SendPropertyChanged("ProcessedDate");
                }
            }
        }

        /// <summary>
        /// A DataContext subscribes to PropertyChanging on objects it tracks; with no subscribers
        /// the setters still store values but raise nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after each real change, carrying the property name, for listeners such as UI data
        /// binding.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a derived class can add work to every change. The null test skips raising
        /// when nobody has subscribed. It passes the shared arguments with an empty name, so
        /// listeners learn that something is about to change but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new arguments on each call carrying the changed property's name, unlike
        /// SendPropertyChanging, which reuses one instance.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One shared instance serves every PropertyChanging call, so setters allocate no arguments
        /// object for that event; its property name is empty.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
