#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AssociationMembers")]
		public partial class AssociationMember : INotifyPropertyChanging, INotifyPropertyChanged
		{
			
			private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
			
			private int _AMId;
			
			private int _AssId;
			
			private string _CustomerNumber;
			
			private string _Name;
			
			private string _Surname;
			
			private string _CustID;
			
			private string _Cell;
			
			private string _Email;
			
			private bool _IsCust;
			
			private bool _AllowDisc;
			
			private string _MemberNumber;
			
			private EntityRef<Association> _Association;
			
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnAMIdChanging(int value);
    partial void OnAMIdChanged();
    partial void OnAssIdChanging(int value);
    partial void OnAssIdChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnSurnameChanging(string value);
    partial void OnSurnameChanged();
    partial void OnCustIDChanging(string value);
    partial void OnCustIDChanged();
    partial void OnCellChanging(string value);
    partial void OnCellChanged();
    partial void OnEmailChanging(string value);
    partial void OnEmailChanged();
    partial void OnIsCustChanging(bool value);
    partial void OnIsCustChanged();
    partial void OnAllowDiscChanging(bool value);
    partial void OnAllowDiscChanged();
    partial void OnMemberNumberChanging(string value);
    partial void OnMemberNumberChanged();
    partial void OnAssociationChanging(Association value);
    partial void OnAssociationChanged();
    #endregion
			
			public AssociationMember()
			{
				this._Association = default(EntityRef<Association>);
				OnCreated();
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AMId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
			public int AMId
			{
				get
				{
					return this._AMId;
				}
				set
				{
					if ((this._AMId != value))
					{
						this.OnAMIdChanging(value);
						this.SendPropertyChanging();
						this._AMId = value;
						this.SendPropertyChanged("AMId");
						this.OnAMIdChanged();
					}
				}
			}

			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssId", DbType="Int NOT NULL")]
			public int AssId
			{
				get
				{
					return this._AssId;
				}
				set
				{
					if ((this._AssId != value))
					{
						if (this._Association.HasLoadedOrAssignedValue)
						{
							throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
						}
						this.OnAssIdChanging(value);
						this.SendPropertyChanging();
						this._AssId = value;
						this.SendPropertyChanged("AssId");
						this.OnAssIdChanged();
					}
				}
			}

			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
						this.OnCustomerNumberChanging(value);
						this.SendPropertyChanging();
						this._CustomerNumber = value;
						this.SendPropertyChanged("CustomerNumber");
						this.OnCustomerNumberChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
			public string Name
			{
				get
				{
					return this._Name;
				}
				set
				{
					if ((this._Name != value))
					{
						this.OnNameChanging(value);
						this.SendPropertyChanging();
						this._Name = value;
						this.SendPropertyChanged("Name");
						this.OnNameChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Surname", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
			public string Surname
			{
				get
				{
					return this._Surname;
				}
				set
				{
					if ((this._Surname != value))
					{
						this.OnSurnameChanging(value);
						this.SendPropertyChanging();
						this._Surname = value;
						this.SendPropertyChanged("Surname");
						this.OnSurnameChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustID", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
			public string CustID
			{
				get
				{
					return this._CustID;
				}
				set
				{
					if ((this._CustID != value))
					{
						this.OnCustIDChanging(value);
						this.SendPropertyChanging();
						this._CustID = value;
						this.SendPropertyChanged("CustID");
						this.OnCustIDChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cell", DbType="NVarChar(12) NOT NULL", CanBeNull=false)]
			public string Cell
			{
				get
				{
					return this._Cell;
				}
				set
				{
					if ((this._Cell != value))
					{
						this.OnCellChanging(value);
						this.SendPropertyChanging();
						this._Cell = value;
						this.SendPropertyChanged("Cell");
						this.OnCellChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
			public string Email
			{
				get
				{
					return this._Email;
				}
				set
				{
					if ((this._Email != value))
					{
						this.OnEmailChanging(value);
						this.SendPropertyChanging();
						this._Email = value;
						this.SendPropertyChanged("Email");
						this.OnEmailChanged();
					}
				}
			}

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsCust", DbType = "Bit NOT NULL")]
            public bool IsCust
            {
                get
                {
                    return this._IsCust;
                }
                set
                {
                    if ((this._IsCust != value))
                    {
                        this.OnIsCustChanging(value);
                        this.SendPropertyChanging();
                        this._IsCust = value;
                        this.SendPropertyChanged("IsCust");
                        this.OnIsCustChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowDisc", DbType = "Bit NOT NULL")]
            public bool AllowDisc
            {
                get
                {
                    return this._AllowDisc;
                }
                set
                {
                    if ((this._AllowDisc != value))
                    {
                        this.OnAllowDiscChanging(value);
                        this.SendPropertyChanging();
                        this._AllowDisc = value;
                        this.SendPropertyChanged("AllowDisc");
                        this.OnAllowDiscChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
			public string MemberNumber
			{
				get
				{
					return this._MemberNumber;
				}
				set
				{
					if ((this._MemberNumber != value))
					{
						this.OnMemberNumberChanging(value);
						this.SendPropertyChanging();
						this._MemberNumber = value;
						this.SendPropertyChanged("MemberNumber");
						this.OnMemberNumberChanged();
					}
				}
			}

			[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Association_AssociationMember", Storage="_Association", ThisKey="AssId", OtherKey="AssId", IsForeignKey=true)]
			public Association Association
			{
				get
				{
					return this._Association.Entity;
				}
				set
				{
					Association previousValue = this._Association.Entity;
					if (((previousValue != value) 
								|| (this._Association.HasLoadedOrAssignedValue == false)))
					{
						this.OnAssociationChanging(value);
						this.SendPropertyChanging();
						if ((previousValue != null))
						{
							this._Association.Entity = null;
							previousValue.AssociationMembers.Remove(this);
						}
						this._Association.Entity = value;
						if ((value != null))
						{
							value.AssociationMembers.Add(this);
							this._AssId = value.AssId;
						}
						else
						{
							this._AssId = default(int);
						}
						this.SendPropertyChanged("Association");
						this.OnAssociationChanged();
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
		
		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AssociationInvConfig")]
		public partial class AssociationInvConfig : INotifyPropertyChanging, INotifyPropertyChanged
		{
			
			private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
			
			private int _ID;
			
			private int _AssId;
			
			private string _AssDivision;
			
			private string _AssGroup;
			
			private string _AssType;
			
			private string _AssBrand;
			
			private double _Perc;

            private EntityRef<Association> _Association;
			
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnAssIdChanging(int value);
    partial void OnAssIdChanged();
    partial void OnAssDivisionChanging(string value);
    partial void OnAssDivisionChanged();
    partial void OnAssGroupChanging(string value);
    partial void OnAssGroupChanged();
    partial void OnAssTypeChanging(string value);
    partial void OnAssTypeChanged();
    partial void OnAssBrandChanging(string value);
    partial void OnAssBrandChanged();
    partial void OnPercChanging(double value);
    partial void OnPercChanged();
    partial void OnAssociationChanging(Association value);
    partial void OnAssociationChanged();
    #endregion
			
			public AssociationInvConfig()
			{
				this._Association = default(EntityRef<Association>);
				OnCreated();
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
						this.OnIDChanging(value);
						this.SendPropertyChanging();
						this._ID = value;
						this.SendPropertyChanged("ID");
						this.OnIDChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssId", DbType="Int NOT NULL")]
			public int AssId
			{
				get
				{
					return this._AssId;
				}
				set
				{
					if ((this._AssId != value))
					{
						if (this._Association.HasLoadedOrAssignedValue)
						{
							throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
						}
						this.OnAssIdChanging(value);
						this.SendPropertyChanging();
						this._AssId = value;
						this.SendPropertyChanged("AssId");
						this.OnAssIdChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssDivision", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
			public string AssDivision
			{
				get
				{
					return this._AssDivision;
				}
				set
				{
					if ((this._AssDivision != value))
					{
						this.OnAssDivisionChanging(value);
						this.SendPropertyChanging();
						this._AssDivision = value;
						this.SendPropertyChanged("AssDivision");
						this.OnAssDivisionChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
			public string AssGroup
			{
				get
				{
					return this._AssGroup;
				}
				set
				{
					if ((this._AssGroup != value))
					{
						this.OnAssGroupChanging(value);
						this.SendPropertyChanging();
						this._AssGroup = value;
						this.SendPropertyChanged("AssGroup");
						this.OnAssGroupChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
			public string AssType
			{
				get
				{
					return this._AssType;
				}
				set
				{
					if ((this._AssType != value))
					{
						this.OnAssTypeChanging(value);
						this.SendPropertyChanging();
						this._AssType = value;
						this.SendPropertyChanged("AssType");
						this.OnAssTypeChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssBrand", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
			public string AssBrand
			{
				get
				{
					return this._AssBrand;
				}
				set
				{
					if ((this._AssBrand != value))
					{
						this.OnAssBrandChanging(value);
						this.SendPropertyChanging();
						this._AssBrand = value;
						this.SendPropertyChanged("AssBrand");
						this.OnAssBrandChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Perc", DbType="Float NOT NULL")]
			public double Perc
			{
				get
				{
					return this._Perc;
				}
				set
				{
					if ((this._Perc != value))
					{
						this.OnPercChanging(value);
						this.SendPropertyChanging();
						this._Perc = value;
						this.SendPropertyChanged("Perc");
						this.OnPercChanged();
					}
				}
			}

			[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Association_AssociationInvConfig", Storage="_Association", ThisKey="AssId", OtherKey="AssId", IsForeignKey=true)]
			public Association Association
			{
				get
				{
					return this._Association.Entity;
				}
				set
				{
					Association previousValue = this._Association.Entity;
					if (((previousValue != value) 
								|| (this._Association.HasLoadedOrAssignedValue == false)))
					{
						this.OnAssociationChanging(value);
						this.SendPropertyChanging();
						if ((previousValue != null))
						{
							this._Association.Entity = null;
							previousValue.AssociationInvConfigs.Remove(this);
						}
						this._Association.Entity = value;
						if ((value != null))
						{
							value.AssociationInvConfigs.Add(this);
							this._AssId = value.AssId;
						}
						else
						{
							this._AssId = default(int);
						}
						this.SendPropertyChanged("Association");
						this.OnAssociationChanged();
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

        [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PFPayments")]
        public partial class PFPayment : INotifyPropertyChanging, INotifyPropertyChanged
        {
            private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

            private int _Id;

            private string _Client;

            private System.DateTime _JournalDate;

            private string _ReceiptNumber;

            private double _Amount;

            private int _LoanAppID;

            private string _ByUser;

            private string _JournalType;

            private EntityRef<PFFinance> _PFFinance;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIdChanging(int value);
    partial void OnIdChanged();
    partial void OnClientChanging(string value);
    partial void OnClientChanged();
    partial void OnJournalDateChanging(System.DateTime value);
    partial void OnJournalDateChanged();
    partial void OnReceiptNumberChanging(string value);
    partial void OnReceiptNumberChanged();
    partial void OnAmountChanging(double value);
    partial void OnAmountChanged();
    partial void OnLoanAppIDChanging(int value);
    partial void OnLoanAppIDChanged();
    partial void OnByUserChanging(string value);
    partial void OnByUserChanged();
    partial void OnJournalTypeChanging(string value);
    partial void OnJournalTypeChanged();
    partial void OnPFFinanceChanging(PFFinance value);
    partial void OnPFFinanceChanged();
    #endregion

            public PFPayment()
            {
                this._PFFinance = default(EntityRef<PFFinance>);
                OnCreated();
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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
                        this.OnIdChanging(value);
                        this.SendPropertyChanging();
                        this._Id = value;
                        this.SendPropertyChanged("Id");
                        this.OnIdChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Client", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
            public string Client
            {
                get
                {
                    return this._Client;
                }
                set
                {
                    if ((this._Client != value))
                    {
                        this.OnClientChanging(value);
                        this.SendPropertyChanging();
                        this._Client = value;
                        this.SendPropertyChanged("Client");
                        this.OnClientChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JournalDate", DbType = "DateTime NOT NULL")]
            public System.DateTime JournalDate
            {
                get
                {
                    return this._JournalDate;
                }
                set
                {
                    if ((this._JournalDate != value))
                    {
                        this.OnJournalDateChanging(value);
                        this.SendPropertyChanging();
                        this._JournalDate = value;
                        this.SendPropertyChanged("JournalDate");
                        this.OnJournalDateChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReceiptNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
            public string ReceiptNumber
            {
                get
                {
                    return this._ReceiptNumber;
                }
                set
                {
                    if ((this._ReceiptNumber != value))
                    {
                        this.OnReceiptNumberChanging(value);
                        this.SendPropertyChanging();
                        this._ReceiptNumber = value;
                        this.SendPropertyChanged("ReceiptNumber");
                        this.OnReceiptNumberChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Amount", DbType = "Float NOT NULL")]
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
                        this.OnAmountChanging(value);
                        this.SendPropertyChanging();
                        this._Amount = value;
                        this.SendPropertyChanged("Amount");
                        this.OnAmountChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LoanAppID", DbType = "Int NOT NULL")]
            public int LoanAppID
            {
                get
                {
                    return this._LoanAppID;
                }
                set
                {
                    if ((this._LoanAppID != value))
                    {
                        if (this._PFFinance.HasLoadedOrAssignedValue)
                        {
                            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                        }
                        this.OnLoanAppIDChanging(value);
                        this.SendPropertyChanging();
                        this._LoanAppID = value;
                        this.SendPropertyChanged("LoanAppID");
                        this.OnLoanAppIDChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ByUser", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
            public string ByUser
            {
                get
                {
                    return this._ByUser;
                }
                set
                {
                    if ((this._ByUser != value))
                    {
                        this.OnByUserChanging(value);
                        this.SendPropertyChanging();
                        this._ByUser = value;
                        this.SendPropertyChanged("ByUser");
                        this.OnByUserChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JournalType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
            public string JournalType
            {
                get
                {
                    return this._JournalType;
                }
                set
                {
                    if ((this._JournalType != value))
                    {
                        this.OnJournalTypeChanging(value);
                        this.SendPropertyChanging();
                        this._JournalType = value;
                        this.SendPropertyChanged("JournalType");
                        this.OnJournalTypeChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "PFFinance_PFPayment", Storage = "_PFFinance", ThisKey = "LoanAppID", OtherKey = "LoanApplicationID", IsForeignKey = true)]
            public PFFinance PFFinance
            {
                get
                {
                    return this._PFFinance.Entity;
                }
                set
                {
                    PFFinance previousValue = this._PFFinance.Entity;
                    if (((previousValue != value)
                                || (this._PFFinance.HasLoadedOrAssignedValue == false)))
                    {
                        this.OnPFFinanceChanging(value);
                        this.SendPropertyChanging();
                        if ((previousValue != null))
                        {
                            this._PFFinance.Entity = null;
                            previousValue.PFPayments.Remove(this);
                        }
                        this._PFFinance.Entity = value;
                        if ((value != null))
                        {
                            value.PFPayments.Add(this);
                            this._LoanAppID = value.LoanApplicationID;
                        }
                        else
                        {
                            this._LoanAppID = default(int);
                        }
                        this.SendPropertyChanged("PFFinance");
                        this.OnPFFinanceChanged();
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

        [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PFConfig")]
        public partial class PFConfig : INotifyPropertyChanging, INotifyPropertyChanged
        {

            private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

            private int _ID;

            private string _APIKey;

            private string _PFSupplierAccount;

            private string _PFSupplierName;

            private string _PFCustomerAccount;

            private string _PFCustomerName;

            private double _RequiredDep;

            private double _MinDep;

            private string _MelvinixSupplierAccount;

            private string _MelvinixSupplierName;

            private double _PFStorage;

            private double _MelvinixFee;

            private string _PFEndPoint;

            private string _EndPointBinding;

		    private bool _PFProcFeeInvoice;

			private bool _PFProcFeeJournal;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnAPIKeyChanging(string value);
    partial void OnAPIKeyChanged();
    partial void OnPFSupplierAccountChanging(string value);
    partial void OnPFSupplierAccountChanged();
    partial void OnPFSupplierNameChanging(string value);
    partial void OnPFSupplierNameChanged();
    partial void OnPFCustomerAccountChanging(string value);
    partial void OnPFCustomerAccountChanged();
    partial void OnPFCustomerNameChanging(string value);
    partial void OnPFCustomerNameChanged();
    partial void OnRequiredDepChanging(double value);
    partial void OnRequiredDepChanged();
    partial void OnMinDepChanging(double value);
    partial void OnMinDepChanged();
    partial void OnMelvinixSupplierAccountChanging(string value);
    partial void OnMelvinixSupplierAccountChanged();
    partial void OnMelvinixSupplierNameChanging(string value);
    partial void OnMelvinixSupplierNameChanged();
    partial void OnPFStorageChanging(double value);
    partial void OnPFStorageChanged();
    partial void OnMelvinixFeeChanging(double value);
    partial void OnMelvinixFeeChanged();
    partial void OnPFEndPointChanging(string value);
    partial void OnPFEndPointChanged();
    partial void OnEndPointBindingChanging(string value);
    partial void OnEndPointBindingChanged();
    partial void OnPFProcFeeInvoiceChanging(bool value);
    partial void OnPFProcFeeInvoiceChanged();
    partial void OnPFProcFeeJournalChanging(bool value);
    partial void OnPFProcFeeJournalChanged();
    #endregion

			public PFConfig()
			{
				OnCreated();
			}

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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
                        this.OnIDChanging(value);
                        this.SendPropertyChanging();
                        this._ID = value;
                        this.SendPropertyChanged("ID");
                        this.OnIDChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_APIKey", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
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
                        this.OnAPIKeyChanging(value);
                        this.SendPropertyChanging();
                        this._APIKey = value;
                        this.SendPropertyChanged("APIKey");
                        this.OnAPIKeyChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PFSupplierAccount", DbType = "NVarChar(50)")]
            public string PFSupplierAccount
            {
                get
                {
                    return this._PFSupplierAccount;
                }
                set
                {
                    if ((this._PFSupplierAccount != value))
                    {
                        this.OnPFSupplierAccountChanging(value);
                        this.SendPropertyChanging();
                        this._PFSupplierAccount = value;
                        this.SendPropertyChanged("PFSupplierAccount");
                        this.OnPFSupplierAccountChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PFSupplierName", DbType = "NVarChar(MAX)")]
            public string PFSupplierName
            {
                get
                {
                    return this._PFSupplierName;
                }
                set
                {
                    if ((this._PFSupplierName != value))
                    {
                        this.OnPFSupplierNameChanging(value);
                        this.SendPropertyChanging();
                        this._PFSupplierName = value;
                        this.SendPropertyChanged("PFSupplierName");
                        this.OnPFSupplierNameChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PFCustomerAccount", DbType = "NVarChar(50)")]
            public string PFCustomerAccount
            {
                get
                {
                    return this._PFCustomerAccount;
                }
                set
                {
                    if ((this._PFCustomerAccount != value))
                    {
                        this.OnPFCustomerAccountChanging(value);
                        this.SendPropertyChanging();
                        this._PFCustomerAccount = value;
                        this.SendPropertyChanged("PFCustomerAccount");
                        this.OnPFCustomerAccountChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PFCustomerName", DbType = "NVarChar(MAX)")]
            public string PFCustomerName
            {
                get
                {
                    return this._PFCustomerName;
                }
                set
                {
                    if ((this._PFCustomerName != value))
                    {
                        this.OnPFCustomerNameChanging(value);
                        this.SendPropertyChanging();
                        this._PFCustomerName = value;
                        this.SendPropertyChanged("PFCustomerName");
                        this.OnPFCustomerNameChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RequiredDep", DbType = "Float NOT NULL")]
            public double RequiredDep
            {
                get
                {
                    return this._RequiredDep;
                }
                set
                {
                    if ((this._RequiredDep != value))
                    {
                        this.OnRequiredDepChanging(value);
                        this.SendPropertyChanging();
                        this._RequiredDep = value;
                        this.SendPropertyChanged("RequiredDep");
                        this.OnRequiredDepChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MinDep", DbType = "Float NOT NULL")]
            public double MinDep
            {
                get
                {
                    return this._MinDep;
                }
                set
                {
                    if ((this._MinDep != value))
                    {
                        this.OnMinDepChanging(value);
                        this.SendPropertyChanging();
                        this._MinDep = value;
                        this.SendPropertyChanged("MinDep");
                        this.OnMinDepChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MelvinixSupplierAccount", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
            public string MelvinixSupplierAccount
            {
                get
                {
                    return this._MelvinixSupplierAccount;
                }
                set
                {
                    if ((this._MelvinixSupplierAccount != value))
                    {
                        this.OnMelvinixSupplierAccountChanging(value);
                        this.SendPropertyChanging();
                        this._MelvinixSupplierAccount = value;
                        this.SendPropertyChanged("MelvinixSupplierAccount");
                        this.OnMelvinixSupplierAccountChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MelvinixSupplierName", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
            public string MelvinixSupplierName
            {
                get
                {
                    return this._MelvinixSupplierName;
                }
                set
                {
                    if ((this._MelvinixSupplierName != value))
                    {
                        this.OnMelvinixSupplierNameChanging(value);
                        this.SendPropertyChanging();
                        this._MelvinixSupplierName = value;
                        this.SendPropertyChanged("MelvinixSupplierName");
                        this.OnMelvinixSupplierNameChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PFStorage", DbType = "Float NOT NULL")]
            public double PFStorage
            {
                get
                {
                    return this._PFStorage;
                }
                set
                {
                    if ((this._PFStorage != value))
                    {
                        this.OnPFStorageChanging(value);
                        this.SendPropertyChanging();
                        this._PFStorage = value;
                        this.SendPropertyChanged("PFStorage");
                        this.OnPFStorageChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MelvinixFee", DbType = "Float NOT NULL")]
            public double MelvinixFee
            {
                get
                {
                    return this._MelvinixFee;
                }
                set
                {
                    if ((this._MelvinixFee != value))
                    {
                        this.OnMelvinixFeeChanging(value);
                        this.SendPropertyChanging();
                        this._MelvinixFee = value;
                        this.SendPropertyChanged("MelvinixFee");
                        this.OnMelvinixFeeChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PFEndPoint", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
            public string PFEndPoint
            {
                get
                {
                    return this._PFEndPoint;
                }
                set
                {
                    if ((this._PFEndPoint != value))
                    {
                        this.OnPFEndPointChanging(value);
                        this.SendPropertyChanging();
                        this._PFEndPoint = value;
                        this.SendPropertyChanged("PFEndPoint");
                        this.OnPFEndPointChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EndPointBinding", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
            public string EndPointBinding
            {
                get
                {
                    return this._EndPointBinding;
                }
                set
                {
                    if ((this._EndPointBinding != value))
                    {
                        this.OnEndPointBindingChanging(value);
                        this.SendPropertyChanging();
                        this._EndPointBinding = value;
                        this.SendPropertyChanged("EndPointBinding");
                        this.OnEndPointBindingChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PFProcFeeInvoice", DbType = "Bit NOT NULL")]
            public bool PFProcFeeInvoice
            {
                get
                {
                    return this._PFProcFeeInvoice;
                }
                set
                {
                    if ((this._PFProcFeeInvoice != value))
                    {
                        this.OnPFProcFeeInvoiceChanging(value);
                        this.SendPropertyChanging();
                        this._PFProcFeeInvoice = value;
                        this.SendPropertyChanged("PFProcFeeInvoice");
                        this.OnPFProcFeeInvoiceChanged();
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PFProcFeeJournal", DbType = "Bit NOT NULL")]
            public bool PFProcFeeJournal
            {
                get
                {
                    return this._PFProcFeeJournal;
                }
                set
                {
                    if ((this._PFProcFeeJournal != value))
                    {
                        this.OnPFProcFeeJournalChanging(value);
                        this.SendPropertyChanging();
                        this._PFProcFeeJournal = value;
                        this.SendPropertyChanged("PFProcFeeJournal");
                        this.OnPFProcFeeJournalChanged();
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
    }
#pragma warning restore 1591
