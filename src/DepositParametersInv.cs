using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    /// <summary>
    /// Maps one row of the deposit parameters table; every setter raises changing then changed only
    /// when the value actually differs.
    /// </summary>
    [Table(Name = "dbo.DepositParametersInv")]
    public class DepositParametersInv : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance serves every change; the empty property name tells listeners
        /// that any property of this object may be about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;
        private bool _EnableMinimumDeposit;
        private double _MinimumDepositPerc;
        private bool _AllAccInvoices;
        private bool _EnableAccInvoiceEmail;
        private bool _EnableMoolahMemberComms;


        public DepositParametersInv() {}



        /// <summary>
        /// The database generates this key on insert and AutoSync copies it back afterwards, so its
        /// value is only meaningful once the record has been saved.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY",
            IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            set
            {
                // Equal values return early, so assigning the same value raises no events and the
                // record is not marked as edited.
                if (_ID != value)
                {
                    // The changing event must fire before the field is written so the data layer
                    // can capture the original values for change tracking.
                    SendPropertyChanging();
                    _ID = value;
                    SendPropertyChanged("ID");
                }
            }
            get { return _ID; }
        }

        [Column(Storage = "_EnableMinimumDeposit", DbType = "Bit NOT NULL")]
        public bool EnableMinimumDeposit
        {
            set
            {
                if (_EnableMinimumDeposit != value)
                {
                    SendPropertyChanging();
                    _EnableMinimumDeposit = value;
                    SendPropertyChanged("EnableMinimumDeposit");
                }
            }
            get { return _EnableMinimumDeposit; }
        }

        /// <summary>
        /// Stored as a float with no range check here; nothing in this class limits it to any
        /// range.
        /// </summary>
        [Column(Storage = "_MinimumDepositPerc", DbType = "Float NOT NULL")]
        public double MinimumDepositPerc
        {
            set
            {
                if (_MinimumDepositPerc != value)
                {
                    SendPropertyChanging();
                    _MinimumDepositPerc = value;
                    SendPropertyChanged("MinimumDepositPerc");
                }
            }
            get { return _MinimumDepositPerc; }
        }

        [Column(Storage = "_AllAccInvoices", DbType = "Bit NOT NULL")]
        public bool AllAccInvoices
        {
            set
            {
                if (_AllAccInvoices != value)
                {
                    SendPropertyChanging();
                    _AllAccInvoices = value;
                    SendPropertyChanged("AllAccInvoices");
                }
            }
            get { return _AllAccInvoices; }
        }

        [Column(Storage = "_EnableAccInvoiceEmail", DbType = "BIT NOT NULL")]
        public bool EnableAccInvoiceEmail
        {
            set
            {
                if (_EnableAccInvoiceEmail != value)
                {
                    SendPropertyChanging();
                    _EnableAccInvoiceEmail = value;
                    SendPropertyChanged("EnableAccInvoiceEmail");
                }
            }
            get { return _EnableAccInvoiceEmail; }
        }

        [Column(Storage = "_EnableMoolahMemberComms", DbType = "BIT NOT NULL")]
        public bool EnableMoolahMemberComms
        {
            set
            {
                if (_EnableMoolahMemberComms != value)
                {
                    SendPropertyChanging();
                    _EnableMoolahMemberComms = value;
                    SendPropertyChanged("EnableMoolahMemberComms");
                }
            }
            get { return _EnableMoolahMemberComms; }
        }


        #region INotifyPropertyChanging and INotifyPropertyChanged Members

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the shared empty-name arguments rather than the property name.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new arguments object is created each time because it carries the specific property
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }

}
