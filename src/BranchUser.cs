/*
 * Maps rows of dbo.BranchUsers to BranchUser objects for LINQ to SQL, holding a staff member's
 * contact details, a from/to time pair for weekdays, Saturday, Sunday and after hours,
 * availability flags for the last three, and active and support flags. Each column is kept in a
 * private field behind a property. A property's setter compares the new value with the stored one
 * and, only when they differ, raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property name. A DataContext or a bound view that subscribes to these
 * two events learns of every edit in that order.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    /// <summary>
    /// No Column attribute below gives a Name, so each column is matched by the property's own
    /// name.
    /// </summary>
    [Table(Name = "dbo.BranchUsers")]
    public class BranchUser : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name goes to every PropertyChanging listener,
        /// so those listeners learn that some field of this record is about to change but not which
        /// one; PropertyChanged, by contrast, always carries the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing fields start at their type defaults until a query fills them or a caller sets
        /// the properties: 0 for ints, null for strings, TimeSpan.Zero for times and false for
        /// flags.
        /// </summary>
        private int _Id;

        /// <summary>
        /// A plain NOT NULL int with no association declared in this class.
        /// </summary>
        private int _UserID;

        /// <summary>
        /// String fields start null even though their columns are NOT NULL with CanBeNull = false,
        /// so a new record needs each of them set before it is inserted.
        /// </summary>
        private string _Username;

        private string _Name;

        private string _Email;

        private string _CellNumber;

        private string _Department;

        /// <summary>
        /// Times map to SQL time columns; for example, 08:30 is held as a TimeSpan of 8 hours 30
        /// minutes. Nothing here orders a From value against its To value, so a range of 22:00 to
        /// 06:00 is stored exactly as given.
        /// </summary>
        private TimeSpan _WeekDayHoursFrom;

        private TimeSpan _WeekDayHoursTo;

        private TimeSpan _SaturdayFrom;

        private TimeSpan _SaturdayTo;

        /// <summary>
        /// Saturday, Sunday and after hours each pair a time range with an availability flag;
        /// weekday hours have no such flag.
        /// </summary>
        private bool _SaturdayAvailable;

        private TimeSpan _SundayFrom;

        private TimeSpan _SundayTo;

        private bool _SundayAvailable;

        private TimeSpan _AfterHoursFrom;

        private TimeSpan _AfterHoursTo;

        private bool _AfterHoursAvailable;

        private bool _IsActive;

        private bool _AllowSupport;

        /// <summary>
        /// Leaves every field at its default. Because each Column names a Storage field, LINQ to
        /// SQL fills loaded rows by writing those fields directly, so loading a row raises no
        /// change events.
        /// </summary>
        public BranchUser()
        {
        }

        /// <summary>
        /// The database assigns this identity key on insert (IsDbGenerated), and AutoSync.OnInsert
        /// copies it back into _Id after the insert, so a new record reads 0 until it has been
        /// submitted.
        /// </summary>
        [Column(Storage = "_Id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The equality guard keeps repeated assignment free of side effects: setting Id to
                // 5 when it already holds 5 raises neither event.
                if ((_Id != value))
                {
                    // PropertyChanging fires before the field is written, so a listener such as a
                    // DataContext can still read the old value and keep it as the original.
                    SendPropertyChanging();
                    _Id = value;
                    SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage = "_UserID", DbType = "Int NOT NULL")]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                if ((_UserID != value))
                {
                    SendPropertyChanging();
                    _UserID = value;
                    SendPropertyChanged("UserID");
                }
            }
        }

        /// <summary>
        /// The NVarChar(50) length is not checked by the setter; a longer string is accepted here
        /// and reaches only the database.
        /// </summary>
        [Column(Storage = "_Username", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Username
        {
            get
            {
                return _Username;
            }
            set
            {
                // For strings, != compares content rather than references, so assigning an equal
                // but separate string raises no events.
                if ((_Username != value))
                {
                    SendPropertyChanging();
                    _Username = value;
                    SendPropertyChanged("Username");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if ((_Name != value))
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                }
            }
        }

        [Column(Storage = "_Email", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                if ((_Email != value))
                {
                    SendPropertyChanging();
                    _Email = value;
                    SendPropertyChanged("Email");
                }
            }
        }

        [Column(Storage = "_CellNumber", DbType = "NVarChar(15) NOT NULL", CanBeNull = false)]
        public string CellNumber
        {
            get
            {
                return _CellNumber;
            }
            set
            {
                if ((_CellNumber != value))
                {
                    SendPropertyChanging();
                    _CellNumber = value;
                    SendPropertyChanged("CellNumber");
                }
            }
        }

        [Column(Storage = "_Department", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string Department
        {
            get
            {
                return _Department;
            }
            set
            {
                if ((_Department != value))
                {
                    SendPropertyChanging();
                    _Department = value;
                    SendPropertyChanged("Department");
                }
            }
        }

        [Column(Storage = "_WeekDayHoursFrom", DbType = "Time NOT NULL")]
        public TimeSpan WeekDayHoursFrom
        {
            get
            {
                return _WeekDayHoursFrom;
            }
            set
            {
                // TimeSpan equality compares ticks, so 09:00 and 09:00 plus one tick count as
                // different and raise both events.
                if ((_WeekDayHoursFrom != value))
                {
                    SendPropertyChanging();
                    _WeekDayHoursFrom = value;
                    SendPropertyChanged("WeekDayHoursFrom");
                }
            }
        }

        [Column(Storage = "_WeekDayHoursTo", DbType = "Time NOT NULL")]
        public TimeSpan WeekDayHoursTo
        {
            get
            {
                return _WeekDayHoursTo;
            }
            set
            {
                if ((_WeekDayHoursTo != value))
                {
                    SendPropertyChanging();
                    _WeekDayHoursTo = value;
                    SendPropertyChanged("WeekDayHoursTo");
                }
            }
        }

        [Column(Storage = "_SaturdayFrom", DbType = "Time NOT NULL")]
        public TimeSpan SaturdayFrom
        {
            get
            {
                return _SaturdayFrom;
            }
            set
            {
                if ((_SaturdayFrom != value))
                {
                    SendPropertyChanging();
                    _SaturdayFrom = value;
                    SendPropertyChanged("SaturdayFrom");
                }
            }
        }

        [Column(Storage = "_SaturdayTo", DbType = "Time NOT NULL")]
        public TimeSpan SaturdayTo
        {
            get
            {
                return _SaturdayTo;
            }
            set
            {
                if ((_SaturdayTo != value))
                {
                    SendPropertyChanging();
                    _SaturdayTo = value;
                    SendPropertyChanged("SaturdayTo");
                }
            }
        }

        /// <summary>
        /// Bit columns map to bool, and like every setter this one notifies only on a real flip,
        /// for example false to true.
        /// </summary>
        [Column(Storage = "_SaturdayAvailable", DbType = "Bit NOT NULL")]
        public bool SaturdayAvailable
        {
            get
            {
                return _SaturdayAvailable;
            }
            set
            {
                if ((_SaturdayAvailable != value))
                {
                    SendPropertyChanging();
                    _SaturdayAvailable = value;
                    SendPropertyChanged("SaturdayAvailable");
                }
            }
        }

        [Column(Storage = "_SundayFrom", DbType = "Time NOT NULL")]
        public TimeSpan SundayFrom
        {
            get
            {
                return _SundayFrom;
            }
            set
            {
                if ((_SundayFrom != value))
                {
                    SendPropertyChanging();
                    _SundayFrom = value;
                    SendPropertyChanged("SundayFrom");
                }
            }
        }

        [Column(Storage = "_SundayTo", DbType = "Time NOT NULL")]
        public TimeSpan SundayTo
        {
            get
            {
                return _SundayTo;
            }
            set
            {
                if ((_SundayTo != value))
                {
                    SendPropertyChanging();
                    _SundayTo = value;
                    SendPropertyChanged("SundayTo");
                }
            }
        }

        [Column(Storage = "_SundayAvailable", DbType = "Bit NOT NULL")]
        public bool SundayAvailable
        {
            get
            {
                return _SundayAvailable;
            }
            set
            {
                if ((_SundayAvailable != value))
                {
                    SendPropertyChanging();
                    _SundayAvailable = value;
                    SendPropertyChanged("SundayAvailable");
                }
            }
        }

        [Column(Storage = "_AfterHoursFrom", DbType = "Time NOT NULL")]
        public TimeSpan AfterHoursFrom
        {
            get
            {
                return _AfterHoursFrom;
            }
            set
            {
                if ((_AfterHoursFrom != value))
                {
                    SendPropertyChanging();
                    _AfterHoursFrom = value;
                    SendPropertyChanged("AfterHoursFrom");
                }
            }
        }

        [Column(Storage = "_AfterHoursTo", DbType = "Time NOT NULL")]
        public TimeSpan AfterHoursTo
        {
            get
            {
                return _AfterHoursTo;
            }
            set
            {
                if ((_AfterHoursTo != value))
                {
                    SendPropertyChanging();
                    _AfterHoursTo = value;
                    SendPropertyChanged("AfterHoursTo");
                }
            }
        }

        [Column(Storage = "_AfterHoursAvailable", DbType = "Bit NOT NULL")]
        public bool AfterHoursAvailable
        {
            get
            {
                return _AfterHoursAvailable;
            }
            set
            {
                if ((_AfterHoursAvailable != value))
                {
                    SendPropertyChanging();
                    _AfterHoursAvailable = value;
                    SendPropertyChanged("AfterHoursAvailable");
                }
            }
        }

        [Column(Storage = "_IsActive", DbType = "Bit NOT NULL")]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                if ((_IsActive != value))
                {
                    SendPropertyChanging();
                    _IsActive = value;
                    SendPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// As with every property in this class, the flag is only stored and reported; nothing in
        /// this class reads it.
        /// </summary>
        [Column(Storage = "_AllowSupport", DbType = "Bit NOT NULL")]
        public bool AllowSupport
        {
            get
            {
                return _AllowSupport;
            }
            set
            {
                if ((_AllowSupport != value))
                {
                    SendPropertyChanging();
                    _AllowSupport = value;
                    SendPropertyChanged("AllowSupport");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this before writing its field. It does nothing when there are no
        /// subscribers, and it is virtual so a derived record can add steps around the
        /// notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this builds fresh arguments for each call carrying the
        /// property's name, for example "SaturdayTo", so listeners can refresh just that value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
