/*
 * Maps a row of dbo.WSUrls, four required text columns plus a generated key, to an object LINQ to
 * SQL can track and save. Each setter compares the new value with its field and, only on a
 * difference, raises PropertyChanging, stores the value and raises PropertyChanged with the
 * property's name, both through the protected Send methods. Loaded values and the generated Id are
 * written straight into the fields named by Storage, so reading a row raises no events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WSUrls")]
    public class WSUrl : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This is reused for every PropertyChanging event because its property name is empty.
        /// Listeners learn only that this row is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _Id;
        
        private string _GiftcardURL;
        
        private string _InventoryURL;
        
        private string _BranchwebServiceLocal;
        
        private string _BranchwebServiceNet;

        public WSUrl()
        {
        }
        
        /// <summary>
        /// The database chooses Id on insert, and AutoSync.OnInsert copies it back into _Id after
        /// SubmitChanges without calling the setter.
        /// </summary>
        [Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) puts no length limit on the text, and nothing here checks its format.
        /// CanBeNull=false with NOT NULL means the string starts as null but must be set before
        /// insert.
        /// </summary>
        [Column(Storage="_GiftcardURL", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string GiftcardURL
        {
            get
            {
                return this._GiftcardURL;
            }
            set
            {
                // String != compares text, so writing the same text again raises no events, while
                // a change only in letter case does count as different.
                if ((this._GiftcardURL != value))
                {
                    this.SendPropertyChanging();
                    this._GiftcardURL = value;
                    this.SendPropertyChanged("GiftcardURL");
                }
            }
        }
        
        [Column(Storage="_InventoryURL", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string InventoryURL
        {
            get
            {
                return this._InventoryURL;
            }
            set
            {
                if ((this._InventoryURL != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryURL = value;
                    this.SendPropertyChanged("InventoryURL");
                }
            }
        }
        
        [Column(Storage="_BranchwebServiceLocal", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string BranchwebServiceLocal
        {
            get
            {
                return this._BranchwebServiceLocal;
            }
            set
            {
                if ((this._BranchwebServiceLocal != value))
                {
                    this.SendPropertyChanging();
                    this._BranchwebServiceLocal = value;
                    this.SendPropertyChanged("BranchwebServiceLocal");
                }
            }
        }
        
        [Column(Storage="_BranchwebServiceNet", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string BranchwebServiceNet
        {
            get
            {
                return this._BranchwebServiceNet;
            }
            set
            {
                if ((this._BranchwebServiceNet != value))
                {
                    this.SendPropertyChanging();
                    this._BranchwebServiceNet = value;
                    this.SendPropertyChanged("BranchwebServiceNet");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// This is virtual so a subclass can hook every change. The null check stops an event with
        /// no subscribers from throwing.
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
