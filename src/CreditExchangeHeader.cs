/*
 * Maps one row of the dbo.CreditExchangeHeader table to a LINQ to SQL entity. The row holds an
 * exchange's identifying numbers, dates, customer and address copies, amount totals and status
 * flags, and owns two child collections, credit lines and invoice lines, both joined on
 * CreditExchangeNumber. Every property setter follows the same order: compare with the current
 * value, raise PropertyChanging, store the value, then raise PropertyChanged with the property's
 * name. A tracking DataContext therefore learns of each edit before it happens. The constructor
 * wires attach and detach callbacks into both child sets so that a line added or removed has its
 * back-reference set to or cleared from this header.
 */
namespace EldaRia
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    /// <summary>
    /// Handler for Credit Notes that is exchanged for an invoice.
    /// </summary>
    [Table(Name = "dbo.CreditExchangeHeader")]
    public class CreditExchangeHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Is 0 on a new object unless set; once SubmitChanges inserts the row, the ID column
        /// mapping has LINQ to SQL write the database-generated identity back here.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Serves both as a required column and as the key both child associations match on, so
        /// this value is what ties each credit and invoice line to this header.
        /// </summary>
        private string _CreditExchangeNumber;

        private string _InvoiceNumber;

        /// <summary>
        /// Nullable, so a header with no recorded date holds null rather than a default date; the
        /// same holds for the other two date fields.
        /// </summary>
        private System.Nullable<System.DateTime> _InvInvoiceDate;

        private string _PaymentType;

        private string _NewInvoiceNumber;

        private System.Nullable<System.DateTime> _ExchInvDate;

        private string _UserName;

        private System.Nullable<System.DateTime> _CreditExchangeDate;

        private string _CustomerNumber;

        private string _CustomerName;

        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        private string _Warehouse;

        private string _Salesman;

        private string _Notes;

        /// <summary>
        /// NoVat and IsWholeSale are independent bits stored as assigned; nothing in this class
        /// derives one from the other or applies either to the amounts.
        /// </summary>
        private bool _NoVat;

        private bool _IsWholeSale;

        /// <summary>
        /// The six credit and invoice amounts and TotalExchange are stored exactly as assigned; no
        /// setter here recomputes any of them from the others, so a caller that changes one amount
        /// must update any related total itself.
        /// </summary>
        private double _ExclusiveCred;

        private double _VATCred;

        private double _InclusiveCred;

        private double _ExclusiveInv;

        private double _VATInv;

        private double _InclusiveInv;

        private double _TotalExchange;

        /// <summary>
        /// Closed and Invoiced are separate flags; no code here links them to each other, to the
        /// amounts or to NewInvoiceNumber.
        /// </summary>
        private bool _Closed;

        private bool _Invoiced;

        private string _PaymentMethod;

        /// <summary>
        /// Created once in the constructor and never replaced; the property setter copies new
        /// contents into this same instance, so the callbacks passed at construction stay attached.
        /// </summary>
        private EntitySet<CreditExchangeCreditLine> _CreditExchangeCreditLines;

        /// <summary>
        /// Same lifecycle as the credit-line set, for invoice lines; both sets join on
        /// CreditExchangeNumber.
        /// </summary>
        private EntitySet<CreditExchangeInvoiceLine> _CreditExchangeInvoiceLines;

        public CreditExchangeHeader()
        {
            // The two Actions are invoked by each EntitySet when a line is added to or removed
            // from it, keeping every line's CreditExchangeHeader reference in step with set
            // membership.
            this._CreditExchangeCreditLines = new EntitySet<CreditExchangeCreditLine>(new Action<CreditExchangeCreditLine>(this.attach_CreditExchangeCreditLines), new Action<CreditExchangeCreditLine>(this.detach_CreditExchangeCreditLines));
            this._CreditExchangeInvoiceLines = new EntitySet<CreditExchangeInvoiceLine>(new Action<CreditExchangeInvoiceLine>(this.attach_CreditExchangeInvoiceLines), new Action<CreditExchangeInvoiceLine>(this.detach_CreditExchangeInvoiceLines));
        }

        /// <summary>
        /// Shared by every PropertyChanging raise: the argument carries an empty property name, so
        /// one instance serves all properties and no allocation happens per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// LINQ to SQL's change tracker listens to this event to copy the object's original values
        /// before the first modification, which is why every setter raises it before storing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// AutoSync.OnInsert makes LINQ to SQL read the database-generated identity back into ID
        /// after the insert, so code should not assign it for new rows.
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
                // The equality guard suppresses both events when the value is unchanged; assigning
                // 5 over 5 raises nothing.
                if (this._ID != value)
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false marks the column as required in the mapping, but the setter itself
        /// does not reject null. Because both child associations join on this value, changing it
        /// here does not alter any line already in the two sets.
        /// </summary>
        [Column(Storage = "_CreditExchangeNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string CreditExchangeNumber
        {
            get
            {
                return this._CreditExchangeNumber;
            }

            set
            {
                if (this._CreditExchangeNumber != value)
                {
                    this.SendPropertyChanging();
                    this._CreditExchangeNumber = value;
                    this.SendPropertyChanged("CreditExchangeNumber");
                }
            }
        }

        [Column(Storage = "_InvoiceNumber", DbType = "NVarChar(50)")]
        public string InvoiceNumber
        {
            get
            {
                return this._InvoiceNumber;
            }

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

        /// <summary>
        /// Lifted nullable comparison: null over null counts as equal and raises nothing, while a
        /// date over null, or null over a date, counts as a change.
        /// </summary>
        [Column(Storage = "_InvInvoiceDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> InvInvoiceDate
        {
            get
            {
                return this._InvInvoiceDate;
            }

            set
            {
                if (this._InvInvoiceDate != value)
                {
                    this.SendPropertyChanging();
                    this._InvInvoiceDate = value;
                    this.SendPropertyChanged("InvInvoiceDate");
                }
            }
        }

        /// <summary>
        /// NChar(20) is fixed length, so a value read back from SQL Server comes padded with
        /// trailing spaces to 20 characters. Comparing it with an unpadded string, including in
        /// this setter's guard, treats the two as different.
        /// </summary>
        [Column(Storage = "_PaymentType", DbType = "NChar(20)")]
        public string PaymentType
        {
            get
            {
                return this._PaymentType;
            }

            set
            {
                if (this._PaymentType != value)
                {
                    this.SendPropertyChanging();
                    this._PaymentType = value;
                    this.SendPropertyChanged("PaymentType");
                }
            }
        }

        [Column(Storage = "_NewInvoiceNumber", DbType = "NVarChar(50)")]
        public string NewInvoiceNumber
        {
            get
            {
                return this._NewInvoiceNumber;
            }

            set
            {
                if (this._NewInvoiceNumber != value)
                {
                    this.SendPropertyChanging();
                    this._NewInvoiceNumber = value;
                    this.SendPropertyChanged("NewInvoiceNumber");
                }
            }
        }

        [Column(Storage = "_ExchInvDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ExchInvDate
        {
            get
            {
                return this._ExchInvDate;
            }

            set
            {
                if (this._ExchInvDate != value)
                {
                    this.SendPropertyChanging();
                    this._ExchInvDate = value;
                    this.SendPropertyChanged("ExchInvDate");
                }
            }
        }

        [Column(Storage = "_UserName", DbType = "NVarChar(50)")]
        public string UserName
        {
            get
            {
                return this._UserName;
            }

            set
            {
                if (this._UserName != value)
                {
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                }
            }
        }

        [Column(Storage = "_CreditExchangeDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CreditExchangeDate
        {
            get
            {
                return this._CreditExchangeDate;
            }

            set
            {
                if (this._CreditExchangeDate != value)
                {
                    this.SendPropertyChanging();
                    this._CreditExchangeDate = value;
                    this.SendPropertyChanged("CreditExchangeDate");
                }
            }
        }

        /// <summary>
        /// Customer and address columns are plain copies, not an association; nothing here keeps
        /// them in step with any customer record, and the setters do not enforce the NVarChar(50)
        /// length.
        /// </summary>
        [Column(Storage = "_CustomerNumber", DbType = "NVarChar(50)")]
        public string CustomerNumber
        {
            get
            {
                return this._CustomerNumber;
            }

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

        [Column(Storage = "_CustomerName", DbType = "NVarChar(50)")]
        public string CustomerName
        {
            get
            {
                return this._CustomerName;
            }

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

        [Column(Storage = "_Address1", DbType = "NVarChar(50)")]
        public string Address1
        {
            get
            {
                return this._Address1;
            }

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

        [Column(Storage = "_Address2", DbType = "NVarChar(50)")]
        public string Address2
        {
            get
            {
                return this._Address2;
            }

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

        [Column(Storage = "_Address3", DbType = "NVarChar(50)")]
        public string Address3
        {
            get
            {
                return this._Address3;
            }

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

        [Column(Storage = "_Address4", DbType = "NVarChar(50)")]
        public string Address4
        {
            get
            {
                return this._Address4;
            }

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

        [Column(Storage = "_AddressCode", DbType = "NVarChar(50)")]
        public string AddressCode
        {
            get
            {
                return this._AddressCode;
            }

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

        [Column(Storage = "_Warehouse", DbType = "NVarChar(50)")]
        public string Warehouse
        {
            get
            {
                return this._Warehouse;
            }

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

        [Column(Storage = "_Salesman", DbType = "NVarChar(50)")]
        public string Salesman
        {
            get
            {
                return this._Salesman;
            }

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
        /// UpdateCheck.Never leaves this NText column out of the optimistic concurrency check LINQ
        /// to SQL adds to UPDATE statements, so a concurrent change to Notes alone raises no
        /// ChangeConflictException; the other columns keep the default check.
        /// </summary>
        [Column(Storage = "_Notes", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string Notes
        {
            get
            {
                return this._Notes;
            }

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

        [Column(Storage = "_NoVat", DbType = "Bit NOT NULL")]
        public bool NoVat
        {
            get
            {
                return this._NoVat;
            }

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

        [Column(Storage = "_IsWholeSale", DbType = "Bit NOT NULL")]
        public bool IsWholeSale
        {
            get
            {
                return this._IsWholeSale;
            }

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
        /// Float maps to double, so amounts carry binary rounding: 0.1 + 0.2 stored here is
        /// 0.30000000000000004. The != guard compares exact values, so a recomputed total differing
        /// only in the last digit still raises both events. NaN never equals itself, so assigning
        /// NaN raises them every time.
        /// </summary>
        [Column(Storage = "_ExclusiveCred", DbType = "Float NOT NULL")]
        public double ExclusiveCred
        {
            get
            {
                return this._ExclusiveCred;
            }

            set
            {
                if (this._ExclusiveCred != value)
                {
                    this.SendPropertyChanging();
                    this._ExclusiveCred = value;
                    this.SendPropertyChanged("ExclusiveCred");
                }
            }
        }

        [Column(Storage = "_VATCred", DbType = "Float NOT NULL")]
        public double VATCred
        {
            get
            {
                return this._VATCred;
            }

            set
            {
                if (this._VATCred != value)
                {
                    this.SendPropertyChanging();
                    this._VATCred = value;
                    this.SendPropertyChanged("VATCred");
                }
            }
        }

        [Column(Storage = "_InclusiveCred", DbType = "Float NOT NULL")]
        public double InclusiveCred
        {
            get
            {
                return this._InclusiveCred;
            }

            set
            {
                if (this._InclusiveCred != value)
                {
                    this.SendPropertyChanging();
                    this._InclusiveCred = value;
                    this.SendPropertyChanged("InclusiveCred");
                }
            }
        }

        [Column(Storage = "_ExclusiveInv", DbType = "Float NOT NULL")]
        public double ExclusiveInv
        {
            get
            {
                return this._ExclusiveInv;
            }

            set
            {
                if (this._ExclusiveInv != value)
                {
                    this.SendPropertyChanging();
                    this._ExclusiveInv = value;
                    this.SendPropertyChanged("ExclusiveInv");
                }
            }
        }

        [Column(Storage = "_VATInv", DbType = "Float NOT NULL")]
        public double VATInv
        {
            get
            {
                return this._VATInv;
            }

            set
            {
                if (this._VATInv != value)
                {
                    this.SendPropertyChanging();
                    this._VATInv = value;
                    this.SendPropertyChanged("VATInv");
                }
            }
        }

        [Column(Storage = "_InclusiveInv", DbType = "Float NOT NULL")]
        public double InclusiveInv
        {
            get
            {
                return this._InclusiveInv;
            }

            set
            {
                if (this._InclusiveInv != value)
                {
                    this.SendPropertyChanging();
                    this._InclusiveInv = value;
                    this.SendPropertyChanged("InclusiveInv");
                }
            }
        }

        [Column(Storage = "_TotalExchange", DbType = "Float NOT NULL")]
        public double TotalExchange
        {
            get
            {
                return this._TotalExchange;
            }

            set
            {
                if (this._TotalExchange != value)
                {
                    this.SendPropertyChanging();
                    this._TotalExchange = value;
                    this.SendPropertyChanged("TotalExchange");
                }
            }
        }

        [Column(Storage = "_Closed", DbType = "Bit NOT NULL")]
        public bool Closed
        {
            get
            {
                return this._Closed;
            }

            set
            {
                if (this._Closed != value)
                {
                    this.SendPropertyChanging();
                    this._Closed = value;
                    this.SendPropertyChanged("Closed");
                }
            }
        }

        [Column(Storage = "_Invoiced", DbType = "Bit NOT NULL")]
        public bool Invoiced
        {
            get
            {
                return this._Invoiced;
            }

            set
            {
                if (this._Invoiced != value)
                {
                    this.SendPropertyChanging();
                    this._Invoiced = value;
                    this.SendPropertyChanged("Invoiced");
                }
            }
        }

        /// <summary>
        /// A required fixed-length column: values read back are padded with spaces to 10
        /// characters, and the setter neither trims the value nor checks its length or null.
        /// </summary>
        [Column(Storage = "_PaymentMethod", DbType = "NChar(10) NOT NULL", CanBeNull = false)]
        public string PaymentMethod
        {
            get
            {
                return this._PaymentMethod;
            }

            set
            {
                if (this._PaymentMethod != value)
                {
                    this.SendPropertyChanging();
                    this._PaymentMethod = value;
                    this.SendPropertyChanged("PaymentMethod");
                }
            }
        }

        /// <summary>
        /// A line belongs to this header when its CreditExchangeNumber equals this one's; the join
        /// does not use ID. For an object loaded through a DataContext with deferred loading, the
        /// set is filled from the database on first access.
        /// </summary>
        [Association(Name = "CreditExchangeHeader_CreditExchangeCreditLine", Storage = "_CreditExchangeCreditLines", ThisKey = "CreditExchangeNumber", OtherKey = "CreditExchangeNumber")]
        public EntitySet<CreditExchangeCreditLine> CreditExchangeCreditLines
        {
            get
            {
                return this._CreditExchangeCreditLines;
            }

            set
            {
                // Assign copies the given lines into the existing set instead of swapping the
                // field, so the attach and detach callbacks wired in the constructor remain in
                // force for this set.
                this._CreditExchangeCreditLines.Assign(value);
            }
        }

        /// <summary>
        /// Invoice lines join on the same CreditExchangeNumber key as credit lines, so one header
        /// number owns both collections.
        /// </summary>
        [Association(Name = "CreditExchangeHeader_CreditExchangeInvoiceLine", Storage = "_CreditExchangeInvoiceLines", ThisKey = "CreditExchangeNumber", OtherKey = "CreditExchangeNumber")]
        public EntitySet<CreditExchangeInvoiceLine> CreditExchangeInvoiceLines
        {
            get
            {
                return this._CreditExchangeInvoiceLines;
            }

            set
            {
                this._CreditExchangeInvoiceLines.Assign(value);
            }
        }

        /// <summary>
        /// Raised before a field changes so a tracking DataContext can capture original values. It
        /// is virtual so a subclass can extend it, but an override that skips raising the event
        /// would leave the tracker uninformed of edits.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates a fresh argument per call because, unlike the changing event, it carries the
        /// specific property name, for example "VATInv" when that setter runs.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Invoked by the credit-line set when a line is added. PropertyChanging is raised first so
        /// the tracker sees this header change, then the line's back-reference is pointed at this
        /// header so both sides agree.
        /// </summary>
        private void attach_CreditExchangeCreditLines(CreditExchangeCreditLine entity)
        {
            this.SendPropertyChanging();
            entity.CreditExchangeHeader = this;
        }

        /// <summary>
        /// Invoked when a line leaves the set; clearing the line's back-reference stops it from
        /// still pointing at this header after removal.
        /// </summary>
        private void detach_CreditExchangeCreditLines(CreditExchangeCreditLine entity)
        {
            this.SendPropertyChanging();
            entity.CreditExchangeHeader = null;
        }

        /// <summary>
        /// Same pairing as the credit-line callbacks, applied to invoice lines added to their set.
        /// </summary>
        private void attach_CreditExchangeInvoiceLines(CreditExchangeInvoiceLine entity)
        {
            this.SendPropertyChanging();
            entity.CreditExchangeHeader = this;
        }

        /// <summary>
        /// Clears the removed invoice line's back-reference, mirroring the credit-line detach.
        /// </summary>
        private void detach_CreditExchangeInvoiceLines(CreditExchangeInvoiceLine entity)
        {
            this.SendPropertyChanging();
            entity.CreditExchangeHeader = null;
        }
    }
}
