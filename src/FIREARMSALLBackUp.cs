/*
 * Maps one row of the dbo.FIREARMSALLBackUp table to an object for LINQ to SQL, with one private
 * field and one public property per column. Each column attribute names its private field as
 * storage, so rows loaded by a DataContext fill the fields directly, while code that assigns a
 * property goes through its setter. Every setter follows the same order: skip if the value is
 * unchanged, call the partial Changing hook, raise PropertyChanging, store the value, raise
 * PropertyChanged with the property name, then call the partial Changed hook. The change tracker
 * relies on PropertyChanging arriving before the field is overwritten, so it can keep the original
 * values for the update it later submits.
 */
#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FIREARMSALLBackUp")]
	public partial class FIREARMSALLBackUp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object of this class and by every setter, because the
		/// changing event carries no property name. Listeners learn only that some property of the
		/// sender is about to change, not which one, and no allocation happens before each change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Zero on a new object until the row is inserted and the identity value is read back, or
		/// until the object is loaded from the table.
		/// </summary>
		private int _ID;
		
		private string _REG;
		
		/// <summary>
		/// Held as text, not as a date type; this class does no parsing or format checking, so the
		/// column keeps whatever string is assigned. The same holds for every other string column
		/// here whose name mentions a date.
		/// </summary>
		private string _DATE;
		
		private string _NAME;
		
		private string _ADDRESS;
		
		private string _IDNO;
		
		private string _TYPE;
		
		private string _MODEL;
		
		private string _CALIBRE;
		
		private string _SERNUM;
		
		/// <summary>
		/// Nullable because the Float column allows NULL; a null and a number compare as different
		/// in the setter, so switching between them raises both events.
		/// </summary>
		private System.Nullable<double> _ETC;
		
		private string _Field11;
		
		private string _INVOICENO;
		
		private string _INVOICEDATE;
		
		private string _JOBNO;
		
		private string _JOBOPENDATE;
		
		private string _JOBDISPDATE;
		
		private string _DISPStatus;
		
		/// <summary>
		/// Bit columns map to three states: true, false, and null for a NULL in the database. Code
		/// reading these flags must handle null, for example with GetValueOrDefault() or a
		/// comparison such as OnHand == true.
		/// </summary>
		private System.Nullable<bool> _OnHand;
		
		private System.Nullable<bool> _TransferEstate;
		
		private System.Nullable<bool> _StorageOnly;
		
		/// <summary>
		/// SQL Server datetime columns only accept dates from the year 1753 onward, so a value such
		/// as DateTime.MinValue assigned here passes the setter but is refused by the database when
		/// changes are submitted.
		/// </summary>
		private System.Nullable<System.DateTime> _LastStockVerify;
		
		private string _UpdatedBy;
		
		private string _Location;
		
		private System.Nullable<bool> _Verify;
		
		private System.Nullable<bool> _Dispatched;
		
		private System.Nullable<bool> _AwaitingLicense;
		
		private System.Nullable<bool> _AwaitingDel;
		
		private System.Nullable<System.DateTime> _DispatchDate;
		
		/// <summary>
		/// This and the two following fields map to NVarChar(MAX) columns, so unlike the other
		/// string columns they carry no fixed length limit.
		/// </summary>
		private string _RecName;
		
		private string _RecAddress;

		private string _RecIDNo;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks: a declaration with no implementing part anywhere in the class is dropped by
    /// the language together with its calls, so setters pay nothing for unused hooks. An
    /// implemented Changing hook receives the new value while the property still returns the old
    /// one.
    /// </summary>
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnREGChanging(string value);
    partial void OnREGChanged();
    partial void OnDATEChanging(string value);
    partial void OnDATEChanged();
    partial void OnNAMEChanging(string value);
    partial void OnNAMEChanged();
    partial void OnADDRESSChanging(string value);
    partial void OnADDRESSChanged();
    partial void OnIDNOChanging(string value);
    partial void OnIDNOChanged();
    partial void OnTYPEChanging(string value);
    partial void OnTYPEChanged();
    partial void OnMODELChanging(string value);
    partial void OnMODELChanged();
    partial void OnCALIBREChanging(string value);
    partial void OnCALIBREChanged();
    partial void OnSERNUMChanging(string value);
    partial void OnSERNUMChanged();
    partial void OnETCChanging(System.Nullable<double> value);
    partial void OnETCChanged();
    partial void OnField11Changing(string value);
    partial void OnField11Changed();
    partial void OnINVOICENOChanging(string value);
    partial void OnINVOICENOChanged();
    partial void OnINVOICEDATEChanging(string value);
    partial void OnINVOICEDATEChanged();
    partial void OnJOBNOChanging(string value);
    partial void OnJOBNOChanged();
    partial void OnJOBOPENDATEChanging(string value);
    partial void OnJOBOPENDATEChanged();
    partial void OnJOBDISPDATEChanging(string value);
    partial void OnJOBDISPDATEChanged();
    partial void OnDISPStatusChanging(string value);
    partial void OnDISPStatusChanged();
    partial void OnOnHandChanging(System.Nullable<bool> value);
    partial void OnOnHandChanged();
    partial void OnTransferEstateChanging(System.Nullable<bool> value);
    partial void OnTransferEstateChanged();
    partial void OnStorageOnlyChanging(System.Nullable<bool> value);
    partial void OnStorageOnlyChanged();
    partial void OnLastStockVerifyChanging(System.Nullable<System.DateTime> value);
    partial void OnLastStockVerifyChanged();
    partial void OnUpdatedByChanging(string value);
    partial void OnUpdatedByChanged();
    partial void OnLocationChanging(string value);
    partial void OnLocationChanged();
    partial void OnVerifyChanging(System.Nullable<bool> value);
    partial void OnVerifyChanged();
    partial void OnDispatchedChanging(System.Nullable<bool> value);
    partial void OnDispatchedChanged();
    partial void OnAwaitingLicenseChanging(System.Nullable<bool> value);
    partial void OnAwaitingLicenseChanged();
    partial void OnAwaitingDelChanging(System.Nullable<bool> value);
    partial void OnAwaitingDelChanged();
    partial void OnDispatchDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDispatchDateChanged();
    partial void OnRecNameChanging(string value);
    partial void OnRecNameChanged();
    partial void OnRecAddressChanging(string value);
    partial void OnRecAddressChanged();
    partial void OnRecIDNoChanging(string value);
    partial void OnRecIDNoChanged();
    #endregion

		/// <summary>
		/// Leaves every field at its default: ID is 0, strings and nullable columns are null, and
		/// no change events are raised during construction.
		/// </summary>
		public FIREARMSALLBackUp()
		{
		}
		
		/// <summary>
		/// Primary key filled by the database identity. Because it is marked as generated, LINQ to
		/// SQL leaves it out of INSERT statements, and AutoSync.OnInsert copies the new value back
		/// into _ID after the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Makes assigning the same value a no-op: no hooks run and no events fire, so the
				// tracker records no update. For example, setting 5 when the ID is already 5 does
				// nothing, while setting 6 runs the full sequence.
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					// Must run before the field changes, because the change tracker uses this
					// event to capture the object's original state; raising it after the
					// assignment would lose the old value.
					this.SendPropertyChanging();
					this._ID = value;
					// The string must match the property name exactly, since listeners such as
					// data bindings look the property up by this name.
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Length is not checked here; a string longer than 255 characters is accepted by the
		/// property and only rejected by the database when the row is written to the NVarChar(255)
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REG", DbType="NVarChar(255)")]
		public string REG
		{
			get
			{
				return this._REG;
			}
			set
			{
				// String != compares by value and ordinally: two separate instances with the same
				// characters count as equal, while "abc" and "ABC" differ, and null differs from
				// the empty string.
				if ((this._REG != value))
				{
					this.OnREGChanging(value);
					this.SendPropertyChanging();
					this._REG = value;
					this.SendPropertyChanged("REG");
					this.OnREGChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE", DbType="NVarChar(255)")]
		public string DATE
		{
			get
			{
				return this._DATE;
			}
			set
			{
				if ((this._DATE != value))
				{
					this.OnDATEChanging(value);
					this.SendPropertyChanging();
					this._DATE = value;
					this.SendPropertyChanged("DATE");
					this.OnDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(255)")]
		public string NAME
		{
			get
			{
				return this._NAME;
			}
			set
			{
				if ((this._NAME != value))
				{
					this.OnNAMEChanging(value);
					this.SendPropertyChanging();
					this._NAME = value;
					this.SendPropertyChanged("NAME");
					this.OnNAMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS", DbType="NVarChar(255)")]
		public string ADDRESS
		{
			get
			{
				return this._ADDRESS;
			}
			set
			{
				if ((this._ADDRESS != value))
				{
					this.OnADDRESSChanging(value);
					this.SendPropertyChanging();
					this._ADDRESS = value;
					this.SendPropertyChanged("ADDRESS");
					this.OnADDRESSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDNO", DbType="NVarChar(255)")]
		public string IDNO
		{
			get
			{
				return this._IDNO;
			}
			set
			{
				if ((this._IDNO != value))
				{
					this.OnIDNOChanging(value);
					this.SendPropertyChanging();
					this._IDNO = value;
					this.SendPropertyChanged("IDNO");
					this.OnIDNOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="NVarChar(255)")]
		public string TYPE
		{
			get
			{
				return this._TYPE;
			}
			set
			{
				if ((this._TYPE != value))
				{
					this.OnTYPEChanging(value);
					this.SendPropertyChanging();
					this._TYPE = value;
					this.SendPropertyChanged("TYPE");
					this.OnTYPEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MODEL", DbType="NVarChar(255)")]
		public string MODEL
		{
			get
			{
				return this._MODEL;
			}
			set
			{
				if ((this._MODEL != value))
				{
					this.OnMODELChanging(value);
					this.SendPropertyChanging();
					this._MODEL = value;
					this.SendPropertyChanged("MODEL");
					this.OnMODELChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CALIBRE", DbType="NVarChar(255)")]
		public string CALIBRE
		{
			get
			{
				return this._CALIBRE;
			}
			set
			{
				if ((this._CALIBRE != value))
				{
					this.OnCALIBREChanging(value);
					this.SendPropertyChanging();
					this._CALIBRE = value;
					this.SendPropertyChanged("CALIBRE");
					this.OnCALIBREChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERNUM", DbType="NVarChar(255)")]
		public string SERNUM
		{
			get
			{
				return this._SERNUM;
			}
			set
			{
				if ((this._SERNUM != value))
				{
					this.OnSERNUMChanging(value);
					this.SendPropertyChanging();
					this._SERNUM = value;
					this.SendPropertyChanged("SERNUM");
					this.OnSERNUMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETC", DbType="Float")]
		public System.Nullable<double> ETC
		{
			get
			{
				return this._ETC;
			}
			set
			{
				// Lifted comparison on a nullable double: null against null is equal and skips the
				// update, while 1.5 against null differs. NaN never equals itself, so assigning
				// NaN again reruns the hooks and events.
				if ((this._ETC != value))
				{
					this.OnETCChanging(value);
					this.SendPropertyChanging();
					this._ETC = value;
					this.SendPropertyChanged("ETC");
					this.OnETCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Field11", DbType="NVarChar(255)")]
		public string Field11
		{
			get
			{
				return this._Field11;
			}
			set
			{
				if ((this._Field11 != value))
				{
					this.OnField11Changing(value);
					this.SendPropertyChanging();
					this._Field11 = value;
					this.SendPropertyChanged("Field11");
					this.OnField11Changed();
				}
			}
		}
		
		/// <summary>
		/// Tighter NVarChar(20) limit: a 21-character value passes this setter but is rejected when
		/// changes are submitted. JOBNO and UpdatedBy have the same limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INVOICENO", DbType="NVarChar(20)")]
		public string INVOICENO
		{
			get
			{
				return this._INVOICENO;
			}
			set
			{
				if ((this._INVOICENO != value))
				{
					this.OnINVOICENOChanging(value);
					this.SendPropertyChanging();
					this._INVOICENO = value;
					this.SendPropertyChanged("INVOICENO");
					this.OnINVOICENOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INVOICEDATE", DbType="NVarChar(255)")]
		public string INVOICEDATE
		{
			get
			{
				return this._INVOICEDATE;
			}
			set
			{
				if ((this._INVOICEDATE != value))
				{
					this.OnINVOICEDATEChanging(value);
					this.SendPropertyChanging();
					this._INVOICEDATE = value;
					this.SendPropertyChanged("INVOICEDATE");
					this.OnINVOICEDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JOBNO", DbType="NVarChar(20)")]
		public string JOBNO
		{
			get
			{
				return this._JOBNO;
			}
			set
			{
				if ((this._JOBNO != value))
				{
					this.OnJOBNOChanging(value);
					this.SendPropertyChanging();
					this._JOBNO = value;
					this.SendPropertyChanged("JOBNO");
					this.OnJOBNOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JOBOPENDATE", DbType="NVarChar(255)")]
		public string JOBOPENDATE
		{
			get
			{
				return this._JOBOPENDATE;
			}
			set
			{
				if ((this._JOBOPENDATE != value))
				{
					this.OnJOBOPENDATEChanging(value);
					this.SendPropertyChanging();
					this._JOBOPENDATE = value;
					this.SendPropertyChanged("JOBOPENDATE");
					this.OnJOBOPENDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JOBDISPDATE", DbType="NVarChar(255)")]
		public string JOBDISPDATE
		{
			get
			{
				return this._JOBDISPDATE;
			}
			set
			{
				if ((this._JOBDISPDATE != value))
				{
					this.OnJOBDISPDATEChanging(value);
					this.SendPropertyChanging();
					this._JOBDISPDATE = value;
					this.SendPropertyChanged("JOBDISPDATE");
					this.OnJOBDISPDATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DISPStatus", DbType="NVarChar(255)")]
		public string DISPStatus
		{
			get
			{
				return this._DISPStatus;
			}
			set
			{
				if ((this._DISPStatus != value))
				{
					this.OnDISPStatusChanging(value);
					this.SendPropertyChanging();
					this._DISPStatus = value;
					this.SendPropertyChanged("DISPStatus");
					this.OnDISPStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnHand", DbType="Bit")]
		public System.Nullable<bool> OnHand
		{
			get
			{
				return this._OnHand;
			}
			set
			{
				// For nullable bools, true against null counts as a change, so clearing a flag to
				// null raises the same events as setting it to false.
				if ((this._OnHand != value))
				{
					this.OnOnHandChanging(value);
					this.SendPropertyChanging();
					this._OnHand = value;
					this.SendPropertyChanged("OnHand");
					this.OnOnHandChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransferEstate", DbType="Bit")]
		public System.Nullable<bool> TransferEstate
		{
			get
			{
				return this._TransferEstate;
			}
			set
			{
				if ((this._TransferEstate != value))
				{
					this.OnTransferEstateChanging(value);
					this.SendPropertyChanging();
					this._TransferEstate = value;
					this.SendPropertyChanged("TransferEstate");
					this.OnTransferEstateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageOnly", DbType="Bit")]
		public System.Nullable<bool> StorageOnly
		{
			get
			{
				return this._StorageOnly;
			}
			set
			{
				if ((this._StorageOnly != value))
				{
					this.OnStorageOnlyChanging(value);
					this.SendPropertyChanging();
					this._StorageOnly = value;
					this.SendPropertyChanged("StorageOnly");
					this.OnStorageOnlyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastStockVerify", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastStockVerify
		{
			get
			{
				return this._LastStockVerify;
			}
			set
			{
				// DateTime equality compares ticks only, so two values for the same clock time but
				// a different Kind compare equal and trigger no update.
				if ((this._LastStockVerify != value))
				{
					this.OnLastStockVerifyChanging(value);
					this.SendPropertyChanging();
					this._LastStockVerify = value;
					this.SendPropertyChanged("LastStockVerify");
					this.OnLastStockVerifyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedBy", DbType="NVarChar(20)")]
		public string UpdatedBy
		{
			get
			{
				return this._UpdatedBy;
			}
			set
			{
				if ((this._UpdatedBy != value))
				{
					this.OnUpdatedByChanging(value);
					this.SendPropertyChanging();
					this._UpdatedBy = value;
					this.SendPropertyChanged("UpdatedBy");
					this.OnUpdatedByChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(30) column: values up to 30 characters fit, and longer ones fail only when
		/// written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NVarChar(30)")]
		public string Location
		{
			get
			{
				return this._Location;
			}
			set
			{
				if ((this._Location != value))
				{
					this.OnLocationChanging(value);
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
					this.OnLocationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Verify", DbType="Bit")]
		public System.Nullable<bool> Verify
		{
			get
			{
				return this._Verify;
			}
			set
			{
				if ((this._Verify != value))
				{
					this.OnVerifyChanging(value);
					this.SendPropertyChanging();
					this._Verify = value;
					this.SendPropertyChanged("Verify");
					this.OnVerifyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dispatched", DbType="Bit")]
		public System.Nullable<bool> Dispatched
		{
			get
			{
				return this._Dispatched;
			}
			set
			{
				if ((this._Dispatched != value))
				{
					this.OnDispatchedChanging(value);
					this.SendPropertyChanging();
					this._Dispatched = value;
					this.SendPropertyChanged("Dispatched");
					this.OnDispatchedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AwaitingLicense", DbType="Bit")]
		public System.Nullable<bool> AwaitingLicense
		{
			get
			{
				return this._AwaitingLicense;
			}
			set
			{
				if ((this._AwaitingLicense != value))
				{
					this.OnAwaitingLicenseChanging(value);
					this.SendPropertyChanging();
					this._AwaitingLicense = value;
					this.SendPropertyChanged("AwaitingLicense");
					this.OnAwaitingLicenseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AwaitingDel", DbType="Bit")]
		public System.Nullable<bool> AwaitingDel
		{
			get
			{
				return this._AwaitingDel;
			}
			set
			{
				if ((this._AwaitingDel != value))
				{
					this.OnAwaitingDelChanging(value);
					this.SendPropertyChanging();
					this._AwaitingDel = value;
					this.SendPropertyChanged("AwaitingDel");
					this.OnAwaitingDelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispatchDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DispatchDate
		{
			get
			{
				return this._DispatchDate;
			}
			set
			{
				if ((this._DispatchDate != value))
				{
					this.OnDispatchDateChanging(value);
					this.SendPropertyChanging();
					this._DispatchDate = value;
					this.SendPropertyChanged("DispatchDate");
					this.OnDispatchDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecName", DbType="NVarChar(MAX)")]
		public string RecName
		{
			get
			{
				return this._RecName;
			}
			set
			{
				// No length limit applies to this NVarChar(MAX) column, so the only check before
				// storing is the same-value guard.
				if ((this._RecName != value))
				{
					this.OnRecNameChanging(value);
					this.SendPropertyChanging();
					this._RecName = value;
					this.SendPropertyChanged("RecName");
					this.OnRecNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecAddress", DbType="NVarChar(MAX)")]
		public string RecAddress
		{
			get
			{
				return this._RecAddress;
			}
			set
			{
				if ((this._RecAddress != value))
				{
					this.OnRecAddressChanging(value);
					this.SendPropertyChanging();
					this._RecAddress = value;
					this.SendPropertyChanged("RecAddress");
					this.OnRecAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecIDNo", DbType="NVarChar(MAX)")]
		public string RecIDNo
		{
			get
			{
				return this._RecIDNo;
			}
			set
			{
				if ((this._RecIDNo != value))
				{
					this.OnRecIDNoChanging(value);
					this.SendPropertyChanging();
					this._RecIDNo = value;
					this.SendPropertyChanged("RecIDNo");
					this.OnRecIDNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised before any property value changes; its arguments always carry an empty property
		/// name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a property value has been stored, carrying that property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a subclass can change how the before-change notification is raised; with no
		/// subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new arguments on each call because each one carries a property name, unlike
		/// the shared changing arguments.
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
#pragma warning restore 1591
