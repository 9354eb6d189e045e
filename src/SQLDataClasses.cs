/*
 * Maps four SQL Server tables (dbo.LegalyArmed, dbo.MessageClass, dbo.MessageClassBridge and
 * dbo.MSPBrandGroups) to LINQ to SQL entity classes through Table, Column and Association
 * attributes, so a DataContext can query, track and save their rows. Every scalar setter compares
 * the new value with its backing field and, only when they differ, raises PropertyChanging before
 * the write and PropertyChanged after it; this lets the change tracker learn of an edit before it
 * happens and skip writes that change nothing. MessageClass and MessageClassBridge form a
 * one-to-many pair. The parent's EntitySet callbacks and the child's MessageClass setter call each
 * other, so editing either side updates both the object references and the MessageClassID key.
 * Identity keys are filled in by the database and read back after insert.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    /// <summary>
    /// Entity for one dbo.LegalyArmed row, with no associations. ID is its only key, and there is
    /// no version column, so the other columns keep the default UpdateCheck. On update or delete,
    /// their original values join the WHERE clause as an optimistic concurrency test. Notes is the
    /// one exception.
    /// </summary>
    [Table(Name = "dbo.LegalyArmed")]
    public class LegalyArmed : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields are named by each Column's Storage setting, so LINQ to SQL fills them
        /// directly when it materializes a row, without running the setters or raising change
        /// events.
        /// </summary>
        private string _LegalyArmedNumber;

        private string _CaseNumber;

        private string _CustomerNumber;

        private string _CustomerName;

        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        private string _IDNumber;

        private string _Client;

        private string _Status;

        private string _Type;

        private string _InvoiceNumber;

        private string _OpenedBy;

        /// <summary>
        /// Nullable ints map the nullable Int columns, and null stands for database NULL. The
        /// lifted != in the setters treats null and 0 as different, so switching between them
        /// raises both events.
        /// </summary>
        private int? _Handguns;

        private int? _Rifles;

        private int? _Shotguns;

        private int? _Restricted;

        private int? _Other;

        /// <summary>
        /// Nullable DateTime fields map nullable DateTime columns. DateTime equality compares ticks
        /// only, so a value differing only in Kind counts as unchanged and raises no events.
        /// </summary>
        private DateTime? _TargetDate;

        private DateTime? _StatusDate;

        private DateTime? _DateOpened;

        /// <summary>
        /// Non-nullable bools map Bit NOT NULL columns. A new instance starts with false, so an
        /// insert writes 0 for any flag that was never set.
        /// </summary>
        private bool _Closed;

        private string _Notes;

        /// <summary>
        /// Stays 0 on a new instance until an insert is submitted, when AutoSync.OnInsert copies
        /// the identity value generated by the database into it.
        /// </summary>
        private int _ID;

        private string _Motivator;

        private DateTime? _DateToMotivator;

        private DateTime? _DateClosed;

        private bool _Opened;

        private bool _Motivate;

        private bool _WIP;

        private bool _MTCheck1;

        private bool _MTCheck2;

        private string _MT1Descr;

        private string _MT2Descr;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create instances when it
        /// materializes query results.
        /// </summary>
        public LegalyArmed()
        {
        }

        /// <summary>
        /// Without a Name, the column name is taken from the property name. Without CanBeNull, the
        /// column accepts null, as the NVarChar type without NOT NULL also says.
        /// </summary>
        [Column(Storage = "_LegalyArmedNumber", DbType = "NVarChar(50)")]
        public string LegalyArmedNumber
        {
            get
            {
                return this._LegalyArmedNumber;
            }
            set
            {
                // String != compares by value, so assigning an equal string raises no events and
                // leaves the entity unmodified in the tracker.
                if ((this._LegalyArmedNumber != value))
                {
                    // Must run before the field is written, so a listener such as the change
                    // tracker can still see the old value.
                    this.SendPropertyChanging();
                    this._LegalyArmedNumber = value;
                    // Carries the property name, so data-bound controls can refresh just this
                    // field.
                    this.SendPropertyChanged("LegalyArmedNumber");
                }
            }
        }

        [Column(Storage = "_CaseNumber", DbType = "NVarChar(50)")]
        public string CaseNumber
        {
            get
            {
                return this._CaseNumber;
            }
            set
            {
                if ((this._CaseNumber != value))
                {
                    this.SendPropertyChanging();
                    this._CaseNumber = value;
                    this.SendPropertyChanged("CaseNumber");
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

        [Column(Storage = "_CustomerName", DbType = "NVarChar(50)")]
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

        [Column(Storage = "_Address1", DbType = "NVarChar(50)")]
        public string Address1
        {
            get
            {
                return this._Address1;
            }
            set
            {
                if ((this._Address1 != value))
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
                if ((this._Address2 != value))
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
                if ((this._Address3 != value))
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
                if ((this._Address4 != value))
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
                if ((this._AddressCode != value))
                {
                    this.SendPropertyChanging();
                    this._AddressCode = value;
                    this.SendPropertyChanged("AddressCode");
                }
            }
        }

        [Column(Storage = "_IDNumber", DbType = "NVarChar(50)")]
        public string IDNumber
        {
            get
            {
                return this._IDNumber;
            }
            set
            {
                if ((this._IDNumber != value))
                {
                    this.SendPropertyChanging();
                    this._IDNumber = value;
                    this.SendPropertyChanged("IDNumber");
                }
            }
        }

        /// <summary>
        /// Client is NVarChar(40), narrower than most text columns here, so longer strings fail at
        /// the database when changes are submitted.
        /// </summary>
        [Column(Storage = "_Client", DbType = "NVarChar(40)")]
        public string Client
        {
            get
            {
                return this._Client;
            }
            set
            {
                if ((this._Client != value))
                {
                    this.SendPropertyChanging();
                    this._Client = value;
                    this.SendPropertyChanged("Client");
                }
            }
        }

        [Column(Storage = "_Status", DbType = "NVarChar(50)")]
        public string Status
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

        /// <summary>
        /// NVarChar(MAX) has no length limit, unlike the fixed-width NVarChar columns around it.
        /// </summary>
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

        [Column(Storage = "_InvoiceNumber", DbType = "NVarChar(20)")]
        public string InvoiceNumber
        {
            get
            {
                return this._InvoiceNumber;
            }
            set
            {
                if ((this._InvoiceNumber != value))
                {
                    this.SendPropertyChanging();
                    this._InvoiceNumber = value;
                    this.SendPropertyChanged("InvoiceNumber");
                }
            }
        }

        /// <summary>
        /// OpenedBy allows at most 25 characters in the database.
        /// </summary>
        [Column(Storage = "_OpenedBy", DbType = "NVarChar(25)")]
        public string OpenedBy
        {
            get
            {
                return this._OpenedBy;
            }
            set
            {
                if ((this._OpenedBy != value))
                {
                    this.SendPropertyChanging();
                    this._OpenedBy = value;
                    this.SendPropertyChanged("OpenedBy");
                }
            }
        }

        /// <summary>
        /// Handguns, Rifles, Shotguns, Restricted and Other share this nullable-int pattern. For
        /// example, changing Rifles from null to 0 passes the != test and raises both events.
        /// </summary>
        [Column(Storage = "_Handguns", DbType = "Int")]
        public int? Handguns
        {
            get
            {
                return this._Handguns;
            }
            set
            {
                if ((this._Handguns != value))
                {
                    this.SendPropertyChanging();
                    this._Handguns = value;
                    this.SendPropertyChanged("Handguns");
                }
            }
        }

        [Column(Storage = "_Rifles", DbType = "Int")]
        public int? Rifles
        {
            get
            {
                return this._Rifles;
            }
            set
            {
                if ((this._Rifles != value))
                {
                    this.SendPropertyChanging();
                    this._Rifles = value;
                    this.SendPropertyChanged("Rifles");
                }
            }
        }

        [Column(Storage = "_Shotguns", DbType = "Int")]
        public int? Shotguns
        {
            get
            {
                return this._Shotguns;
            }
            set
            {
                if ((this._Shotguns != value))
                {
                    this.SendPropertyChanging();
                    this._Shotguns = value;
                    this.SendPropertyChanged("Shotguns");
                }
            }
        }

        [Column(Storage = "_Restricted", DbType = "Int")]
        public int? Restricted
        {
            get
            {
                return this._Restricted;
            }
            set
            {
                if ((this._Restricted != value))
                {
                    this.SendPropertyChanging();
                    this._Restricted = value;
                    this.SendPropertyChanged("Restricted");
                }
            }
        }

        [Column(Storage = "_Other", DbType = "Int")]
        public int? Other
        {
            get
            {
                return this._Other;
            }
            set
            {
                if ((this._Other != value))
                {
                    this.SendPropertyChanging();
                    this._Other = value;
                    this.SendPropertyChanged("Other");
                }
            }
        }

        [Column(Storage = "_TargetDate", DbType = "DateTime")]
        public DateTime? TargetDate
        {
            get
            {
                return this._TargetDate;
            }
            set
            {
                if ((this._TargetDate != value))
                {
                    this.SendPropertyChanging();
                    this._TargetDate = value;
                    this.SendPropertyChanged("TargetDate");
                }
            }
        }

        [Column(Storage = "_StatusDate", DbType = "DateTime")]
        public DateTime? StatusDate
        {
            get
            {
                return this._StatusDate;
            }
            set
            {
                if ((this._StatusDate != value))
                {
                    this.SendPropertyChanging();
                    this._StatusDate = value;
                    this.SendPropertyChanged("StatusDate");
                }
            }
        }

        [Column(Storage = "_DateOpened", DbType = "DateTime")]
        public DateTime? DateOpened
        {
            get
            {
                return this._DateOpened;
            }
            set
            {
                if ((this._DateOpened != value))
                {
                    this.SendPropertyChanging();
                    this._DateOpened = value;
                    this.SendPropertyChanged("DateOpened");
                }
            }
        }

        /// <summary>
        /// Closed and the other Bit NOT NULL flags below can never be null in either C# or the
        /// database.
        /// </summary>
        [Column(Storage = "_Closed", DbType = "Bit NOT NULL")]
        public bool Closed
        {
            get
            {
                return this._Closed;
            }
            set
            {
                if ((this._Closed != value))
                {
                    this.SendPropertyChanging();
                    this._Closed = value;
                    this.SendPropertyChanged("Closed");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves Notes out of the concurrency WHERE clause, because SQL Server
        /// cannot compare NText values with =. An edit made elsewhere to Notes therefore does not
        /// cause a conflict here.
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
                if ((this._Notes != value))
                {
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// IsDbGenerated keeps ID out of the INSERT column list. AutoSync.OnInsert reads the new
        /// identity back after SubmitChanges, and IsPrimaryKey makes ID the value by which the
        /// DataContext tracks identity.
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
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// CanBeNull=false and NOT NULL mean Motivator must hold a string before an insert is
        /// submitted. The backing field starts as null in a new instance.
        /// </summary>
        [Column(Storage = "_Motivator", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Motivator
        {
            get
            {
                return this._Motivator;
            }
            set
            {
                if ((this._Motivator != value))
                {
                    this.SendPropertyChanging();
                    this._Motivator = value;
                    this.SendPropertyChanged("Motivator");
                }
            }
        }

        /// <summary>
        /// DateToMotivator and DateClosed are independent nullable columns. Setting Motivate or
        /// Closed does not fill them in.
        /// </summary>
        [Column(Storage = "_DateToMotivator", DbType = "DateTime")]
        public DateTime? DateToMotivator
        {
            get
            {
                return this._DateToMotivator;
            }
            set
            {
                if ((this._DateToMotivator != value))
                {
                    this.SendPropertyChanging();
                    this._DateToMotivator = value;
                    this.SendPropertyChanged("DateToMotivator");
                }
            }
        }

        [Column(Storage = "_DateClosed", DbType = "DateTime")]
        public DateTime? DateClosed
        {
            get
            {
                return this._DateClosed;
            }
            set
            {
                if ((this._DateClosed != value))
                {
                    this.SendPropertyChanging();
                    this._DateClosed = value;
                    this.SendPropertyChanged("DateClosed");
                }
            }
        }

        [Column(Storage = "_Opened", DbType = "Bit NOT NULL")]
        public bool Opened
        {
            get
            {
                return this._Opened;
            }
            set
            {
                if ((this._Opened != value))
                {
                    this.SendPropertyChanging();
                    this._Opened = value;
                    this.SendPropertyChanged("Opened");
                }
            }
        }

        [Column(Storage = "_Motivate", DbType = "Bit NOT NULL")]
        public bool Motivate
        {
            get
            {
                return this._Motivate;
            }
            set
            {
                if ((this._Motivate != value))
                {
                    this.SendPropertyChanging();
                    this._Motivate = value;
                    this.SendPropertyChanged("Motivate");
                }
            }
        }

        [Column(Storage = "_WIP", DbType = "Bit NOT NULL")]
        public bool WIP
        {
            get
            {
                return this._WIP;
            }
            set
            {
                if ((this._WIP != value))
                {
                    this.SendPropertyChanging();
                    this._WIP = value;
                    this.SendPropertyChanged("WIP");
                }
            }
        }

        [Column(Storage = "_MTCheck1", DbType = "Bit NOT NULL")]
        public bool MTCheck1
        {
            get
            {
                return this._MTCheck1;
            }
            set
            {
                if ((this._MTCheck1 != value))
                {
                    this.SendPropertyChanging();
                    this._MTCheck1 = value;
                    this.SendPropertyChanged("MTCheck1");
                }
            }
        }

        [Column(Storage = "_MTCheck2", DbType = "Bit NOT NULL")]
        public bool MTCheck2
        {
            get
            {
                return this._MTCheck2;
            }
            set
            {
                if ((this._MTCheck2 != value))
                {
                    this.SendPropertyChanging();
                    this._MTCheck2 = value;
                    this.SendPropertyChanged("MTCheck2");
                }
            }
        }

        [Column(Storage = "_MT1Descr", DbType = "NVarChar(MAX)")]
        public string MT1Descr
        {
            get
            {
                return this._MT1Descr;
            }
            set
            {
                if ((this._MT1Descr != value))
                {
                    this.SendPropertyChanging();
                    this._MT1Descr = value;
                    this.SendPropertyChanged("MT1Descr");
                }
            }
        }

        [Column(Storage = "_MT2Descr", DbType = "NVarChar(MAX)")]
        public string MT2Descr
        {
            get
            {
                return this._MT2Descr;
            }
            set
            {
                if ((this._MT2Descr != value))
                {
                    this.SendPropertyChanging();
                    this._MT2Descr = value;
                    this.SendPropertyChanged("MT2Descr");
                }
            }
        }

        /// <summary>
        /// Raised by SendPropertyChanging from every setter, before any field is written.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised by SendPropertyChanged after a field has been written, with the property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only tells listeners that something is about to change. The shared args carry an empty
        /// property name, which by convention means the property is not specified. No event is
        /// raised when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a new PropertyChangedEventArgs on every call, because each call carries a
        /// different property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One static args instance serves every SendPropertyChanging call on this type, so nothing
        /// is allocated per edit. Its empty name is the same for every property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Parent entity for dbo.MessageClass. It owns two child collections, MessageClassBridges and
    /// UserMessages, and keeps their back-references in step through the callbacks wired in the
    /// constructor.
    /// </summary>
    [Table(Name = "dbo.MessageClass")]
    public class MessageClass : INotifyPropertyChanging, INotifyPropertyChanged
    {      
        /// <summary>
        /// Identity key. It is the ThisKey side of both associations below, so children's foreign
        /// keys copy this value.
        /// </summary>
        private int _ID;
        
        /// <summary>
        /// The property is named MessageClass1 because a C# member cannot share its enclosing
        /// type's name. The Column Name maps it back to the MessageClass column.
        /// </summary>
        private string _MessageClass1;
        
        /// <summary>
        /// Children whose MessageClassID equals this ID. The set's attach and detach callbacks keep
        /// each child's reference consistent.
        /// </summary>
        private EntitySet<MessageClassBridge> _MessageClassBridges;
        
        private EntitySet<UserMessage> _UserMessages;
        
        /// <summary>
        /// Each EntitySet gets an add callback and a remove callback. Adding a child to a set runs
        /// the matching attach_ method, and removing one runs detach_.
        /// </summary>
        public MessageClass()
        {
            this._MessageClassBridges = new EntitySet<MessageClassBridge>(new Action<MessageClassBridge>(this.attach_MessageClassBridges), new Action<MessageClassBridge>(this.detach_MessageClassBridges));
            this._UserMessages = new EntitySet<UserMessage>(new Action<UserMessage>(this.attach_UserMessages), new Action<UserMessage>(this.detach_UserMessages));
        }
              
        /// <summary>
        /// Same identity pattern as LegalyArmed.ID: generated by the database and read back after
        /// insert.
        /// </summary>
        [Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
        /// Nullable NVarChar(255) column named MessageClass in the table.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="MessageClass", Storage="_MessageClass1", DbType="NVarChar(255)")]
        public string MessageClass1
        {
            get
            {
                return this._MessageClass1;
            }
            set
            {
                if ((this._MessageClass1 != value))
                {
                    this.SendPropertyChanging();
                    this._MessageClass1 = value;
                    this.SendPropertyChanged("MessageClass1");
                }
            }
        }

        /// <summary>
        /// One-to-many link from this ID to MessageClassBridge.MessageClassID. The child side
        /// declares the foreign key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="MessageClass_MessageClassBridge", Storage="_MessageClassBridges", ThisKey="ID", OtherKey="MessageClassID")]
        public EntitySet<MessageClassBridge> MessageClassBridges
        {
            get
            {
                return this._MessageClassBridges;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set object, so
                // the callbacks wired in the constructor stay in effect for the new items.
                this._MessageClassBridges.Assign(value);
            }
        }

        /// <summary>
        /// One-to-many link from this ID to UserMessage.MessageID. The child's back-reference
        /// property is MessageClass1.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="MessageClass_UserMessage", Storage="_UserMessages", ThisKey="ID", OtherKey="MessageID")]
        public EntitySet<UserMessage> UserMessages
        {
            get
            {
                return this._UserMessages;
            }
            set
            {
                // Same as MessageClassBridges: contents are replaced, and the set object with its
                // callbacks is kept.
                this._UserMessages.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same shared-args pattern as LegalyArmed. The attach and detach callbacks also call it,
        /// so adding or removing a child counts as a change to the parent.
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
        
        /// <summary>
        /// Runs when a bridge is added to MessageClassBridges. Setting its MessageClass runs the
        /// bridge's setter, which records this parent and copies this ID into the bridge's
        /// MessageClassID. For example, a parent with ID 4 gives the bridge MessageClassID 4.
        /// </summary>
        private void attach_MessageClassBridges(MessageClassBridge entity)
        {
            this.SendPropertyChanging();
            entity.MessageClass = this;
        }
        
        /// <summary>
        /// Runs when a bridge is removed from the set. Its MessageClass setter then clears the
        /// reference and resets MessageClassID to 0.
        /// </summary>
        private void detach_MessageClassBridges(MessageClassBridge entity)
        {
            this.SendPropertyChanging();
            entity.MessageClass = null;
        }
        
        /// <summary>
        /// Runs when a UserMessage is added to UserMessages and points that child's MessageClass1
        /// back at this parent.
        /// </summary>
        private void attach_UserMessages(UserMessage entity)
        {
            this.SendPropertyChanging();
            entity.MessageClass1 = this;
        }
        
        /// <summary>
        /// Runs when a UserMessage is removed and clears that child's MessageClass1 reference.
        /// </summary>
        private void detach_UserMessages(UserMessage entity)
        {
            this.SendPropertyChanging();
            entity.MessageClass1 = null;
        }
        
        /// <summary>
        /// Shared per type, as in the other entities. It is not shared across classes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Child of MessageClass and parent of DefaultMessage. ID and MessageClassID are both marked
    /// IsPrimaryKey, so LINQ to SQL identifies a row by the pair.
    /// </summary>
    [Table(Name = "dbo.MessageClassBridge")]
    public class MessageClassBridge : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _ID;

        /// <summary>
        /// Foreign-key column holding the parent's ID. The MessageClass setter writes it directly,
        /// and the MessageClassID setter refuses changes once a parent reference exists.
        /// </summary>
        private int _MessageClassID;
        
        private string _MessageSubClass;
        
        /// <summary>
        /// Children linked by this ID. The attach and detach callbacks set each child's
        /// MessageClassBridge reference.
        /// </summary>
        private EntitySet<DefaultMessage> _DefaultMessages;

        /// <summary>
        /// Holds the referenced parent. HasLoadedOrAssignedValue tells whether a parent has been
        /// loaded or assigned, and the key setter checks it.
        /// </summary>
        private EntityRef<MessageClass> _MessageClass;

        public MessageClassBridge()
        {
            this._DefaultMessages = new EntitySet<DefaultMessage>(new Action<DefaultMessage>(this.attach_DefaultMessages), new Action<DefaultMessage>(this.detach_DefaultMessages));
            // A default EntityRef has no loaded or assigned value, so MessageClassID may still be
            // set directly until a parent is attached.
            this._MessageClass = default(EntityRef<MessageClass>);
        }

        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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
        /// Part of the composite key and also the foreign key to MessageClass.ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageClassID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int MessageClassID
        {
            get
            {
                return this._MessageClassID;
            }
            set
            {
                if ((this._MessageClassID != value))
                {
                    // Once a parent is loaded or assigned, the raw key cannot be changed apart
                    // from the reference; change MessageClass instead. For example, with a parent
                    // of ID 5 attached, setting 7 throws, while setting 5 returns early at the
                    // equality test.
                    if (this._MessageClass.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MessageClassID = value;
                    this.SendPropertyChanged("MessageClassID");
                }
            }
        }

        /// <summary>
        /// NOT NULL text column. It must hold a string before insert, because the field starts as
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageSubClass", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string MessageSubClass
        {
            get
            {
                return this._MessageSubClass;
            }
            set
            {
                if ((this._MessageSubClass != value))
                {
                    this.SendPropertyChanging();
                    this._MessageSubClass = value;
                    this.SendPropertyChanged("MessageSubClass");
                }
            }
        }

        /// <summary>
        /// One-to-many link from this ID to DefaultMessage.MessageSubClass, the column on the child
        /// side.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="MessageClassBridge_DefaultMessage", Storage="_DefaultMessages", ThisKey="ID", OtherKey="MessageSubClass")]
        public EntitySet<DefaultMessage> DefaultMessages
        {
            get
            {
                return this._DefaultMessages;
            }
            set
            {
                // Replaces the contents and keeps the set object, so the attach and detach
                // callbacks still apply.
                this._DefaultMessages.Assign(value);
            }
        }

        /// <summary>
        /// Foreign-key side of MessageClass_MessageClassBridge, the same Name as the parent's
        /// association, pairing MessageClassID with MessageClass.ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="MessageClass_MessageClassBridge", Storage="_MessageClass", ThisKey="MessageClassID", OtherKey="ID", IsForeignKey=true)]
        public MessageClass MessageClass
        {
            get
            {
                return this._MessageClass.Entity;
            }
            set
            {
                // Captured before anything changes, so the old parent can be detached below.
                MessageClass previousValue = this._MessageClass.Entity;
                // The second test lets an assignment go ahead even when it matches Entity, as long
                // as nothing has been loaded or assigned yet.
                if (((previousValue != value) 
                            || (this._MessageClass.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference first makes the nested call harmless. Remove runs
                        // the parent's detach callback, which sets MessageClass = null again; by
                        // then both old and new are null and a value is assigned, so the setter
                        // does nothing.
                        this._MessageClass.Entity = null;
                        previousValue.MessageClassBridges.Remove(this);
                    }
                    // Assigning through the EntityRef, even null, marks it as assigned, and later
                    // MessageClassID writes will throw.
                    this._MessageClass.Entity = value;
                    if ((value != null))
                    {
                        // Add runs the parent's attach callback, which sets MessageClass = this
                        // again. That nested call finds the same value already assigned and does
                        // nothing.
                        value.MessageClassBridges.Add(this);
                        // Copies the parent's key into the field without the MessageClassID
                        // setter, which would throw now that a reference is assigned. A parent
                        // with ID 12 gives MessageClassID 12.
                        this._MessageClassID = value.ID;
                    }
                    else
                    {
                        // Without a parent, the key falls back to 0.
                        this._MessageClassID = default(int);
                    }
                    // Only the MessageClass name is announced, even though MessageClassID changed
                    // too; the key field was written directly, without its own events.
                    this.SendPropertyChanged("MessageClass");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same shared-args pattern. The DefaultMessages callbacks call it too, so editing that set
        /// marks this bridge as changing.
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

        /// <summary>
        /// Runs when a DefaultMessage is added to the set and points that child's
        /// MessageClassBridge back at this bridge.
        /// </summary>
        private void attach_DefaultMessages(DefaultMessage entity)
        {
            this.SendPropertyChanging();
            entity.MessageClassBridge = this;
        }

        /// <summary>
        /// Runs when a DefaultMessage is removed from the set and clears that child's
        /// MessageClassBridge reference.
        /// </summary>
        private void detach_DefaultMessages(DefaultMessage entity)
        {
            this.SendPropertyChanging();
            entity.MessageClassBridge = null;
        }

        /// <summary>
        /// Shared per type, holding an empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Standalone entity for dbo.MSPBrandGroups, with no associations. The key is the pair GroupID
    /// and BrandID, and only GroupID is generated by the database.
    /// </summary>
    [Table(Name = "dbo.MSPBrandGroups")]
    public class MSPBrandGroup : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _GroupID;
        
        private int _BrandID;
        
        /// <summary>
        /// Nullable, so a group may have no section. Changing between null and a number raises both
        /// events.
        /// </summary>
        private int? _SectionID;
        
        private string _InventoryGroup;
        
        public MSPBrandGroup()
        {
        }
        
        /// <summary>
        /// Identity part of the composite key, read back after insert through AutoSync.OnInsert.
        /// </summary>
        [Column(Storage="_GroupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int GroupID
        {
            get
            {
                return this._GroupID;
            }
            set
            {
                if ((this._GroupID != value))
                {
                    this.SendPropertyChanging();
                    this._GroupID = value;
                    this.SendPropertyChanged("GroupID");
                }
            }
        }

        /// <summary>
        /// Not generated, so the caller must set BrandID before insert. It starts as 0, which would
        /// otherwise be stored.
        /// </summary>
        [Column(Storage="_BrandID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int BrandID
        {
            get
            {
                return this._BrandID;
            }
            set
            {
                if ((this._BrandID != value))
                {
                    this.SendPropertyChanging();
                    this._BrandID = value;
                    this.SendPropertyChanged("BrandID");
                }
            }
        }

        [Column(Storage="_SectionID", DbType="Int")]
        public int? SectionID
        {
            get
            {
                return this._SectionID;
            }
            set
            {
                if ((this._SectionID != value))
                {
                    this.SendPropertyChanging();
                    this._SectionID = value;
                    this.SendPropertyChanged("SectionID");
                }
            }
        }
        
        /// <summary>
        /// Nullable NVarChar(255) text. An equal string raises no events.
        /// </summary>
        [Column(Storage="_InventoryGroup", DbType="NVarChar(255)")]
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

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same shared-args pattern as the other entities. The tracker is told of an edit but not
        /// which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Sends the changed property's name to PropertyChanged listeners after the write.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// One instance per type, shared by all MSPBrandGroup objects.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
