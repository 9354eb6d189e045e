/*
 * Maps a row of dbo.WBGConfig to an object LINQ to SQL can track and save; the row holds an API
 * key string, two account-and-name pairs and a fee. Like the other tracked classes, each setter
 * compares the new value with the stored field. On a difference it raises PropertyChanging,
 * assigns the field, then raises PropertyChanged with the property's name, both through the two
 * protected Send methods.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WBGConfig")]
    public class WBGConfig : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by every row because it carries only an empty name. The changing
        /// event says that something will change, not what.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ID;
        
        private string _APIKey;
        
        private string _WGGSupplierAccount;
        
        private string _WGGSupplierName;
        
        private string _WGGCustomerAccount;
        
        private string _WGGCustomerName;
        
        private double _AuctionFee;

        public WBGConfig()
        {
        }

        /// <summary>
        /// The database assigns ID on insert, and AutoSync.OnInsert copies it back into _ID. This
        /// bypasses the setter, so no change events fire for it.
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
        /// NVarChar(MAX) sets no length limit on the key. CanBeNull=false together with NOT NULL
        /// means a null must not be submitted, but the setter itself accepts null without
        /// complaint.
        /// </summary>
        [Column(Storage="_APIKey", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string APIKey
        {
            get
            {
                return this._APIKey;
            }
            set
            {
                if ((this._APIKey != value))
                {
                    this.SendPropertyChanging();
                    this._APIKey = value;
                    this.SendPropertyChanged("APIKey");
                }
            }
        }
        
        /// <summary>
        /// Account columns are limited to 50 characters, while the name columns are NVarChar(MAX).
        /// A longer account string won't fit the column.
        /// </summary>
        [Column(Storage="_WGGSupplierAccount", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string WGGSupplierAccount
        {
            get
            {
                return this._WGGSupplierAccount;
            }
            set
            {
                // String != compares contents, so assigning an equal string from another source
                // raises no events. Null and an empty string count as different.
                if ((this._WGGSupplierAccount != value))
                {
                    this.SendPropertyChanging();
                    this._WGGSupplierAccount = value;
                    this.SendPropertyChanged("WGGSupplierAccount");
                }
            }
        }
        
        [Column(Storage="_WGGSupplierName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string WGGSupplierName
        {
            get
            {
                return this._WGGSupplierName;
            }
            set
            {
                if ((this._WGGSupplierName != value))
                {
                    this.SendPropertyChanging();
                    this._WGGSupplierName = value;
                    this.SendPropertyChanged("WGGSupplierName");
                }
            }
        }
        
        [Column(Storage="_WGGCustomerAccount", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string WGGCustomerAccount
        {
            get
            {
                return this._WGGCustomerAccount;
            }
            set
            {
                if ((this._WGGCustomerAccount != value))
                {
                    this.SendPropertyChanging();
                    this._WGGCustomerAccount = value;
                    this.SendPropertyChanged("WGGCustomerAccount");
                }
            }
        }
        
        [Column(Storage="_WGGCustomerName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string WGGCustomerName
        {
            get
            {
                return this._WGGCustomerName;
            }
            set
            {
                if ((this._WGGCustomerName != value))
                {
                    this.SendPropertyChanging();
                    this._WGGCustomerName = value;
                    this.SendPropertyChanged("WGGCustomerName");
                }
            }
        }
        
        /// <summary>
        /// Stored as Float, which SQL Server keeps as an 8-byte double, so the value round-trips
        /// unchanged. WBGFirearm stores its own AuctionFee as Decimal(18,2) instead.
        /// </summary>
        [Column(Storage="_AuctionFee", DbType="Float NOT NULL")]
        public double AuctionFee
        {
            get
            {
                return this._AuctionFee;
            }
            set
            {
                if ((this._AuctionFee != value))
                {
                    this.SendPropertyChanging();
                    this._AuctionFee = value;
                    this.SendPropertyChanged("AuctionFee");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// This is protected and virtual so a derived class can add work around every change
        /// notification. The null test skips the call when no one has subscribed.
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
    }
}
