/*
 * Maps two SQL Server tables, dbo.Training_Book and dbo.Training_Booking, to LINQ to SQL entity
 * classes with one property per column. Each property reads and writes a private field. The Column
 * attribute's Storage setting lets LINQ to SQL fill that field directly when it reads rows, so
 * loading data raises no events. Setting a property from code goes through the setter, which skips
 * equal values and otherwise raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name. LINQ to SQL change tracking listens to
 * PropertyChanging on entities that implement it, which is why that event must fire before the
 * field is written.
 */
namespace EldaRia
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;

    /// <summary>
    /// Entity for dbo.Training_Book. ID is its only key and is generated by the database; the other
    /// four columns all accept NULL.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Training_Book")]
    public class Training_Book : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every PropertyChanging raise passes this one shared argument with an empty property
        /// name, so no argument is allocated per change. Listeners therefore cannot learn from this
        /// event alone which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;
        private string _TrainingBook;
        private string _Description;
        private System.Nullable<bool> _Serialized;
        private System.Nullable<int> _Course_ID;

        /// <summary>
        /// Identity primary key. IsDbGenerated means the database assigns the value on insert, and
        /// AutoSync.OnInsert makes LINQ to SQL read it back into _ID after submitting, without
        /// going through this setter. An unsaved instance holds 0.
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
                // The equality guard keeps an assignment of the current value from raising either
                // event, so listeners only hear about real changes. For example, setting ID from 7
                // to 7 does nothing.
                if ((this._ID != value))
                {
                    // Changing is raised while the field still holds the old value, because a
                    // listener that snapshots the entity at this point needs the pre-change state.
                    // Moving it after the assignment would hand that listener the new value
                    // instead.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Nullable text column limited to 50 characters. The setter does not check length, so an
        /// over-long string is only rejected by the database when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrainingBook", DbType="NVarChar(50)")]
        public string TrainingBook
        {
            get
            {
                return this._TrainingBook;
            }
            set
            {
                // String inequality compares contents ordinally and case-sensitively. Changing
                // "Abc" to "abc" raises both events, and so does changing null to "", since null
                // and an empty string differ.
                if ((this._TrainingBook != value))
                {
                    this.SendPropertyChanging();
                    this._TrainingBook = value;
                    this.SendPropertyChanged("TrainingBook");
                }
            }
        }

        /// <summary>
        /// Mapped to NVarChar(MAX), so unlike the other text columns in these classes it has no
        /// fixed length limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX)")]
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
        /// Nullable bool with three states: null, false and true. The lifted inequality treats null
        /// and false as different, so going from null to false raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serialized", DbType="Bit")]
        public System.Nullable<bool> Serialized
        {
            get
            {
                return this._Serialized;
            }
            set
            {
                if ((this._Serialized != value))
                {
                    this.SendPropertyChanging();
                    this._Serialized = value;
                    this.SendPropertyChanged("Serialized");
                }
            }
        }

        /// <summary>
        /// A plain nullable integer column. No association is declared, so LINQ to SQL neither
        /// loads a related row nor checks that one exists.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Course_ID", DbType="Int")]
        public System.Nullable<int> Course_ID
        {
            get
            {
                return this._Course_ID;
            }
            set
            {
                // Worked case: with _Course_ID null, assigning null compares equal and raises
                // nothing. Assigning 5 raises PropertyChanging, stores 5, then raises
                // PropertyChanged("Course_ID").
                if ((this._Course_ID != value))
                {
                    this.SendPropertyChanging();
                    this._Course_ID = value;
                    this.SendPropertyChanged("Course_ID");
                }
            }
        }

        /// <summary>
        /// Raised before a property value changes; its argument always carries an empty property
        /// name.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a property value changes, carrying the name literal passed by the setter,
        /// e.g. "Course_ID".
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can add work on every change; an override that skips the base call
        /// silences PropertyChanging for all properties. With no subscribers, the null check makes
        /// the call a no-op.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new arguments on each call because the name varies. Each setter passes its name
        /// as a string literal, so renaming a property needs that literal updated to keep listeners
        /// matching.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Entity for dbo.Training_Booking. Only ID is required and it is generated by the database;
    /// every other column accepts NULL.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Training_Booking")]
    public class Training_Booking : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Same shared empty-name argument as in Training_Book; each class holds its own static
        /// instance.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;
        private string _TrainingNumber;
        private string _TrainingType;
        private string _Description;
        private string _Location;
        private string _Subject;
        private string _CustomerName;
        private string _CustomerNumber;
        private string _CustomerIDNo;
        private string _CustomerCell;
        private string _CustomerMail;
        private System.Nullable<System.DateTime> _StartDate;
        private System.Nullable<System.DateTime> _EndDate;
        private System.Nullable<System.TimeSpan> _BookingTime;
        private System.Nullable<bool> _Status;
        private System.Nullable<bool> _AllDay;
        private string _Label;
        private System.Nullable<int> _ResourceID;
        private string _RecurrenceInfo;
        private string _ReminderInfo;
        private string _InvoiceRef;
        private string _QuotationRef;
        private string _Instructor;

        /// <summary>
        /// Same identity pattern as Training_Book.ID: the database assigns it on insert and
        /// AutoSync.OnInsert copies it into _ID, leaving 0 on unsaved instances.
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
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// TrainingNumber is text limited to 15 characters, not a numeric type. It keeps leading
        /// zeros and sorts as text, so "10" comes before "9".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrainingNumber", DbType="NVarChar(15)")]
        public string TrainingNumber
        {
            get
            {
                return this._TrainingNumber;
            }
            set
            {
                // Every setter in both classes follows this block: compare, raise changing,
                // assign, raise changed. A copy for a new column must keep that order and pass the
                // new property's exact name.
                if ((this._TrainingNumber != value))
                {
                    this.SendPropertyChanging();
                    this._TrainingNumber = value;
                    this.SendPropertyChanged("TrainingNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrainingType", DbType="NVarChar(20)")]
        public string TrainingType
        {
            get
            {
                return this._TrainingType;
            }
            set
            {
                if ((this._TrainingType != value))
                {
                    this.SendPropertyChanging();
                    this._TrainingType = value;
                    this.SendPropertyChanged("TrainingType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NVarChar(30)")]
        public string Location
        {
            get
            {
                return this._Location;
            }
            set
            {
                if ((this._Location != value))
                {
                    this.SendPropertyChanging();
                    this._Location = value;
                    this.SendPropertyChanged("Location");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Subject", DbType="NVarChar(30)")]
        public string Subject
        {
            get
            {
                return this._Subject;
            }
            set
            {
                if ((this._Subject != value))
                {
                    this.SendPropertyChanging();
                    this._Subject = value;
                    this.SendPropertyChanged("Subject");
                }
            }
        }

        /// <summary>
        /// The customer columns have different limits: 20 for name and number, 15 for ID number and
        /// cell, 50 for mail. None of the setters enforces them; the database rejects longer values
        /// at submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(20)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerIDNo", DbType="NVarChar(15)")]
        public string CustomerIDNo
        {
            get
            {
                return this._CustomerIDNo;
            }
            set
            {
                if ((this._CustomerIDNo != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerIDNo = value;
                    this.SendPropertyChanged("CustomerIDNo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCell", DbType="NVarChar(15)")]
        public string CustomerCell
        {
            get
            {
                return this._CustomerCell;
            }
            set
            {
                if ((this._CustomerCell != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerCell = value;
                    this.SendPropertyChanged("CustomerCell");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerMail", DbType="NVarChar(50)")]
        public string CustomerMail
        {
            get
            {
                return this._CustomerMail;
            }
            set
            {
                if ((this._CustomerMail != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerMail = value;
                    this.SendPropertyChanged("CustomerMail");
                }
            }
        }

        /// <summary>
        /// StartDate and EndDate map to SQL datetime, whose lower bound lies well above
        /// DateTime.MinValue, so an unset DateTime assigned here fails at submit, while null is
        /// stored as NULL. Nothing in this class requires EndDate to be on or after StartDate.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> StartDate
        {
            get
            {
                return this._StartDate;
            }
            set
            {
                if ((this._StartDate != value))
                {
                    this.SendPropertyChanging();
                    this._StartDate = value;
                    this.SendPropertyChanged("StartDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> EndDate
        {
            get
            {
                return this._EndDate;
            }
            set
            {
                if ((this._EndDate != value))
                {
                    this.SendPropertyChanging();
                    this._EndDate = value;
                    this.SendPropertyChanged("EndDate");
                }
            }
        }

        /// <summary>
        /// A TimeSpan mapped to SQL time, which holds only values from zero up to just under 24
        /// hours. A negative span or one of a day or more, such as 25 hours, cannot be stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookingTime", DbType="Time")]
        public System.Nullable<System.TimeSpan> BookingTime
        {
            get
            {
                return this._BookingTime;
            }
            set
            {
                if ((this._BookingTime != value))
                {
                    this.SendPropertyChanging();
                    this._BookingTime = value;
                    this.SendPropertyChanged("BookingTime");
                }
            }
        }

        /// <summary>
        /// Status and AllDay are three-state. Code reading them must handle null, for example with
        /// GetValueOrDefault().
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Bit")]
        public System.Nullable<bool> Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if ((this._Status != value))
                {
                    this.SendPropertyChanging();
                    this._Status = value;
                    this.SendPropertyChanged("Status");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllDay", DbType="Bit")]
        public System.Nullable<bool> AllDay
        {
            get
            {
                return this._AllDay;
            }
            set
            {
                if ((this._AllDay != value))
                {
                    this.SendPropertyChanging();
                    this._AllDay = value;
                    this.SendPropertyChanged("AllDay");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label", DbType="NVarChar(20)")]
        public string Label
        {
            get
            {
                return this._Label;
            }
            set
            {
                if ((this._Label != value))
                {
                    this.SendPropertyChanging();
                    this._Label = value;
                    this.SendPropertyChanged("Label");
                }
            }
        }

        /// <summary>
        /// Another plain nullable integer with no association declared, so no related row is loaded
        /// or checked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResourceID", DbType="Int")]
        public System.Nullable<int> ResourceID
        {
            get
            {
                return this._ResourceID;
            }
            set
            {
                if ((this._ResourceID != value))
                {
                    this.SendPropertyChanging();
                    this._ResourceID = value;
                    this.SendPropertyChanged("ResourceID");
                }
            }
        }

        /// <summary>
        /// RecurrenceInfo and ReminderInfo are kept as opaque text of at most 50 characters; this
        /// class does not parse or validate their contents.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecurrenceInfo", DbType="NVarChar(50)")]
        public string RecurrenceInfo
        {
            get
            {
                return this._RecurrenceInfo;
            }
            set
            {
                if ((this._RecurrenceInfo != value))
                {
                    this.SendPropertyChanging();
                    this._RecurrenceInfo = value;
                    this.SendPropertyChanged("RecurrenceInfo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderInfo", DbType="NVarChar(50)")]
        public string ReminderInfo
        {
            get
            {
                return this._ReminderInfo;
            }
            set
            {
                if ((this._ReminderInfo != value))
                {
                    this.SendPropertyChanging();
                    this._ReminderInfo = value;
                    this.SendPropertyChanged("ReminderInfo");
                }
            }
        }

        /// <summary>
        /// InvoiceRef and QuotationRef are free text up to 50 characters, with no link to another
        /// table declared here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceRef", DbType="NVarChar(50)")]
        public string InvoiceRef
        {
            get
            {
                return this._InvoiceRef;
            }
            set
            {
                if ((this._InvoiceRef != value))
                {
                    this.SendPropertyChanging();
                    this._InvoiceRef = value;
                    this.SendPropertyChanged("InvoiceRef");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuotationRef", DbType="NVarChar(50)")]
        public string QuotationRef
        {
            get
            {
                return this._QuotationRef;
            }
            set
            {
                if ((this._QuotationRef != value))
                {
                    this.SendPropertyChanging();
                    this._QuotationRef = value;
                    this.SendPropertyChanged("QuotationRef");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Instructor", DbType="NVarChar(30)")]
        public string Instructor
        {
            get
            {
                return this._Instructor;
            }
            set
            {
                if ((this._Instructor != value))
                {
                    this.SendPropertyChanging();
                    this._Instructor = value;
                    this.SendPropertyChanged("Instructor");
                }
            }
        }

        /// <summary>
        /// Raised before any property of a booking changes, always with an empty property name.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same behaviour as Training_Book.SendPropertyChanging: a no-op without subscribers, and
        /// overridable per subclass.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates fresh arguments per call so each PropertyChanged carries the setter's own name
        /// literal.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
