/*
 * Maps rows of dbo.LBNonPayerAgreement to LBNonPayerAgreement objects for LINQ to SQL: an arrears
 * agreement with its amounts, dates, contact and cancellation flags and notes. Besides plain
 * columns, it links to many LBNonPayerAgreementAsset rows through a matching LBNumber, and to one
 * LBNonPayersRecon through a matching ReferenceNumber. Each plain setter raises PropertyChanging,
 * writes the field, then raises PropertyChanged, and does so only when the value differs. The
 * recon link keeps both sides consistent: assigning it updates the recon's LBNonPayerAgreements
 * collection and copies the recon's ReferenceNumber into this record. Once a recon has been loaded
 * or assigned, ReferenceNumber can no longer be set directly.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    [Table(Name = "dbo.LBNonPayerAgreement")]
    public class LBNonPayerAgreement : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance with an empty name is sent with every PropertyChanging event,
        /// so listeners are told a change is coming but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _id;

        private string _ReferenceNumber;

        private DateTime _TransactionDate;

        private string _LBNumber;

        private double _Amount;

        private bool _Verified;

        private DateTime _LastPaymentDate;

        /// <summary>
        /// Stored as given; this class does not derive it from LastPaymentDate or TransactionDate.
        /// </summary>
        private int _Daysoutstanding;

        private double _AmountPaid;

        /// <summary>
        /// Amount, AmountPaid, OutstandingAmount and FinalPayment are independent stored doubles;
        /// for example, setting Amount to 1000 and AmountPaid to 400 does not set OutstandingAmount
        /// to 600 here.
        /// </summary>
        private double _OutstandingAmount;

        private string _Notes;

        private string _CustomerNumber;

        private bool _CustContacted;

        private bool _CustNotifiedCancellation;

        private bool _LBCancelled;

        private string _CancelledBy;

        private bool _PaymentRecon;

        private double _FinalPayment;

        /// <summary>
        /// The child assets, matched on LBNumber; the set calls the attach and detach methods below
        /// whenever an asset is added to it or removed from it.
        /// </summary>
        private EntitySet<LBNonPayerAgreementAsset> _LBNonPayerAgreementAssets;

        /// <summary>
        /// Holds the one recon this agreement points to; it starts empty, neither loaded nor
        /// assigned.
        /// </summary>
        private EntityRef<LBNonPayersRecon> _LBNonPayersRecon;

        public LBNonPayerAgreement()
        {
            // The set is given attach_ and detach_ callbacks, so every add or remove also updates
            // the asset's back reference to this agreement.
            this._LBNonPayerAgreementAssets = new EntitySet<LBNonPayerAgreementAsset>(new Action<LBNonPayerAgreementAsset>(this.attach_LBNonPayerAgreementAssets), new Action<LBNonPayerAgreementAsset>(this.detach_LBNonPayerAgreementAssets));
            // An empty reference reports HasLoadedOrAssignedValue as false, which is what lets
            // ReferenceNumber be set freely on a new agreement.
            this._LBNonPayersRecon = default(EntityRef<LBNonPayersRecon>);
        }

        /// <summary>
        /// The database assigns this identity key on insert, and AutoSync.OnInsert copies it back
        /// into _id, so a new record reads 0 until it has been submitted.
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

        /// <summary>
        /// ReferenceNumber is the foreign key to LBNonPayersRecon and is normally written by the
        /// LBNonPayersRecon setter below.
        /// </summary>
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
                    // Once a recon is loaded or assigned, changing the key on its own would leave
                    // it pointing at a different row than the reference, so the setter throws; the
                    // key has to be changed by assigning LBNonPayersRecon. Assigning the value it
                    // already holds passes the outer check and does not throw.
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
        /// Doubles compare exactly: 100.0 against 100.0 raises nothing. NaN never equals itself, so
        /// assigning NaN raises the events every time.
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

        [Column(Storage = "_LastPaymentDate", DbType = "DateTime NOT NULL")]
        public DateTime LastPaymentDate
        {
            get
            {
                return this._LastPaymentDate;
            }
            set
            {
                if ((this._LastPaymentDate != value))
                {
                    this.SendPropertyChanging();
                    this._LastPaymentDate = value;
                    this.SendPropertyChanged("LastPaymentDate");
                }
            }
        }

        [Column(Storage = "_Daysoutstanding", DbType = "Int NOT NULL")]
        public int Daysoutstanding
        {
            get
            {
                return this._Daysoutstanding;
            }
            set
            {
                if ((this._Daysoutstanding != value))
                {
                    this.SendPropertyChanging();
                    this._Daysoutstanding = value;
                    this.SendPropertyChanged("Daysoutstanding");
                }
            }
        }

        [Column(Storage = "_AmountPaid", DbType = "Float NOT NULL")]
        public double AmountPaid
        {
            get
            {
                return this._AmountPaid;
            }
            set
            {
                if ((this._AmountPaid != value))
                {
                    this.SendPropertyChanging();
                    this._AmountPaid = value;
                    this.SendPropertyChanged("AmountPaid");
                }
            }
        }

        [Column(Storage = "_OutstandingAmount", DbType = "Float NOT NULL")]
        public double OutstandingAmount
        {
            get
            {
                return this._OutstandingAmount;
            }
            set
            {
                if ((this._OutstandingAmount != value))
                {
                    this.SendPropertyChanging();
                    this._OutstandingAmount = value;
                    this.SendPropertyChanged("OutstandingAmount");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) leaves the notes without a length limit, but the field starts null and the
        /// column is NOT NULL, so it needs a value, even an empty string, before insert.
        /// </summary>
        [Column(Storage = "_Notes", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_CustomerNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_CustContacted", DbType = "Bit NOT NULL")]
        public bool CustContacted
        {
            get
            {
                return this._CustContacted;
            }
            set
            {
                if ((this._CustContacted != value))
                {
                    this.SendPropertyChanging();
                    this._CustContacted = value;
                    this.SendPropertyChanged("CustContacted");
                }
            }
        }

        [Column(Storage = "_CustNotifiedCancellation", DbType = "Bit NOT NULL")]
        public bool CustNotifiedCancellation
        {
            get
            {
                return this._CustNotifiedCancellation;
            }
            set
            {
                if ((this._CustNotifiedCancellation != value))
                {
                    this.SendPropertyChanging();
                    this._CustNotifiedCancellation = value;
                    this.SendPropertyChanged("CustNotifiedCancellation");
                }
            }
        }

        [Column(Storage = "_LBCancelled", DbType = "Bit NOT NULL")]
        public bool LBCancelled
        {
            get
            {
                return this._LBCancelled;
            }
            set
            {
                if ((this._LBCancelled != value))
                {
                    this.SendPropertyChanging();
                    this._LBCancelled = value;
                    this.SendPropertyChanged("LBCancelled");
                }
            }
        }

        /// <summary>
        /// Stored independently of LBCancelled; setting one does not change the other.
        /// </summary>
        [Column(Storage = "_CancelledBy", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string CancelledBy
        {
            get
            {
                return this._CancelledBy;
            }
            set
            {
                if ((this._CancelledBy != value))
                {
                    this.SendPropertyChanging();
                    this._CancelledBy = value;
                    this.SendPropertyChanged("CancelledBy");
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
        /// ThisKey and OtherKey are both LBNumber, so the assets are the rows whose LBNumber equals
        /// this agreement's.
        /// </summary>
        [Association(Name = "LBNonPayerAgreement_LBNonPayerAgreementAsset", Storage = "_LBNonPayerAgreementAssets", ThisKey = "LBNumber", OtherKey = "LBNumber")]
        public EntitySet<LBNonPayerAgreementAsset> LBNonPayerAgreementAssets
        {
            get
            {
                return this._LBNonPayerAgreementAssets;
            }
            set
            {
                // Assign replaces the set's contents with the given items, and the detach and
                // attach callbacks run for the items that leave and join.
                this._LBNonPayerAgreementAssets.Assign(value);
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as holding the key, so ReferenceNumber here must equal the
        /// recon's ReferenceNumber.
        /// </summary>
        [Association(Name = "LBNonPayersRecon_LBNonPayerAgreement", Storage = "_LBNonPayersRecon", ThisKey = "ReferenceNumber", OtherKey = "ReferenceNumber", IsForeignKey = true)]
        public LBNonPayersRecon LBNonPayersRecon
        {
            get
            {
                return this._LBNonPayersRecon.Entity;
            }
            set
            {
                LBNonPayersRecon previousValue = this._LBNonPayersRecon.Entity;
                // The body also runs when the new value equals the old one but nothing has been
                // loaded or assigned yet; for example, a first assignment of null still raises the
                // events and clears ReferenceNumber.
                if (((previousValue != value)
                            || (this._LBNonPayersRecon.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old recon is unlinked first so it stops listing this agreement.
                    if ((previousValue != null))
                    {
                        // The link is cleared before the old recon's collection is changed, so
                        // while that collection changes this side already reads null.
                        this._LBNonPayersRecon.Entity = null;
                        previousValue.LBNonPayerAgreements.Remove(this);
                    }
                    // From here on the reference counts as assigned, which is why ReferenceNumber
                    // is written through its field below and not through its setter, which would
                    // throw.
                    this._LBNonPayersRecon.Entity = value;
                    if ((value != null))
                    {
                        // Adds this agreement to the new recon's collection so both sides list
                        // each other.
                        value.LBNonPayerAgreements.Add(this);
                        // Copies the key from the recon: assigning a recon whose ReferenceNumber
                        // is "R-7" leaves this agreement's ReferenceNumber as "R-7", with no
                        // separate ReferenceNumber event.
                        this._ReferenceNumber = value.ReferenceNumber;
                    }
                    else
                    {
                        // Clearing the link also clears the key to null.
                        this._ReferenceNumber = default(string);
                    }
                    // Only the reference's name is reported, even though ReferenceNumber may have
                    // changed with it.
                    this.SendPropertyChanged("LBNonPayersRecon");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
        /// The asset set calls this when an asset is added to it. It raises this agreement's
        /// changing event, then points the asset back at this agreement.
        /// </summary>
        private void attach_LBNonPayerAgreementAssets(LBNonPayerAgreementAsset entity)
        {
            this.SendPropertyChanging();
            entity.LBNonPayerAgreement = this;
        }

        /// <summary>
        /// The asset set calls this when an asset is removed from it, and it clears the asset's
        /// reference to this agreement.
        /// </summary>
        private void detach_LBNonPayerAgreementAssets(LBNonPayerAgreementAsset entity)
        {
            this.SendPropertyChanging();
            entity.LBNonPayerAgreement = null;
        }
    }
}
