/*
 * Maps one row of the dbo.CustFALicense table to an object through LINQ to SQL attributes. The row
 * holds a customer's licence details, the firearm's type, make, model and calibre, and the serial
 * numbers and makes of its barrel, receiver and frame. Each public property is backed by the
 * private field named in its Column attribute's Storage, so the mapper fills fields directly when
 * it loads rows, while code that assigns a property goes through its setter. Every setter compares
 * the new value with the stored one and, only when they differ, raises PropertyChanging, writes
 * the field, then raises PropertyChanged with the property's name.
 */
namespace EldaRia
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    [Table(Name="dbo.CustFALicense")]
    public class CustFALicense : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every instance and every SendPropertyChanging call, so raising the changing
        /// event allocates nothing; its property name is empty, so handlers learn that some
        /// property of the sender is about to change but not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// Identity key; it stays 0 on a new object until an insert reads the database-assigned
        /// value back, as AutoSync.OnInsert asks.
        /// </summary>
        private int _Id;
        /// <summary>
        /// The text backing fields start as null, because the constructor sets nothing, yet each
        /// maps to a NOT NULL NVarChar column, so every one needs a value before the row is
        /// inserted.
        /// </summary>
        private string _CustomerNumber;
        private string _LicenseNumber;
        private string _Section;
        /// <summary>
        /// The DateTime backing fields start at DateTime.MinValue, which is below the earliest
        /// value the SQL DateTime type can hold, so the issue, expiry and create dates must be set
        /// before an insert.
        /// </summary>
        private DateTime _IssueDate;
        private DateTime _ExpiryDate;
        private string _SerialNumber;
        private string _FAType;
        private string _FAMake;
        private string _FAModel;
        private string _FACalibre;
        private string _BarrelSerialNumber;
        private string _BarrelMake;
        private string _ReceiverSerialNumber;
        private string _ReceiverMake;
        private string _FrameSerialNumber;
        private string _FrameMake;
        private string _IDNumber;
        private DateTime _CreateDate;

        /// <summary>
        /// Leaves every field at its default; nothing is validated or filled in here.
        /// </summary>
        public CustFALicense()
        {
        }

        /// <summary>
        /// Because Storage names _Id, rows loaded by LINQ to SQL fill the field directly without
        /// running this setter or raising events; IsDbGenerated leaves the value to the identity
        /// column on insert.
        /// </summary>
        [Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Id
        {
            get => 
                this._Id;
            set
            {
                // Assigning the value already held raises no events and so does not mark the
                // entity as changed; for example, setting Id from 5 to 5 does nothing.
                if (this._Id != value)
                {
                    // PropertyChanging comes before the write so that listeners, including a
                    // DataContext tracking this entity, can still see the old value;
                    // PropertyChanged follows only once the new value is stored.
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// The setter checks neither length nor null; CanBeNull=false and the NVarChar(50) size
        /// only describe the column to LINQ to SQL.
        /// </summary>
        [Column(Storage="_CustomerNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string CustomerNumber
        {
            get => 
                this._CustomerNumber;
            set
            {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere raises no events.
                if (this._CustomerNumber != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerNumber = value;
                    this.SendPropertyChanged("CustomerNumber");
                }
            }
        }

        [Column(Storage="_LicenseNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string LicenseNumber
        {
            get => 
                this._LicenseNumber;
            set
            {
                if (this._LicenseNumber != value)
                {
                    this.SendPropertyChanging();
                    this._LicenseNumber = value;
                    this.SendPropertyChanged("LicenseNumber");
                }
            }
        }

        [Column(Storage="_Section", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Section
        {
            get => 
                this._Section;
            set
            {
                if (this._Section != value)
                {
                    this.SendPropertyChanging();
                    this._Section = value;
                    this.SendPropertyChanged("Section");
                }
            }
        }

        [Column(Storage="_IssueDate", DbType="DateTime NOT NULL")]
        public DateTime IssueDate
        {
            get => 
                this._IssueDate;
            set
            {
                // DateTime != compares ticks only, so a value with the same ticks but a different
                // Kind counts as unchanged and is not written.
                if (this._IssueDate != value)
                {
                    this.SendPropertyChanging();
                    this._IssueDate = value;
                    this.SendPropertyChanged("IssueDate");
                }
            }
        }

        /// <summary>
        /// Nothing here ties ExpiryDate to IssueDate; the two dates are stored as given, in any
        /// order.
        /// </summary>
        [Column(Storage="_ExpiryDate", DbType="DateTime NOT NULL")]
        public DateTime ExpiryDate
        {
            get => 
                this._ExpiryDate;
            set
            {
                if (this._ExpiryDate != value)
                {
                    this.SendPropertyChanging();
                    this._ExpiryDate = value;
                    this.SendPropertyChanged("ExpiryDate");
                }
            }
        }

        [Column(Storage="_SerialNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string SerialNumber
        {
            get => 
                this._SerialNumber;
            set
            {
                if (this._SerialNumber != value)
                {
                    this.SendPropertyChanging();
                    this._SerialNumber = value;
                    this.SendPropertyChanged("SerialNumber");
                }
            }
        }

        /// <summary>
        /// FAType, FAMake, BarrelMake, ReceiverMake and FrameMake are NVarChar(100) and FACalibre
        /// is NVarChar(150); every other text column of this table allows 50 characters.
        /// </summary>
        [Column(Storage="_FAType", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string FAType
        {
            get => 
                this._FAType;
            set
            {
                if (this._FAType != value)
                {
                    this.SendPropertyChanging();
                    this._FAType = value;
                    this.SendPropertyChanged("FAType");
                }
            }
        }

        [Column(Storage="_FAMake", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string FAMake
        {
            get => 
                this._FAMake;
            set
            {
                if (this._FAMake != value)
                {
                    this.SendPropertyChanging();
                    this._FAMake = value;
                    this.SendPropertyChanged("FAMake");
                }
            }
        }

        [Column(Storage="_FAModel", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string FAModel
        {
            get => 
                this._FAModel;
            set
            {
                if (this._FAModel != value)
                {
                    this.SendPropertyChanging();
                    this._FAModel = value;
                    this.SendPropertyChanged("FAModel");
                }
            }
        }

        [Column(Storage="_FACalibre", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
        public string FACalibre
        {
            get => 
                this._FACalibre;
            set
            {
                if (this._FACalibre != value)
                {
                    this.SendPropertyChanging();
                    this._FACalibre = value;
                    this.SendPropertyChanged("FACalibre");
                }
            }
        }

        [Column(Storage="_BarrelSerialNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string BarrelSerialNumber
        {
            get => 
                this._BarrelSerialNumber;
            set
            {
                if (this._BarrelSerialNumber != value)
                {
                    this.SendPropertyChanging();
                    this._BarrelSerialNumber = value;
                    this.SendPropertyChanged("BarrelSerialNumber");
                }
            }
        }

        [Column(Storage="_BarrelMake", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string BarrelMake
        {
            get => 
                this._BarrelMake;
            set
            {
                if (this._BarrelMake != value)
                {
                    this.SendPropertyChanging();
                    this._BarrelMake = value;
                    this.SendPropertyChanged("BarrelMake");
                }
            }
        }

        [Column(Storage="_ReceiverSerialNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string ReceiverSerialNumber
        {
            get => 
                this._ReceiverSerialNumber;
            set
            {
                if (this._ReceiverSerialNumber != value)
                {
                    this.SendPropertyChanging();
                    this._ReceiverSerialNumber = value;
                    this.SendPropertyChanged("ReceiverSerialNumber");
                }
            }
        }

        [Column(Storage="_ReceiverMake", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string ReceiverMake
        {
            get => 
                this._ReceiverMake;
            set
            {
                if (this._ReceiverMake != value)
                {
                    this.SendPropertyChanging();
                    this._ReceiverMake = value;
                    this.SendPropertyChanged("ReceiverMake");
                }
            }
        }

        [Column(Storage="_FrameSerialNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string FrameSerialNumber
        {
            get => 
                this._FrameSerialNumber;
            set
            {
                if (this._FrameSerialNumber != value)
                {
                    this.SendPropertyChanging();
                    this._FrameSerialNumber = value;
                    this.SendPropertyChanged("FrameSerialNumber");
                }
            }
        }

        [Column(Storage="_FrameMake", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string FrameMake
        {
            get => 
                this._FrameMake;
            set
            {
                if (this._FrameMake != value)
                {
                    this.SendPropertyChanging();
                    this._FrameMake = value;
                    this.SendPropertyChanged("FrameMake");
                }
            }
        }

        [Column(Storage="_IDNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string IDNumber
        {
            get => 
                this._IDNumber;
            set
            {
                if (this._IDNumber != value)
                {
                    this.SendPropertyChanging();
                    this._IDNumber = value;
                    this.SendPropertyChanged("IDNumber");
                }
            }
        }

        /// <summary>
        /// Stored exactly as given; nothing in this class stamps the current time, so the code that
        /// creates a row must set it.
        /// </summary>
        [Column(Storage="_CreateDate", DbType="DateTime NOT NULL")]
        public DateTime CreateDate
        {
            get => 
                this._CreateDate;
            set
            {
                if (this._CreateDate != value)
                {
                    this.SendPropertyChanging();
                    this._CreateDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        /// <summary>
        /// Raised with the shared empty-name args just before any setter changes a field.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the field is written and carries the property's name; for example, "FAMake"
        /// is sent after FAMake changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise it allocates new args carrying the
        /// name the setter passed. It is virtual, so a subclass can override it to act around each
        /// notification.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Passes only the shared args and no property name, so every setter's changing
        /// notification looks the same to handlers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

    }
}
