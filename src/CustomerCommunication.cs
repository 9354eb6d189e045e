/*
 * Maps a row of dbo.CustomerCommunication to a LINQ to SQL entity. The row holds contact details,
 * a date, two channel flags, subject, body, sender, attachment text, a type and a temporary key.
 * Every setter compares with the current value and, only on a change, raises PropertyChanging,
 * stores the value and raises PropertyChanged with the property name, so a tracking DataContext
 * copies originals before any edit. The identity key is produced by the database and read back
 * after insert.
 */
namespace EldaRia
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    /// <summary>
    /// Handler for all communications send and recieved from the customer.
    /// </summary>
    [Table(Name = "dbo.CustomerCommunication")]
    public class CustomerCommunication : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Is 0 on a new object unless set; after SubmitChanges inserts the row, AutoSync.OnInsert
        /// copies the generated identity here.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Stored as a plain value with no association, so nothing here checks that it matches an
        /// existing customer, and the setter does not enforce the NVarChar(20) limit.
        /// </summary>
        private string _CustomerNumber;

        private string _TelCellNumber;

        private string _EmailAddress;

        private System.Nullable<System.DateTime> _CommDate;

        /// <summary>
        /// TypeSMS and TypeMAIL are independent bits, so a record may have both, one or neither
        /// set; nothing here ties them to whether TelCellNumber or EmailAddress is filled.
        /// </summary>
        private bool _TypeSMS;

        private bool _TypeMAIL;

        private string _Subject;

        private string _Message;

        private string _Sender;

        private string _Attachment;

        private string _Type;

        /// <summary>
        /// Free-form NVarChar(MAX) text with no key, association or generation mapped, so LINQ to
        /// SQL treats it as an ordinary column.
        /// </summary>
        private string _TempKey;

        public CustomerCommunication()
        {
        }

        /// <summary>
        /// One shared, empty-named argument object serves every PropertyChanging raise, since the
        /// tracker needs to know only that the object is about to change, not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }

            set
            {
                // The guard suppresses both events for an unchanged value; assigning 7 over 7
                // raises nothing.
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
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

        [Column(Storage = "_TelCellNumber", DbType = "NVarChar(20)")]
        public string TelCellNumber
        {
            get
            {
                return this._TelCellNumber;
            }

            set
            {
                if ((this._TelCellNumber != value))
                {
                    this.SendPropertyChanging();
                    this._TelCellNumber = value;
                    this.SendPropertyChanged("TelCellNumber");
                }
            }
        }

        [Column(Storage = "_EmailAddress", DbType = "NVarChar(255)")]
        public string EmailAddress
        {
            get
            {
                return this._EmailAddress;
            }

            set
            {
                if ((this._EmailAddress != value))
                {
                    this.SendPropertyChanging();
                    this._EmailAddress = value;
                    this.SendPropertyChanged("EmailAddress");
                }
            }
        }

        [Column(Storage = "_CommDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CommDate
        {
            get
            {
                return this._CommDate;
            }

            set
            {
                // Lifted nullable comparison: null over null is equal and raises nothing, while a
                // date over null, or null over a date, is a change.
                if ((this._CommDate != value))
                {
                    this.SendPropertyChanging();
                    this._CommDate = value;
                    this.SendPropertyChanged("CommDate");
                }
            }
        }

        [Column(Storage = "_TypeSMS", DbType = "Bit NOT NULL")]
        public bool TypeSMS
        {
            get
            {
                return this._TypeSMS;
            }

            set
            {
                if ((this._TypeSMS != value))
                {
                    this.SendPropertyChanging();
                    this._TypeSMS = value;
                    this.SendPropertyChanged("TypeSMS");
                }
            }
        }

        [Column(Storage = "_TypeMAIL", DbType = "Bit NOT NULL")]
        public bool TypeMAIL
        {
            get
            {
                return this._TypeMAIL;
            }

            set
            {
                if ((this._TypeMAIL != value))
                {
                    this.SendPropertyChanging();
                    this._TypeMAIL = value;
                    this.SendPropertyChanged("TypeMAIL");
                }
            }
        }

        [Column(Storage = "_Subject", DbType = "NVarChar(255)")]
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
        /// UpdateCheck.Never excludes this NText column from the optimistic concurrency check on
        /// updates, so a concurrent change to Message alone raises no ChangeConflictException; the
        /// other columns keep the default check.
        /// </summary>
        [Column(Storage = "_Message", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string Message
        {
            get
            {
                return this._Message;
            }

            set
            {
                if ((this._Message != value))
                {
                    this.SendPropertyChanging();
                    this._Message = value;
                    this.SendPropertyChanged("Message");
                }
            }
        }

        [Column(Storage = "_Sender", DbType = "NVarChar(50)")]
        public string Sender
        {
            get
            {
                return this._Sender;
            }

            set
            {
                if ((this._Sender != value))
                {
                    this.SendPropertyChanging();
                    this._Sender = value;
                    this.SendPropertyChanged("Sender");
                }
            }
        }

        /// <summary>
        /// Mapped as NText with UpdateCheck.Never like Message, and with no association to document
        /// rows, so the text is stored as given.
        /// </summary>
        [Column(Storage = "_Attachment", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string Attachment
        {
            get
            {
                return this._Attachment;
            }

            set
            {
                if ((this._Attachment != value))
                {
                    this.SendPropertyChanging();
                    this._Attachment = value;
                    this.SendPropertyChanged("Attachment");
                }
            }
        }

        [Column(Storage = "_Type", DbType = "NVarChar(MAX)")]
        public string Type
        {
            get
            {
                return this._Type;
            }

            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        [Column(Storage = "_TempKey", DbType = "NVarChar(MAX)")]
        public string TempKey
        {
            get
            {
                return this._TempKey;
            }

            set
            {
                if ((this._TempKey != value))
                {
                    this.SendPropertyChanging();
                    this._TempKey = value;
                    this.SendPropertyChanged("TempKey");
                }
            }
        }

        /// <summary>
        /// Virtual so a subclass can extend notification; raising the event before the field
        /// changes is what lets the tracker record the original values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates a new argument per call carrying the changed property's name, such as "Subject",
        /// for bindings and other listeners.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
