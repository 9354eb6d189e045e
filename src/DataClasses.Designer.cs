namespace EldaRia
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.InventoryParameters")]
    public partial class InventoryParameter : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private bool _EnableMinMarkUp;

        private double _MinMarkUpPerc;

        private bool _EnableMinGP;

        private double _MinGPPerc;

        private bool _AllowBelowZeroQty;

        private bool _UserFieldB1;

        private bool _UserFieldB2;

        private bool _UserFieldB3;

        private bool _UserFieldB4;

        private bool _UserFieldB5;

        private string _UserFieldC1;

        private string _UserFieldC2;

        private string _UserFieldC3;

        private string _UserFieldC4;

        private string _UserFieldC5;

        private double _UserFieldF1;

        private double _UserFieldF2;

        private double _UserFieldF3;

        private double _UserFieldF4;

        private double _UserFieldF5;

        private bool _AllowInterBranch;

        private bool _AllowMasterBranch;

        private string _MasterConnectionString;

        private string _MasterDatabaseName;

        private string _MasterDNSUrl;

        private bool _InternalCostVariance;

        private System.DateTime _ICVFinalDate;

        private bool _IgnoreICVMessage;

        private bool _AllowInterBranchWebService;

        private System.DateTime _AnaliseDateFrom;

        private bool _AllowZeroSelling;

        #region Extensibility Method Definitions
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnEnableMinMarkUpChanging(bool value);
        partial void OnEnableMinMarkUpChanged();
        partial void OnMinMarkUpPercChanging(double value);
        partial void OnMinMarkUpPercChanged();
        partial void OnEnableMinGPChanging(bool value);
        partial void OnEnableMinGPChanged();
        partial void OnMinGPPercChanging(double value);
        partial void OnMinGPPercChanged();
        partial void OnAllowBelowZeroQtyChanging(bool value);
        partial void OnAllowBelowZeroQtyChanged();
        partial void OnUserFieldB1Changing(bool value);
        partial void OnUserFieldB1Changed();
        partial void OnUserFieldB2Changing(bool value);
        partial void OnUserFieldB2Changed();
        partial void OnUserFieldB3Changing(bool value);
        partial void OnUserFieldB3Changed();
        partial void OnUserFieldB4Changing(bool value);
        partial void OnUserFieldB4Changed();
        partial void OnUserFieldB5Changing(bool value);
        partial void OnUserFieldB5Changed();
        partial void OnUserFieldC1Changing(string value);
        partial void OnUserFieldC1Changed();
        partial void OnUserFieldC2Changing(string value);
        partial void OnUserFieldC2Changed();
        partial void OnUserFieldC3Changing(string value);
        partial void OnUserFieldC3Changed();
        partial void OnUserFieldC4Changing(string value);
        partial void OnUserFieldC4Changed();
        partial void OnUserFieldC5Changing(string value);
        partial void OnUserFieldC5Changed();
        partial void OnUserFieldF1Changing(double value);
        partial void OnUserFieldF1Changed();
        partial void OnUserFieldF2Changing(double value);
        partial void OnUserFieldF2Changed();
        partial void OnUserFieldF3Changing(double value);
        partial void OnUserFieldF3Changed();
        partial void OnUserFieldF4Changing(double value);
        partial void OnUserFieldF4Changed();
        partial void OnUserFieldF5Changing(double value);
        partial void OnUserFieldF5Changed();
        partial void OnAllowInterBranchChanging(bool value);
        partial void OnAllowInterBranchChanged();
        partial void OnAllowMasterBranchChanging(bool value);
        partial void OnAllowMasterBranchChanged();
        partial void OnMasterConnectionStringChanging(string value);
        partial void OnMasterConnectionStringChanged();
        partial void OnMasterDatabaseNameChanging(string value);
        partial void OnMasterDatabaseNameChanged();
        partial void OnMasterDNSUrlChanging(string value);
        partial void OnMasterDNSUrlChanged();
        partial void OnInternalCostVarianceChanging(bool value);
        partial void OnInternalCostVarianceChanged();
        partial void OnICVFinalDateChanging(System.DateTime value);
        partial void OnICVFinalDateChanged();
        partial void OnIgnoreICVMessageChanging(bool value);
        partial void OnIgnoreICVMessageChanged();
        partial void OnAllowInterBranchWebServiceChanging(bool value);
        partial void OnAllowInterBranchWebServiceChanged();
        partial void OnAnaliseDateFromChanging(System.DateTime value);
        partial void OnAnaliseDateFromChanged();
        partial void OnAllowZeroSellingChanging(bool value);
        partial void OnAllowZeroSellingChanged();
        #endregion

        public InventoryParameter()
        {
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EnableMinMarkUp", DbType = "Bit NOT NULL")]
        public bool EnableMinMarkUp
        {
            get
            {
                return this._EnableMinMarkUp;
            }
            set
            {
                if ((this._EnableMinMarkUp != value))
                {
                    this.OnEnableMinMarkUpChanging(value);
                    this.SendPropertyChanging();
                    this._EnableMinMarkUp = value;
                    this.SendPropertyChanged("EnableMinMarkUp");
                    this.OnEnableMinMarkUpChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MinMarkUpPerc", DbType = "Float NOT NULL")]
        public double MinMarkUpPerc
        {
            get
            {
                return this._MinMarkUpPerc;
            }
            set
            {
                if ((this._MinMarkUpPerc != value))
                {
                    this.OnMinMarkUpPercChanging(value);
                    this.SendPropertyChanging();
                    this._MinMarkUpPerc = value;
                    this.SendPropertyChanged("MinMarkUpPerc");
                    this.OnMinMarkUpPercChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EnableMinGP", DbType = "Bit NOT NULL")]
        public bool EnableMinGP
        {
            get
            {
                return this._EnableMinGP;
            }
            set
            {
                if ((this._EnableMinGP != value))
                {
                    this.OnEnableMinGPChanging(value);
                    this.SendPropertyChanging();
                    this._EnableMinGP = value;
                    this.SendPropertyChanged("EnableMinGP");
                    this.OnEnableMinGPChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MinGPPerc", DbType = "Float NOT NULL")]
        public double MinGPPerc
        {
            get
            {
                return this._MinGPPerc;
            }
            set
            {
                if ((this._MinGPPerc != value))
                {
                    this.OnMinGPPercChanging(value);
                    this.SendPropertyChanging();
                    this._MinGPPerc = value;
                    this.SendPropertyChanged("MinGPPerc");
                    this.OnMinGPPercChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowBelowZeroQty", DbType = "Bit NOT NULL")]
        public bool AllowBelowZeroQty
        {
            get
            {
                return this._AllowBelowZeroQty;
            }
            set
            {
                if ((this._AllowBelowZeroQty != value))
                {
                    this.OnAllowBelowZeroQtyChanging(value);
                    this.SendPropertyChanging();
                    this._AllowBelowZeroQty = value;
                    this.SendPropertyChanged("AllowBelowZeroQty");
                    this.OnAllowBelowZeroQtyChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldB1", DbType = "Bit NOT NULL")]
        public bool UserFieldB1
        {
            get
            {
                return this._UserFieldB1;
            }
            set
            {
                if ((this._UserFieldB1 != value))
                {
                    this.OnUserFieldB1Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldB1 = value;
                    this.SendPropertyChanged("UserFieldB1");
                    this.OnUserFieldB1Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldB2", DbType = "Bit NOT NULL")]
        public bool UserFieldB2
        {
            get
            {
                return this._UserFieldB2;
            }
            set
            {
                if ((this._UserFieldB2 != value))
                {
                    this.OnUserFieldB2Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldB2 = value;
                    this.SendPropertyChanged("UserFieldB2");
                    this.OnUserFieldB2Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldB3", DbType = "Bit NOT NULL")]
        public bool UserFieldB3
        {
            get
            {
                return this._UserFieldB3;
            }
            set
            {
                if ((this._UserFieldB3 != value))
                {
                    this.OnUserFieldB3Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldB3 = value;
                    this.SendPropertyChanged("UserFieldB3");
                    this.OnUserFieldB3Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldB4", DbType = "Bit NOT NULL")]
        public bool UserFieldB4
        {
            get
            {
                return this._UserFieldB4;
            }
            set
            {
                if ((this._UserFieldB4 != value))
                {
                    this.OnUserFieldB4Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldB4 = value;
                    this.SendPropertyChanged("UserFieldB4");
                    this.OnUserFieldB4Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldB5", DbType = "Bit NOT NULL")]
        public bool UserFieldB5
        {
            get
            {
                return this._UserFieldB5;
            }
            set
            {
                if ((this._UserFieldB5 != value))
                {
                    this.OnUserFieldB5Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldB5 = value;
                    this.SendPropertyChanged("UserFieldB5");
                    this.OnUserFieldB5Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldC1", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string UserFieldC1
        {
            get
            {
                return this._UserFieldC1;
            }
            set
            {
                if ((this._UserFieldC1 != value))
                {
                    this.OnUserFieldC1Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldC1 = value;
                    this.SendPropertyChanged("UserFieldC1");
                    this.OnUserFieldC1Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldC2", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string UserFieldC2
        {
            get
            {
                return this._UserFieldC2;
            }
            set
            {
                if ((this._UserFieldC2 != value))
                {
                    this.OnUserFieldC2Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldC2 = value;
                    this.SendPropertyChanged("UserFieldC2");
                    this.OnUserFieldC2Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldC3", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string UserFieldC3
        {
            get
            {
                return this._UserFieldC3;
            }
            set
            {
                if ((this._UserFieldC3 != value))
                {
                    this.OnUserFieldC3Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldC3 = value;
                    this.SendPropertyChanged("UserFieldC3");
                    this.OnUserFieldC3Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldC4", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string UserFieldC4
        {
            get
            {
                return this._UserFieldC4;
            }
            set
            {
                if ((this._UserFieldC4 != value))
                {
                    this.OnUserFieldC4Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldC4 = value;
                    this.SendPropertyChanged("UserFieldC4");
                    this.OnUserFieldC4Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldC5", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string UserFieldC5
        {
            get
            {
                return this._UserFieldC5;
            }
            set
            {
                if ((this._UserFieldC5 != value))
                {
                    this.OnUserFieldC5Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldC5 = value;
                    this.SendPropertyChanged("UserFieldC5");
                    this.OnUserFieldC5Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldF1", DbType = "Float NOT NULL")]
        public double UserFieldF1
        {
            get
            {
                return this._UserFieldF1;
            }
            set
            {
                if ((this._UserFieldF1 != value))
                {
                    this.OnUserFieldF1Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldF1 = value;
                    this.SendPropertyChanged("UserFieldF1");
                    this.OnUserFieldF1Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldF2", DbType = "Float NOT NULL")]
        public double UserFieldF2
        {
            get
            {
                return this._UserFieldF2;
            }
            set
            {
                if ((this._UserFieldF2 != value))
                {
                    this.OnUserFieldF2Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldF2 = value;
                    this.SendPropertyChanged("UserFieldF2");
                    this.OnUserFieldF2Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldF3", DbType = "Float NOT NULL")]
        public double UserFieldF3
        {
            get
            {
                return this._UserFieldF3;
            }
            set
            {
                if ((this._UserFieldF3 != value))
                {
                    this.OnUserFieldF3Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldF3 = value;
                    this.SendPropertyChanged("UserFieldF3");
                    this.OnUserFieldF3Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldF4", DbType = "Float NOT NULL")]
        public double UserFieldF4
        {
            get
            {
                return this._UserFieldF4;
            }
            set
            {
                if ((this._UserFieldF4 != value))
                {
                    this.OnUserFieldF4Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldF4 = value;
                    this.SendPropertyChanged("UserFieldF4");
                    this.OnUserFieldF4Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFieldF5", DbType = "Float NOT NULL")]
        public double UserFieldF5
        {
            get
            {
                return this._UserFieldF5;
            }
            set
            {
                if ((this._UserFieldF5 != value))
                {
                    this.OnUserFieldF5Changing(value);
                    this.SendPropertyChanging();
                    this._UserFieldF5 = value;
                    this.SendPropertyChanged("UserFieldF5");
                    this.OnUserFieldF5Changed();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowInterBranch", DbType = "Bit NOT NULL")]
        public bool AllowInterBranch
        {
            get
            {
                return this._AllowInterBranch;
            }
            set
            {
                if ((this._AllowInterBranch != value))
                {
                    this.OnAllowInterBranchChanging(value);
                    this.SendPropertyChanging();
                    this._AllowInterBranch = value;
                    this.SendPropertyChanged("AllowInterBranch");
                    this.OnAllowInterBranchChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowMasterBranch", DbType = "Bit NOT NULL")]
        public bool AllowMasterBranch
        {
            get
            {
                return this._AllowMasterBranch;
            }
            set
            {
                if ((this._AllowMasterBranch != value))
                {
                    this.OnAllowMasterBranchChanging(value);
                    this.SendPropertyChanging();
                    this._AllowMasterBranch = value;
                    this.SendPropertyChanged("AllowMasterBranch");
                    this.OnAllowMasterBranchChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MasterConnectionString", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string MasterConnectionString
        {
            get
            {
                return this._MasterConnectionString;
            }
            set
            {
                if ((this._MasterConnectionString != value))
                {
                    this.OnMasterConnectionStringChanging(value);
                    this.SendPropertyChanging();
                    this._MasterConnectionString = value;
                    this.SendPropertyChanged("MasterConnectionString");
                    this.OnMasterConnectionStringChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MasterDatabaseName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string MasterDatabaseName
        {
            get
            {
                return this._MasterDatabaseName;
            }
            set
            {
                if ((this._MasterDatabaseName != value))
                {
                    this.OnMasterDatabaseNameChanging(value);
                    this.SendPropertyChanging();
                    this._MasterDatabaseName = value;
                    this.SendPropertyChanged("MasterDatabaseName");
                    this.OnMasterDatabaseNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MasterDNSUrl", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string MasterDNSUrl
        {
            get
            {
                return this._MasterDNSUrl;
            }
            set
            {
                if ((this._MasterDNSUrl != value))
                {
                    this.OnMasterDNSUrlChanging(value);
                    this.SendPropertyChanging();
                    this._MasterDNSUrl = value;
                    this.SendPropertyChanged("MasterDNSUrl");
                    this.OnMasterDNSUrlChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InternalCostVariance", DbType = "Bit NOT NULL")]
        public bool InternalCostVariance
        {
            get
            {
                return this._InternalCostVariance;
            }
            set
            {
                if ((this._InternalCostVariance != value))
                {
                    this.OnInternalCostVarianceChanging(value);
                    this.SendPropertyChanging();
                    this._InternalCostVariance = value;
                    this.SendPropertyChanged("InternalCostVariance");
                    this.OnInternalCostVarianceChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ICVFinalDate", DbType = "DateTime NOT NULL")]
        public System.DateTime ICVFinalDate
        {
            get
            {
                return this._ICVFinalDate;
            }
            set
            {
                if ((this._ICVFinalDate != value))
                {
                    this.OnICVFinalDateChanging(value);
                    this.SendPropertyChanging();
                    this._ICVFinalDate = value;
                    this.SendPropertyChanged("ICVFinalDate");
                    this.OnICVFinalDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IgnoreICVMessage", DbType = "Bit NOT NULL")]
        public bool IgnoreICVMessage
        {
            get
            {
                return this._IgnoreICVMessage;
            }
            set
            {
                if ((this._IgnoreICVMessage != value))
                {
                    this.OnIgnoreICVMessageChanging(value);
                    this.SendPropertyChanging();
                    this._IgnoreICVMessage = value;
                    this.SendPropertyChanged("IgnoreICVMessage");
                    this.OnIgnoreICVMessageChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowInterBranchWebService", DbType = "Bit NOT NULL")]
        public bool AllowInterBranchWebService
        {
            get
            {
                return this._AllowInterBranchWebService;
            }
            set
            {
                if ((this._AllowInterBranchWebService != value))
                {
                    this.OnAllowInterBranchWebServiceChanging(value);
                    this.SendPropertyChanging();
                    this._AllowInterBranchWebService = value;
                    this.SendPropertyChanged("AllowInterBranchWebService");
                    this.OnAllowInterBranchWebServiceChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AnaliseDateFrom", DbType = "DateTime NOT NULL")]
        public System.DateTime AnaliseDateFrom
        {
            get
            {
                return this._AnaliseDateFrom;
            }
            set
            {
                if ((this._AnaliseDateFrom != value))
                {
                    this.OnAnaliseDateFromChanging(value);
                    this.SendPropertyChanging();
                    this._AnaliseDateFrom = value;
                    this.SendPropertyChanged("AnaliseDateFrom");
                    this.OnAnaliseDateFromChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowZeroSelling", DbType = "Bit NOT NULL")]
        public bool AllowZeroSelling
        {
            get
            {
                return this._AllowZeroSelling;
            }
            set
            {
                if ((this._AllowZeroSelling != value))
                {
                    this.OnAllowZeroSellingChanging(value);
                    this.SendPropertyChanging();
                    this._AllowZeroSelling = value;
                    this.SendPropertyChanged("AllowZeroSelling");
                    this.OnAllowZeroSellingChanged();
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

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.AmmoRegister")]
    public partial class AmmoRegister : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _TransType;

        private System.Nullable<System.DateTime> _TransDate;

        private string _CustNo;

        private string _Names;

        private string _IDOrReg;

        private string _PhysicalAddress;

        private System.Nullable<System.DateTime> _LicenseAuthPermitDate;

        private string _LicenseAuthPermitNo;

        private string _LicensedMake;

        private string _LicensedCalibre;

        private double _Quantity;

        private string _DisposalReason;

        private System.Data.Linq.Binary _Signature;

        private System.Data.Linq.Binary _LicenseImage;

        private string _ItemCode;

        private string _TransactionNumber;

        private System.Nullable<bool> _IsConsignment;

        private string _Notes;

        private System.Nullable<double> _NewQty;

        #region Extensibility Method Definitions
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnTransTypeChanging(string value);
        partial void OnTransTypeChanged();
        partial void OnTransDateChanging(System.Nullable<System.DateTime> value);
        partial void OnTransDateChanged();
        partial void OnCustNoChanging(string value);
        partial void OnCustNoChanged();
        partial void OnNamesChanging(string value);
        partial void OnNamesChanged();
        partial void OnIDOrRegChanging(string value);
        partial void OnIDOrRegChanged();
        partial void OnPhysicalAddressChanging(string value);
        partial void OnPhysicalAddressChanged();
        partial void OnLicenseAuthPermitDateChanging(System.Nullable<System.DateTime> value);
        partial void OnLicenseAuthPermitDateChanged();
        partial void OnLicenseAuthPermitNoChanging(string value);
        partial void OnLicenseAuthPermitNoChanged();
        partial void OnLicensedMakeChanging(string value);
        partial void OnLicensedMakeChanged();
        partial void OnLicensedCalibreChanging(string value);
        partial void OnLicensedCalibreChanged();
        partial void OnQuantityChanging(double value);
        partial void OnQuantityChanged();
        partial void OnDisposalReasonChanging(string value);
        partial void OnDisposalReasonChanged();
        partial void OnSignatureChanging(System.Data.Linq.Binary value);
        partial void OnSignatureChanged();
        partial void OnLicenseImageChanging(System.Data.Linq.Binary value);
        partial void OnLicenseImageChanged();
        partial void OnItemCodeChanging(string value);
        partial void OnItemCodeChanged();
        partial void OnTransactionNumberChanging(string value);
        partial void OnTransactionNumberChanged();
        partial void OnIsConsignmentChanging(System.Nullable<bool> value);
        partial void OnIsConsignmentChanged();
        partial void OnNotesChanging(string value);
        partial void OnNotesChanged();
        partial void OnNewQtyChanging(System.Nullable<double> value);
        partial void OnNewQtyChanged();
        #endregion

        public AmmoRegister()
        {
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransType", DbType = "NVarChar(50)")]
        public string TransType
        {
            get
            {
                return this._TransType;
            }
            set
            {
                if ((this._TransType != value))
                {
                    this.OnTransTypeChanging(value);
                    this.SendPropertyChanging();
                    this._TransType = value;
                    this.SendPropertyChanged("TransType");
                    this.OnTransTypeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> TransDate
        {
            get
            {
                return this._TransDate;
            }
            set
            {
                if ((this._TransDate != value))
                {
                    this.OnTransDateChanging(value);
                    this.SendPropertyChanging();
                    this._TransDate = value;
                    this.SendPropertyChanged("TransDate");
                    this.OnTransDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustNo", DbType = "NVarChar(50)")]
        public string CustNo
        {
            get
            {
                return this._CustNo;
            }
            set
            {
                if ((this._CustNo != value))
                {
                    this.OnCustNoChanging(value);
                    this.SendPropertyChanging();
                    this._CustNo = value;
                    this.SendPropertyChanged("CustNo");
                    this.OnCustNoChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Names", DbType = "NVarChar(MAX)")]
        public string Names
        {
            get
            {
                return this._Names;
            }
            set
            {
                if ((this._Names != value))
                {
                    this.OnNamesChanging(value);
                    this.SendPropertyChanging();
                    this._Names = value;
                    this.SendPropertyChanged("Names");
                    this.OnNamesChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IDOrReg", DbType = "NVarChar(50)")]
        public string IDOrReg
        {
            get
            {
                return this._IDOrReg;
            }
            set
            {
                if ((this._IDOrReg != value))
                {
                    this.OnIDOrRegChanging(value);
                    this.SendPropertyChanging();
                    this._IDOrReg = value;
                    this.SendPropertyChanged("IDOrReg");
                    this.OnIDOrRegChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PhysicalAddress", DbType = "NVarChar(MAX)")]
        public string PhysicalAddress
        {
            get
            {
                return this._PhysicalAddress;
            }
            set
            {
                if ((this._PhysicalAddress != value))
                {
                    this.OnPhysicalAddressChanging(value);
                    this.SendPropertyChanging();
                    this._PhysicalAddress = value;
                    this.SendPropertyChanged("PhysicalAddress");
                    this.OnPhysicalAddressChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LicenseAuthPermitDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> LicenseAuthPermitDate
        {
            get
            {
                return this._LicenseAuthPermitDate;
            }
            set
            {
                if ((this._LicenseAuthPermitDate != value))
                {
                    this.OnLicenseAuthPermitDateChanging(value);
                    this.SendPropertyChanging();
                    this._LicenseAuthPermitDate = value;
                    this.SendPropertyChanged("LicenseAuthPermitDate");
                    this.OnLicenseAuthPermitDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LicenseAuthPermitNo", DbType = "NVarChar(50)")]
        public string LicenseAuthPermitNo
        {
            get
            {
                return this._LicenseAuthPermitNo;
            }
            set
            {
                if ((this._LicenseAuthPermitNo != value))
                {
                    this.OnLicenseAuthPermitNoChanging(value);
                    this.SendPropertyChanging();
                    this._LicenseAuthPermitNo = value;
                    this.SendPropertyChanged("LicenseAuthPermitNo");
                    this.OnLicenseAuthPermitNoChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LicensedMake", DbType = "NVarChar(50)")]
        public string LicensedMake
        {
            get
            {
                return this._LicensedMake;
            }
            set
            {
                if ((this._LicensedMake != value))
                {
                    this.OnLicensedMakeChanging(value);
                    this.SendPropertyChanging();
                    this._LicensedMake = value;
                    this.SendPropertyChanged("LicensedMake");
                    this.OnLicensedMakeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LicensedCalibre", DbType = "NVarChar(50)")]
        public string LicensedCalibre
        {
            get
            {
                return this._LicensedCalibre;
            }
            set
            {
                if ((this._LicensedCalibre != value))
                {
                    this.OnLicensedCalibreChanging(value);
                    this.SendPropertyChanging();
                    this._LicensedCalibre = value;
                    this.SendPropertyChanged("LicensedCalibre");
                    this.OnLicensedCalibreChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Quantity", DbType = "Float NOT NULL")]
        public double Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                if ((this._Quantity != value))
                {
                    this.OnQuantityChanging(value);
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                    this.OnQuantityChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DisposalReason", DbType = "NVarChar(MAX)")]
        public string DisposalReason
        {
            get
            {
                return this._DisposalReason;
            }
            set
            {
                if ((this._DisposalReason != value))
                {
                    this.OnDisposalReasonChanging(value);
                    this.SendPropertyChanging();
                    this._DisposalReason = value;
                    this.SendPropertyChanged("DisposalReason");
                    this.OnDisposalReasonChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Signature", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary Signature
        {
            get
            {
                return this._Signature;
            }
            set
            {
                if ((this._Signature != value))
                {
                    this.OnSignatureChanging(value);
                    this.SendPropertyChanging();
                    this._Signature = value;
                    this.SendPropertyChanged("Signature");
                    this.OnSignatureChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LicenseImage", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary LicenseImage
        {
            get
            {
                return this._LicenseImage;
            }
            set
            {
                if ((this._LicenseImage != value))
                {
                    this.OnLicenseImageChanging(value);
                    this.SendPropertyChanging();
                    this._LicenseImage = value;
                    this.SendPropertyChanged("LicenseImage");
                    this.OnLicenseImageChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemCode", DbType = "NVarChar(50)")]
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
                    this.OnItemCodeChanging(value);
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                    this.OnItemCodeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransactionNumber", DbType = "NVarChar(50)")]
        public string TransactionNumber
        {
            get
            {
                return this._TransactionNumber;
            }
            set
            {
                if ((this._TransactionNumber != value))
                {
                    this.OnTransactionNumberChanging(value);
                    this.SendPropertyChanging();
                    this._TransactionNumber = value;
                    this.SendPropertyChanged("TransactionNumber");
                    this.OnTransactionNumberChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsConsignment", DbType = "Bit")]
        public System.Nullable<bool> IsConsignment
        {
            get
            {
                return this._IsConsignment;
            }
            set
            {
                if ((this._IsConsignment != value))
                {
                    this.OnIsConsignmentChanging(value);
                    this.SendPropertyChanging();
                    this._IsConsignment = value;
                    this.SendPropertyChanged("IsConsignment");
                    this.OnIsConsignmentChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Notes", DbType = "NVarChar(MAX)")]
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
                    this.OnNotesChanging(value);
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                    this.OnNotesChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NewQty", DbType = "Float")]
        public System.Nullable<double> NewQty
        {
            get
            {
                return this._NewQty;
            }
            set
            {
                if ((this._NewQty != value))
                {
                    this.OnNewQtyChanging(value);
                    this.SendPropertyChanging();
                    this._NewQty = value;
                    this.SendPropertyChanged("NewQty");
                    this.OnNewQtyChanged();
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
