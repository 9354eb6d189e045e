/*
 * Maps a row of dbo.CreditNoteSerials to a LINQ to SQL entity that records a part, warehouse and
 * serial number against a credit note header. The link to the header is held twice: as the plain
 * CreditNoteNumber key column and as an EntityRef to the header object. The CreditNoteHeader
 * setter keeps the two in step and updates the header's CreditNoteSerials set, while the key
 * setter refuses changes once a header object is attached. Scalar setters raise PropertyChanging
 * before, and PropertyChanged after, each actual change.
 */
namespace EldaRia
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System.Collections.Generic;
    /// <summary>
    /// A serial that has been stocked out on a Creditnote.
    /// </summary>
    [Table(Name = "dbo.CreditNoteSerials")]
    public class CreditNoteSerial : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private int _ID;

        private string _PartNumber;

        private string _Warehouse;

        private string _SerialNumber;

        private string _CreditNoteNumber;

        private EntityRef<CreditNoteHeader> _CreditNoteHeader;

        public CreditNoteSerial()
        {
            // A default EntityRef has no loaded or assigned value, so CreditNoteNumber can be set
            // freely until a header object is assigned or loaded.
            this._CreditNoteHeader = default(EntityRef<CreditNoteHeader>);
        }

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
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [Column(Storage = "_PartNumber", DbType = "NVarChar(50)")]
        public string PartNumber
        {
            get
            {
                return this._PartNumber;
            }

            set
            {
                if ((this._PartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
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
                if ((this._Warehouse != value))
                {
                    this.SendPropertyChanging();
                    this._Warehouse = value;
                    this.SendPropertyChanged("Warehouse");
                }
            }
        }

        [Column(Storage = "_SerialNumber", DbType = "NVarChar(50)")]
        public string SerialNumber
        {
            get
            {
                return this._SerialNumber;
            }

            set
            {
                if ((this._SerialNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SerialNumber = value;
                    this.SendPropertyChanged("SerialNumber");
                }
            }
        }

        [Column(Storage = "_CreditNoteNumber", DbType = "NVarChar(50)")]
        public string CreditNoteNumber
        {
            get
            {
                return this._CreditNoteNumber;
            }

            set
            {
                if ((this._CreditNoteNumber != value))
                {
                    // Once the reference holds a header, changing the raw key would make it
                    // disagree with that header, so the change is refused with an exception;
                    // reassign CreditNoteHeader instead, which rewrites the key.
                    if (_CreditNoteHeader.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }

                    this.SendPropertyChanging();
                    this._CreditNoteNumber = value;
                    this.SendPropertyChanged("CreditNoteNumber");
                }
            }
        }

        [Association(Name = "CreditNoteHeader_CreditNoteSerial", Storage = "_CreditNoteHeader", ThisKey = "CreditNoteNumber", OtherKey = "CreditNoteNumber", IsForeignKey = true)]
        public CreditNoteHeader CreditNoteHeader
        {
            get
            {
                return this._CreditNoteHeader.Entity;
            }

            set
            {
                CreditNoteHeader previousValue = this._CreditNoteHeader.Entity;
                // The second test lets a first assignment through even when old and new are both
                // null, which marks the reference as assigned.
                if (((previousValue != value) || (this._CreditNoteHeader.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before Remove so that, if removal calls back into this
                        // setter with null, the guard sees null over null with an assigned value
                        // and returns at once instead of recursing.
                        this._CreditNoteHeader.Entity = null;
                        previousValue.CreditNoteSerials.Remove(this);
                    }

                    // Set before Add for the same reason: a callback from Add with this header
                    // finds it already in place and stops at the guard.
                    this._CreditNoteHeader.Entity = value;
                    if ((value != null))
                    {
                        value.CreditNoteSerials.Add(this);
                        // Written straight to the field, bypassing the CreditNoteNumber setter,
                        // which would now throw. Moving a serial from header "CN1" to "CN2" takes
                        // it out of the first set, adds it to the second and leaves the key "CN2",
                        // raising only a CreditNoteHeader change notification.
                        this._CreditNoteNumber = value.CreditNoteNumber;
                    }
                    else
                    {
                        // With no header the key becomes null, so the raw key and the reference
                        // never disagree.
                        this._CreditNoteNumber = default(string);
                    }

                    this.SendPropertyChanged("CreditNoteHeader");
                }
            }
        }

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
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
