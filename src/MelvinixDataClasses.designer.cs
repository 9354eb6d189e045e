namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LBNonPayerBonusToPay")]
	public class LBNonPayerBonusToPay : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _ReferenceNumber;
		
		private System.DateTime _TransactionDate;
		
		private string _LBNumber;
		
		private double _Amount;
		
		private bool _Verified;
		
		private bool _IsPayed;
		
		private bool _PaymentRecon;

        private double _FinalPayment;

        private EntityRef<LBNonPayersRecon> _LBNonPayersRecon;
		
		public LBNonPayerBonusToPay()
		{
			this._LBNonPayersRecon = default(EntityRef<LBNonPayersRecon>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					if (this._LBNonPayersRecon.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ReferenceNumber = value;
					this.SendPropertyChanged("ReferenceNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDate", DbType="DateTime NOT NULL")]
		public System.DateTime TransactionDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LBNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Float NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Verified", DbType="Bit NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPayed", DbType="Bit NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentRecon", DbType="Bit NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalPayment", DbType="Float NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LBNonPayersRecon_LBNonPayerBonusToPay", Storage="_LBNonPayersRecon", ThisKey="ReferenceNumber", OtherKey="ReferenceNumber", IsForeignKey=true)]
		public LBNonPayersRecon LBNonPayersRecon
		{
			get
			{
				return this._LBNonPayersRecon.Entity;
			}
			set
			{
				LBNonPayersRecon previousValue = this._LBNonPayersRecon.Entity;
				if (((previousValue != value) 
							|| (this._LBNonPayersRecon.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LBNonPayersRecon.Entity = null;
						previousValue.LBNonPayerBonusToPays.Remove(this);
					}
					this._LBNonPayersRecon.Entity = value;
					if ((value != null))
					{
						value.LBNonPayerBonusToPays.Add(this);
						this._ReferenceNumber = value.ReferenceNumber;
					}
					else
					{
						this._ReferenceNumber = default(string);
					}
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LBNonPayersRecon")]
	public class LBNonPayersRecon : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private System.DateTime _DateCreated;
		
		private string _ReferenceNumber;
		
		private double _ReconAmount;
		
		private bool _NonPayerVerified;
		
		private bool _AgreementsVerified;
		
		private bool _BonusVerified;
		
		private double _FinalizedAmount;
		
		private double _UnfinalizedAmount;
		
		private EntitySet<LBNonPayerAgreement> _LBNonPayerAgreements;
		
		private EntitySet<LBNonPayerAgreementToPay> _LBNonPayerAgreementToPays;
		
		private EntitySet<LBNonPayerBonusToPay> _LBNonPayerBonusToPays;
		
		public LBNonPayersRecon()
		{
			this._LBNonPayerAgreements = new EntitySet<LBNonPayerAgreement>(new Action<LBNonPayerAgreement>(this.attach_LBNonPayerAgreements), new Action<LBNonPayerAgreement>(this.detach_LBNonPayerAgreements));
			this._LBNonPayerAgreementToPays = new EntitySet<LBNonPayerAgreementToPay>(new Action<LBNonPayerAgreementToPay>(this.attach_LBNonPayerAgreementToPays), new Action<LBNonPayerAgreementToPay>(this.detach_LBNonPayerAgreementToPays));
			this._LBNonPayerBonusToPays = new EntitySet<LBNonPayerBonusToPay>(new Action<LBNonPayerBonusToPay>(this.attach_LBNonPayerBonusToPays), new Action<LBNonPayerBonusToPay>(this.detach_LBNonPayerBonusToPays));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime NOT NULL")]
		public System.DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
                    this.SendPropertyChanging();
                    this._ReferenceNumber = value;
                    this.SendPropertyChanged("ReferenceNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconAmount", DbType="Float NOT NULL")]
		public double ReconAmount
		{
			get
			{
				return this._ReconAmount;
			}
			set
			{
				if ((this._ReconAmount != value))
				{
					this.SendPropertyChanging();
					this._ReconAmount = value;
					this.SendPropertyChanged("ReconAmount");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NonPayerVerified", DbType="Bit NOT NULL")]
        public bool NonPayerVerified
        {
            get
            {
                return this._NonPayerVerified;
            }
            set
            {
                if ((this._NonPayerVerified != value))
                {
                    this.SendPropertyChanging();
                    this._NonPayerVerified = value;
                    this.SendPropertyChanged("NonPayerVerified");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgreementsVerified", DbType="Bit NOT NULL")]
        public bool AgreementsVerified
        {
            get
            {
                return this._AgreementsVerified;
            }
            set
            {
                if ((this._AgreementsVerified != value))
                {
                    this.SendPropertyChanging();
                    this._AgreementsVerified = value;
                    this.SendPropertyChanged("AgreementsVerified");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BonusVerified", DbType="Bit NOT NULL")]
        public bool BonusVerified
        {
            get
            {
                return this._BonusVerified;
            }
            set
            {
                if ((this._BonusVerified != value))
                {
                    this.SendPropertyChanging();
                    this._BonusVerified = value;
                    this.SendPropertyChanged("BonusVerified");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalizedAmount", DbType="Float NOT NULL")]
		public double FinalizedAmount
		{
			get
			{
				return this._FinalizedAmount;
			}
			set
			{
				if ((this._FinalizedAmount != value))
				{
					this.SendPropertyChanging();
					this._FinalizedAmount = value;
					this.SendPropertyChanged("FinalizedAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnfinalizedAmount", DbType="Float NOT NULL")]
		public double UnfinalizedAmount
		{
			get
			{
				return this._UnfinalizedAmount;
			}
			set
			{
				if ((this._UnfinalizedAmount != value))
				{
					this.SendPropertyChanging();
					this._UnfinalizedAmount = value;
					this.SendPropertyChanged("UnfinalizedAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LBNonPayersRecon_LBNonPayerAgreement", Storage="_LBNonPayerAgreements", ThisKey="ReferenceNumber", OtherKey="ReferenceNumber")]
		public EntitySet<LBNonPayerAgreement> LBNonPayerAgreements
		{
			get
			{
				return this._LBNonPayerAgreements;
			}
			set
			{
				this._LBNonPayerAgreements.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LBNonPayersRecon_LBNonPayerAgreementToPay", Storage="_LBNonPayerAgreementToPays", ThisKey="ReferenceNumber", OtherKey="ReferenceNumber")]
		public EntitySet<LBNonPayerAgreementToPay> LBNonPayerAgreementToPays
		{
			get
			{
				return this._LBNonPayerAgreementToPays;
			}
			set
			{
				this._LBNonPayerAgreementToPays.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LBNonPayersRecon_LBNonPayerBonusToPay", Storage="_LBNonPayerBonusToPays", ThisKey="ReferenceNumber", OtherKey="ReferenceNumber")]
		public EntitySet<LBNonPayerBonusToPay> LBNonPayerBonusToPays
		{
			get
			{
				return this._LBNonPayerBonusToPays;
			}
			set
			{
				this._LBNonPayerBonusToPays.Assign(value);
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
		
		private void attach_LBNonPayerAgreements(LBNonPayerAgreement entity)
		{
			this.SendPropertyChanging();
			entity.LBNonPayersRecon = this;
		}
		
		private void detach_LBNonPayerAgreements(LBNonPayerAgreement entity)
		{
			this.SendPropertyChanging();
			entity.LBNonPayersRecon = null;
		}
		
		private void attach_LBNonPayerAgreementToPays(LBNonPayerAgreementToPay entity)
		{
			this.SendPropertyChanging();
			entity.LBNonPayersRecon = this;
		}
		
		private void detach_LBNonPayerAgreementToPays(LBNonPayerAgreementToPay entity)
		{
			this.SendPropertyChanging();
			entity.LBNonPayersRecon = null;
		}
		
		private void attach_LBNonPayerBonusToPays(LBNonPayerBonusToPay entity)
		{
			this.SendPropertyChanging();
			entity.LBNonPayersRecon = this;
		}
		
		private void detach_LBNonPayerBonusToPays(LBNonPayerBonusToPay entity)
		{
			this.SendPropertyChanging();
			entity.LBNonPayersRecon = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LBNonPayerAgreementAssets")]
	public class LBNonPayerAgreementAsset : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _LBNumber;
		
		private string _ItemCode;
		
		private string _Description;
		
		private string _SerialNumber;
		
		private bool _IsFirearm;
		
		private bool _FirearmDispatched;
		
		private bool _LicenseIssued;
		
		private bool _Is534Available;
		
		private bool _ClientInformedOfCancellation;
		
		private bool _Is534Submitted;
		
		private bool _IsLicenseCancelled;
		
		private System.DateTime _DateCancellationSubmitted;

        private EntityRef<LBNonPayerAgreement> _LBNonPayerAgreement;
		
		public LBNonPayerAgreementAsset()
		{
			this._LBNonPayerAgreement = default(EntityRef<LBNonPayerAgreement>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LBNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					if (this._LBNonPayerAgreement.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LBNumber = value;
					this.SendPropertyChanged("LBNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				if ((this._ItemCode != value))
				{
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFirearm", DbType="Bit NOT NULL")]
		public bool IsFirearm
		{
			get
			{
				return this._IsFirearm;
			}
			set
			{
				if ((this._IsFirearm != value))
				{
					this.SendPropertyChanging();
					this._IsFirearm = value;
					this.SendPropertyChanged("IsFirearm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirearmDispatched", DbType="Bit NOT NULL")]
		public bool FirearmDispatched
		{
			get
			{
				return this._FirearmDispatched;
			}
			set
			{
				if ((this._FirearmDispatched != value))
				{
					this.SendPropertyChanging();
					this._FirearmDispatched = value;
					this.SendPropertyChanged("FirearmDispatched");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseIssued", DbType="Bit NOT NULL")]
		public bool LicenseIssued
		{
			get
			{
				return this._LicenseIssued;
			}
			set
			{
				if ((this._LicenseIssued != value))
				{
					this.SendPropertyChanging();
					this._LicenseIssued = value;
					this.SendPropertyChanged("LicenseIssued");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Is534Available", DbType="Bit NOT NULL")]
		public bool Is534Available
		{
			get
			{
				return this._Is534Available;
			}
			set
			{
				if ((this._Is534Available != value))
				{
					this.SendPropertyChanging();
					this._Is534Available = value;
					this.SendPropertyChanged("Is534Available");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientInformedOfCancellation", DbType="Bit NOT NULL")]
		public bool ClientInformedOfCancellation
		{
			get
			{
				return this._ClientInformedOfCancellation;
			}
			set
			{
				if ((this._ClientInformedOfCancellation != value))
				{
					this.SendPropertyChanging();
					this._ClientInformedOfCancellation = value;
					this.SendPropertyChanged("ClientInformedOfCancellation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Is534Submitted", DbType="Bit NOT NULL")]
		public bool Is534Submitted
		{
			get
			{
				return this._Is534Submitted;
			}
			set
			{
				if ((this._Is534Submitted != value))
				{
					this.SendPropertyChanging();
					this._Is534Submitted = value;
					this.SendPropertyChanged("Is534Submitted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLicenseCancelled", DbType="Bit NOT NULL")]
		public bool IsLicenseCancelled
		{
			get
			{
				return this._IsLicenseCancelled;
			}
			set
			{
				if ((this._IsLicenseCancelled != value))
				{
					this.SendPropertyChanging();
					this._IsLicenseCancelled = value;
					this.SendPropertyChanged("IsLicenseCancelled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCancellationSubmitted", DbType="DateTime NOT NULL")]
		public System.DateTime DateCancellationSubmitted
		{
			get
			{
				return this._DateCancellationSubmitted;
			}
			set
			{
				if ((this._DateCancellationSubmitted != value))
				{
					this.SendPropertyChanging();
					this._DateCancellationSubmitted = value;
					this.SendPropertyChanged("DateCancellationSubmitted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LBNonPayerAgreement_LBNonPayerAgreementAsset", Storage="_LBNonPayerAgreement", ThisKey="LBNumber", OtherKey="LBNumber", IsForeignKey=true)]
		public LBNonPayerAgreement LBNonPayerAgreement
		{
			get
			{
				return this._LBNonPayerAgreement.Entity;
			}
			set
			{
				LBNonPayerAgreement previousValue = this._LBNonPayerAgreement.Entity;
				if (((previousValue != value) 
							|| (this._LBNonPayerAgreement.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LBNonPayerAgreement.Entity = null;
						previousValue.LBNonPayerAgreementAssets.Remove(this);
					}
					this._LBNonPayerAgreement.Entity = value;
					if ((value != null))
					{
						value.LBNonPayerAgreementAssets.Add(this);
						this._LBNumber = value.LBNumber;
					}
					else
					{
						this._LBNumber = default(string);
					}
					this.SendPropertyChanged("LBNonPayerAgreement");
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
	}

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccExportConfig")]
	public class AccExportConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _ExportName;
		
		private string _VATDescription;
		
		private string _ExportAccount;
		
		private string _ExportDesc;
		
		public AccExportConfig()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExportName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ExportName
		{
			get
			{
				return this._ExportName;
			}
			set
			{
				if ((this._ExportName != value))
				{
					this.SendPropertyChanging();
					this._ExportName = value;
					this.SendPropertyChanged("ExportName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATDescription", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string VATDescription
		{
			get
			{
				return this._VATDescription;
			}
			set
			{
				if ((this._VATDescription != value))
				{
					this.SendPropertyChanging();
					this._VATDescription = value;
					this.SendPropertyChanged("VATDescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExportAccount", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ExportAccount
		{
			get
			{
				return this._ExportAccount;
			}
			set
			{
				if ((this._ExportAccount != value))
				{
					this.SendPropertyChanging();
					this._ExportAccount = value;
					this.SendPropertyChanged("ExportAccount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExportDesc", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ExportDesc
		{
			get
			{
				return this._ExportDesc;
			}
			set
			{
				if ((this._ExportDesc != value))
				{
					this.SendPropertyChanging();
					this._ExportDesc = value;
					this.SendPropertyChanged("ExportDesc");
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
	}
	
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SalesPersonCreditByYMDH")]
	public class SalesPersonCreditByYMDH
	{
		
		private System.Nullable<System.DateTime> _RDate;
		
		private System.Nullable<int> _RYEAR;
		
		private System.Nullable<int> _RMonth;
		
		private System.Nullable<int> _RDay;
		
		private System.Nullable<int> _RHour;
		
		private System.Nullable<double> _TotalCredit;
		
		private string _Salesman;
		
		private bool _IsWholeSale;
		
		public SalesPersonCreditByYMDH()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RDate
		{
			get
			{
				return this._RDate;
			}
			set
			{
				if ((this._RDate != value))
				{
					this._RDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RYEAR", DbType="Int")]
		public System.Nullable<int> RYEAR
		{
			get
			{
				return this._RYEAR;
			}
			set
			{
				if ((this._RYEAR != value))
				{
					this._RYEAR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RMonth", DbType="Int")]
		public System.Nullable<int> RMonth
		{
			get
			{
				return this._RMonth;
			}
			set
			{
				if ((this._RMonth != value))
				{
					this._RMonth = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RDay", DbType="Int")]
		public System.Nullable<int> RDay
		{
			get
			{
				return this._RDay;
			}
			set
			{
				if ((this._RDay != value))
				{
					this._RDay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RHour", DbType="Int")]
		public System.Nullable<int> RHour
		{
			get
			{
				return this._RHour;
			}
			set
			{
				if ((this._RHour != value))
				{
					this._RHour = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCredit", DbType="Float")]
		public System.Nullable<double> TotalCredit
		{
			get
			{
				return this._TotalCredit;
			}
			set
			{
				if ((this._TotalCredit != value))
				{
					this._TotalCredit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesman", DbType="NVarChar(50)")]
		public string Salesman
		{
			get
			{
				return this._Salesman;
			}
			set
			{
				if ((this._Salesman != value))
				{
					this._Salesman = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWholeSale", DbType="Bit NOT NULL")]
		public bool IsWholeSale
		{
			get
			{
				return this._IsWholeSale;
			}
			set
			{
				if ((this._IsWholeSale != value))
				{
					this._IsWholeSale = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
