/*
 * Maps one row of dbo.DepositParametersInv to an object that LINQ to SQL can load, track and save.
 * The row holds an identity key, a minimum-deposit switch with its percentage, and three on/off
 * flags. Every setter follows the same path: it compares the new value with the stored one, and
 * only if they differ raises PropertyChanging, writes the backing field, then raises
 * PropertyChanged with the property name. A change-tracking listener such as a DataContext relies
 * on this order to capture the old value before it is overwritten.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    [Table(Name = "dbo.DepositParametersInv")]
    public class DepositParametersInv : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused for every changing
        /// notification, so no object is allocated per set. Listeners learn only that something on
        /// this object is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;
        private bool _EnableMinimumDeposit;
        private double _MinimumDepositPerc;
        private bool _AllAccInvoices;
        private bool _EnableAccInvoiceEmail;
        private bool _EnableMoolahMemberComms;

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        public DepositParametersInv() { }

        /// <summary>
        /// The database generates this key. AutoSync.OnInsert copies the generated value back into
        /// _ID after an insert, so a new object holds 0 until it has been submitted.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get { return this._ID; }
            set
            {
                // Skips both events when the value is unchanged, so assigning the same value is
                // not recorded as an edit.
                if (this._ID != value)
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [Column(Storage = "_EnableMinimumDeposit", DbType = "Bit NOT NULL")]
        public bool EnableMinimumDeposit
        {
            get { return this._EnableMinimumDeposit; }
            set
            {
                if (this._EnableMinimumDeposit != value)
                {
                    this.SendPropertyChanging();
                    this._EnableMinimumDeposit = value;
                    this.SendPropertyChanged("EnableMinimumDeposit");
                }
            }
        }

        /// <summary>
        /// Stored as a SQL float. Because the setter compares with !=, assigning NaN always raises
        /// both events, since NaN never equals itself.
        /// </summary>
        [Column(Storage = "_MinimumDepositPerc", DbType = "Float NOT NULL")]
        public double MinimumDepositPerc
        {
            get { return this._MinimumDepositPerc; }
            set
            {
                if (this._MinimumDepositPerc != value)
                {
                    this.SendPropertyChanging();
                    this._MinimumDepositPerc = value;
                    this.SendPropertyChanged("MinimumDepositPerc");
                }
            }
        }

        [Column(Storage = "_AllAccInvoices", DbType = "Bit NOT NULL")]
        public bool AllAccInvoices
        {
            get { return this._AllAccInvoices; }
            set
            {
                if (this._AllAccInvoices != value)
                {
                    this.SendPropertyChanging();
                    this._AllAccInvoices = value;
                    this.SendPropertyChanged("AllAccInvoices");
                }
            }
        }

        [Column(Storage = "_EnableAccInvoiceEmail", DbType = "BIT NOT NULL")]
        public bool EnableAccInvoiceEmail
        {
            get { return this._EnableAccInvoiceEmail; }
            set
            {
                if (this._EnableAccInvoiceEmail != value)
                {
                    this.SendPropertyChanging();
                    this._EnableAccInvoiceEmail = value;
                    this.SendPropertyChanged("EnableAccInvoiceEmail");
                }
            }
        }

        [Column(Storage = "_EnableMoolahMemberComms", DbType = "BIT NOT NULL")]
        public bool EnableMoolahMemberComms
        {
            get { return this._EnableMoolahMemberComms; }
            set
            {
                if (this._EnableMoolahMemberComms != value)
                {
                    this.SendPropertyChanging();
                    this._EnableMoolahMemberComms = value;
                    this.SendPropertyChanged("EnableMoolahMemberComms");
                }
            }
        }

        /// <summary>
        /// Called before the field is written, so listeners can still read the old value. The null
        /// test is needed because the event has no handler until something subscribes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after the write with the property's name, for example "MinimumDepositPerc", so a
        /// listener that reads that property sees the new value.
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
