/*
 * Maps rows of dbo.Notifications to Notification objects for LINQ to SQL, with one private field
 * per column and ColumnAttribute naming that field as Storage, so values loaded from the database
 * bypass the setters. Each setter does nothing when the value is unchanged. Otherwise it calls the
 * partial Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged with
 * the property name and calls the Changed hook. A DataContext uses these events to track which
 * notifications were edited before SubmitChanges. No member sets or checks one field from another,
 * so Attended, AttendedBy and DateFinalized change only when assigned.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Notifications")]
    public partial class Notification : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single args object with an empty name is shared by all instances, so PropertyChanging
        /// never identifies the property and allocates nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The identity key stays 0 on a new object until SubmitChanges inserts the row and
        /// AutoSync.OnInsert reads the generated value back.
        /// </summary>
        private int _id;

        private string _FromBranch;

        private System.DateTime _DateCreate;

        private string _CreatedByUser;

        /// <summary>
        /// DateTime fields start at DateTime.MinValue, in year 1. SQL datetime begins in 1753, so
        /// AttendByDate and DateFinalized need a real date before the row is stored. DateCreate
        /// maps to SQL date, which accepts year 1.
        /// </summary>
        private System.DateTime _AttendByDate;

        private string _ForUser;

        private string _NotificationType;

        private string _TransactionNumber;

        private bool _Attended;

        private string _AttendedBy;

        private System.DateTime _DateFinalized;

        private string _Itemcode;

        private string _AliasItemcode;

        private string _Barcode;

        /// <summary>
        /// LinkedID is a plain int with no association mapped, so nothing here loads or validates
        /// the row it may refer to.
        /// </summary>
        private int _LinkedID;

        /// <summary>
        /// No body for these hooks appears in this class. The compiler removes calls to any hook
        /// that another partial part does not implement.
        /// </summary>
        partial void OnidChanging(int value);
        partial void OnidChanged();
        partial void OnFromBranchChanging(string value);
        partial void OnFromBranchChanged();
        partial void OnDateCreateChanging(System.DateTime value);
        partial void OnDateCreateChanged();
        partial void OnCreatedByUserChanging(string value);
        partial void OnCreatedByUserChanged();
        partial void OnAttendByDateChanging(System.DateTime value);
        partial void OnAttendByDateChanged();
        partial void OnForUserChanging(string value);
        partial void OnForUserChanged();
        partial void OnNotificationTypeChanging(string value);
        partial void OnNotificationTypeChanged();
        partial void OnTransactionNumberChanging(string value);
        partial void OnTransactionNumberChanged();
        partial void OnAttendedChanging(bool value);
        partial void OnAttendedChanged();
        partial void OnAttendedByChanging(string value);
        partial void OnAttendedByChanged();
        partial void OnDateFinalizedChanging(System.DateTime value);
        partial void OnDateFinalizedChanged();
        partial void OnItemcodeChanging(string value);
        partial void OnItemcodeChanged();
        partial void OnAliasItemcodeChanging(string value);
        partial void OnAliasItemcodeChanged();
        partial void OnBarcodeChanging(string value);
        partial void OnBarcodeChanged();
        partial void OnLinkedIDChanging(int value);
        partial void OnLinkedIDChanged();

        /// <summary>
        /// The constructor is empty and no OnCreated hook is declared, so every field keeps its
        /// default: null strings, false, 0 and DateTime.MinValue.
        /// </summary>
        public Notification()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Integer comparison means that reassigning the current id raises no hook or
                // event.
                if ((this._id != value))
                {
                    this.OnidChanging(value);
                    this.SendPropertyChanging();
                    this._id = value;
                    // The literal must equal the property name, because binding listeners match
                    // PropertyChanged on this string.
                    this.SendPropertyChanged("id");
                    this.OnidChanged();
                }
            }
        }

        /// <summary>
        /// FromBranch is NVarChar(10), so it is not padded like an NChar column. The setter does
        /// not check length and leaves the 10-character limit to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FromBranch", DbType = "NVarChar(10) NOT NULL", CanBeNull = false)]
        public string FromBranch
        {
            get
            {
                return this._FromBranch;
            }
            set
            {
                if ((this._FromBranch != value))
                {
                    this.OnFromBranchChanging(value);
                    this.SendPropertyChanging();
                    this._FromBranch = value;
                    this.SendPropertyChanged("FromBranch");
                    this.OnFromBranchChanged();
                }
            }
        }

        /// <summary>
        /// This is mapped to SQL date, so any time of day assigned to DateCreate is dropped on the
        /// round trip, and 09:15 on a day reads back as midnight.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateCreate", DbType = "Date NOT NULL")]
        public System.DateTime DateCreate
        {
            get
            {
                return this._DateCreate;
            }
            set
            {
                // DateTime != compares ticks and ignores Kind, so switching Kind alone counts as
                // no change.
                if ((this._DateCreate != value))
                {
                    this.OnDateCreateChanging(value);
                    this.SendPropertyChanging();
                    this._DateCreate = value;
                    this.SendPropertyChanged("DateCreate");
                    this.OnDateCreateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreatedByUser", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string CreatedByUser
        {
            get
            {
                return this._CreatedByUser;
            }
            set
            {
                if ((this._CreatedByUser != value))
                {
                    this.OnCreatedByUserChanging(value);
                    this.SendPropertyChanging();
                    this._CreatedByUser = value;
                    this.SendPropertyChanged("CreatedByUser");
                    this.OnCreatedByUserChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AttendByDate", DbType = "DateTime NOT NULL")]
        public System.DateTime AttendByDate
        {
            get
            {
                return this._AttendByDate;
            }
            set
            {
                if ((this._AttendByDate != value))
                {
                    this.OnAttendByDateChanging(value);
                    this.SendPropertyChanging();
                    this._AttendByDate = value;
                    this.SendPropertyChanged("AttendByDate");
                    this.OnAttendByDateChanged();
                }
            }
        }

        /// <summary>
        /// ForUser allows up to 100 characters, twice the width of CreatedByUser and AttendedBy.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ForUser", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string ForUser
        {
            get
            {
                return this._ForUser;
            }
            set
            {
                if ((this._ForUser != value))
                {
                    this.OnForUserChanging(value);
                    this.SendPropertyChanging();
                    this._ForUser = value;
                    this.SendPropertyChanged("ForUser");
                    this.OnForUserChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NotificationType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string NotificationType
        {
            get
            {
                return this._NotificationType;
            }
            set
            {
                // String != is ordinal and case-sensitive, so a type that differs only in letter
                // case counts as a change.
                if ((this._NotificationType != value))
                {
                    this.OnNotificationTypeChanging(value);
                    this.SendPropertyChanging();
                    this._NotificationType = value;
                    this.SendPropertyChanged("NotificationType");
                    this.OnNotificationTypeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransactionNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
                    this.OnTransactionNumberChanging(value);
                    this.SendPropertyChanging();
                    this._TransactionNumber = value;
                    this.SendPropertyChanged("TransactionNumber");
                    this.OnTransactionNumberChanged();
                }
            }
        }

        /// <summary>
        /// Setting Attended does not touch AttendedBy or DateFinalized. Callers must set those
        /// separately if they are to match.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Attended", DbType = "Bit NOT NULL")]
        public bool Attended
        {
            get
            {
                return this._Attended;
            }
            set
            {
                if ((this._Attended != value))
                {
                    this.OnAttendedChanging(value);
                    this.SendPropertyChanging();
                    this._Attended = value;
                    this.SendPropertyChanged("Attended");
                    this.OnAttendedChanged();
                }
            }
        }

        /// <summary>
        /// AttendedBy starts as null although it is mapped NOT NULL, and the setter accepts null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AttendedBy", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string AttendedBy
        {
            get
            {
                return this._AttendedBy;
            }
            set
            {
                if ((this._AttendedBy != value))
                {
                    this.OnAttendedByChanging(value);
                    this.SendPropertyChanging();
                    this._AttendedBy = value;
                    this.SendPropertyChanged("AttendedBy");
                    this.OnAttendedByChanged();
                }
            }
        }

        /// <summary>
        /// DateFinalized maps to SQL datetime, which keeps the time of day, unlike DateCreate.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateFinalized", DbType = "DateTime NOT NULL")]
        public System.DateTime DateFinalized
        {
            get
            {
                return this._DateFinalized;
            }
            set
            {
                if ((this._DateFinalized != value))
                {
                    this.OnDateFinalizedChanging(value);
                    this.SendPropertyChanging();
                    this._DateFinalized = value;
                    this.SendPropertyChanged("DateFinalized");
                    this.OnDateFinalizedChanged();
                }
            }
        }

        /// <summary>
        /// Itemcode and AliasItemcode are unlimited NVarChar(MAX), while Barcode is capped at 50
        /// characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Itemcode", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string Itemcode
        {
            get
            {
                return this._Itemcode;
            }
            set
            {
                if ((this._Itemcode != value))
                {
                    this.OnItemcodeChanging(value);
                    this.SendPropertyChanging();
                    this._Itemcode = value;
                    this.SendPropertyChanged("Itemcode");
                    this.OnItemcodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AliasItemcode", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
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
                    this.OnAliasItemcodeChanging(value);
                    this.SendPropertyChanging();
                    this._AliasItemcode = value;
                    this.SendPropertyChanged("AliasItemcode");
                    this.OnAliasItemcodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Barcode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
                    this.OnBarcodeChanging(value);
                    this.SendPropertyChanging();
                    this._Barcode = value;
                    this.SendPropertyChanged("Barcode");
                    this.OnBarcodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LinkedID", DbType = "Int NOT NULL ")]
        public int LinkedID
        {
            get
            {
                return this._LinkedID;
            }
            set
            {
                if ((this._LinkedID != value))
                {
                    this.OnLinkedIDChanging(value);
                    this.SendPropertyChanging();
                    this._LinkedID = value;
                    this.SendPropertyChanged("LinkedID");
                    this.OnLinkedIDChanged();
                }
            }
        }

        /// <summary>
        /// This event is raised with the shared empty-name args before any column is written.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The method is protected virtual so a subclass can change how the pre-change notice is
        /// sent. When no handler is attached, it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// This builds a new args object per call, because each one carries the changed property's
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
