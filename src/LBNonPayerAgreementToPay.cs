/*
 * Maps rows of dbo.LBNonPayerAgreementToPay to LBNonPayerAgreementToPay objects for LINQ to SQL,
 * each one an agreement line with amount, dates and verified, paid and reconciliation flags. Each
 * one links to a single LBNonPayersRecon by matching ReferenceNumber. Plain setters raise
 * PropertyChanging, write the field, then raise PropertyChanged, and do so only when the value
 * differs. Assigning the recon updates that recon's LBNonPayerAgreementToPays collection and
 * copies its ReferenceNumber here, and from then on ReferenceNumber cannot be set directly.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    [Table(Name = "dbo.LBNonPayerAgreementToPay")]
    public class LBNonPayerAgreementToPay : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _id;

        private string _ReferenceNumber;

        private DateTime _TransactionDate;

        private string _LBNumber;

        private double _Amount;

        private bool _Verified;

        private bool _IsPayed;

        private bool _PaymentRecon;

        private double _FinalPayment;

        /// <summary>
        /// Starts empty, neither loaded nor assigned, until a query loads it or the
        /// LBNonPayersRecon setter assigns it.
        /// </summary>
        private EntityRef<LBNonPayersRecon> _LBNonPayersRecon;

        public LBNonPayerAgreementToPay()
        {
            // With the reference empty, HasLoadedOrAssignedValue is false, so ReferenceNumber can
            // be set on a new record.
            this._LBNonPayersRecon = default(EntityRef<LBNonPayersRecon>);
        }

        /// <summary>
        /// The database assigns this identity key on insert, and AutoSync.OnInsert copies it back
        /// into _id after the insert.
        /// </summary>
        [Column(Storage = "_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }

        [Column(Storage = "_ReferenceNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string ReferenceNumber
        {
            get
            {
                return this._ReferenceNumber;
            }
            set
            {
                if ((this._ReferenceNumber != value))
                {
                    // Setting the key while a recon is loaded or assigned would split the key from
                    // the reference, so this throws; change the recon through LBNonPayersRecon
                    // instead. Reassigning the current value passes the outer check and is
                    // allowed.
                    if (this._LBNonPayersRecon.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ReferenceNumber = value;
                    this.SendPropertyChanged("ReferenceNumber");
                }
            }
        }

        [Column(Storage = "_TransactionDate", DbType = "DateTime NOT NULL")]
        public DateTime TransactionDate
        {
            get
            {
                return this._TransactionDate;
            }
            set
            {
                if ((this._TransactionDate != value))
                {
                    this.SendPropertyChanging();
                    this._TransactionDate = value;
                    this.SendPropertyChanged("TransactionDate");
                }
            }
        }

        [Column(Storage = "_LBNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string LBNumber
        {
            get
            {
                return this._LBNumber;
            }
            set
            {
                if ((this._LBNumber != value))
                {
                    this.SendPropertyChanging();
                    this._LBNumber = value;
                    this.SendPropertyChanged("LBNumber");
                }
            }
        }

        /// <summary>
        /// Doubles compare exactly, so 250.0 assigned over 250.0 raises nothing.
        /// </summary>
        [Column(Storage = "_Amount", DbType = "Float NOT NULL")]
        public double Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        [Column(Storage = "_Verified", DbType = "Bit NOT NULL")]
        public bool Verified
        {
            get
            {
                return this._Verified;
            }
            set
            {
                if ((this._Verified != value))
                {
                    this.SendPropertyChanging();
                    this._Verified = value;
                    this.SendPropertyChanged("Verified");
                }
            }
        }

        /// <summary>
        /// Stored independently of Amount and FinalPayment; setting it true does not change either
        /// amount.
        /// </summary>
        [Column(Storage = "_IsPayed", DbType = "Bit NOT NULL")]
        public bool IsPayed
        {
            get
            {
                return this._IsPayed;
            }
            set
            {
                if ((this._IsPayed != value))
                {
                    this.SendPropertyChanging();
                    this._IsPayed = value;
                    this.SendPropertyChanged("IsPayed");
                }
            }
        }

        [Column(Storage = "_PaymentRecon", DbType = "Bit NOT NULL")]
        public bool PaymentRecon
        {
            get
            {
                return this._PaymentRecon;
            }
            set
            {
                if ((this._PaymentRecon != value))
                {
                    this.SendPropertyChanging();
                    this._PaymentRecon = value;
                    this.SendPropertyChanged("PaymentRecon");
                }
            }
        }

        [Column(Storage = "_FinalPayment", DbType = "Float NOT NULL")]
        public double FinalPayment
        {
            get
            {
                return this._FinalPayment;
            }
            set
            {
                if ((this._FinalPayment != value))
                {
                    this.SendPropertyChanging();
                    this._FinalPayment = value;
                    this.SendPropertyChanged("FinalPayment");
                }
            }
        }

        /// <summary>
        /// The foreign key on this side is ReferenceNumber, and it must equal the recon's
        /// ReferenceNumber.
        /// </summary>
        [Association(Name = "LBNonPayersRecon_LBNonPayerAgreementToPay", Storage = "_LBNonPayersRecon", ThisKey = "ReferenceNumber", OtherKey = "ReferenceNumber", IsForeignKey = true)]
        public LBNonPayersRecon LBNonPayersRecon
        {
            get
            {
                return this._LBNonPayersRecon.Entity;
            }
            set
            {
                LBNonPayersRecon previousValue = this._LBNonPayersRecon.Entity;
                // The body also runs for an unchanged value when nothing has been loaded or
                // assigned yet, so a first assignment of null still raises the events and clears
                // the key.
                if (((previousValue != value)
                            || (this._LBNonPayersRecon.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the link before touching the old recon's collection means this
                        // side already reads null while this record is removed there.
                        this._LBNonPayersRecon.Entity = null;
                        previousValue.LBNonPayerAgreementToPays.Remove(this);
                    }
                    // The reference now counts as assigned, so the key below is written through
                    // its field, because the ReferenceNumber setter would throw.
                    this._LBNonPayersRecon.Entity = value;
                    if ((value != null))
                    {
                        value.LBNonPayerAgreementToPays.Add(this);
                        // Copies the key from the recon: a recon with ReferenceNumber "R-7" leaves
                        // this record holding "R-7", with no separate event for the key.
                        this._ReferenceNumber = value.ReferenceNumber;
                    }
                    else
                    {
                        // Clearing the link leaves ReferenceNumber null.
                        this._ReferenceNumber = default(string);
                    }
                    // Only "LBNonPayersRecon" is reported, even when ReferenceNumber changed along
                    // with it.
                    this.SendPropertyChanged("LBNonPayersRecon");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter, including the recon setter, calls this before writing. It sends the shared
        /// empty-name arguments and does nothing when there are no subscribers.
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
