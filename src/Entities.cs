/*
 * Maps two SQL Server tables, dbo.FIREARMSALL and dbo.InvROQ, onto classes that LINQ to SQL can
 * query, track for changes and write back. Each mapped property names a private field in its
 * Storage setting, so LINQ to SQL reads and writes that field directly when it loads or saves a
 * row, and the setter logic below does not run for those loads. When a caller assigns a different
 * value, every setter follows the same order: a partial Changing hook, the PropertyChanging event,
 * the field write, the PropertyChanged event naming the property, then a partial Changed hook.
 * PropertyChanging lets a tracking DataContext copy an entity's original values at its first
 * modification, so it does not have to keep a copy of every loaded object. Both classes are
 * partial, so OnCreated and the hooks can be given bodies in another part of the same class.
 */
namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FIREARMSALL")]
	public partial class FIREARMSALL : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name serves every PropertyChanging raise
		/// on every FIREARMSALL object, so a change allocates nothing here. Subscribers learn which
		/// object is about to change but not which property, which is enough for a change tracker
		/// that copies the whole entity.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key; it stays 0 on a new object until the database
		/// assigns a value during insert.
		/// </summary>
		private int _ID;
		
		private string _REG;
		
		/// <summary>
		/// Like INVOICEDATE, JOBOPENDATE and JOBDISPDATE, this date is held as text in an
		/// NVarChar(255) column, so ordering or filtering on it in a query compares strings, not
		/// dates: a value starting "10" sorts before one starting "2".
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
		/// The one floating-point column (SQL Float maps to double); null stands for a database
		/// NULL and is distinct from 0.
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
		/// The Bit columns held in Nullable&lt;bool&gt; fields, OnHand through AwaitingDel, have
		/// three states, so code that reads them must treat null separately from false.
		/// </summary>
		private System.Nullable<bool> _OnHand;
		
		private System.Nullable<bool> _TransferEstate;
		
		private System.Nullable<bool> _StorageOnly;
		
		/// <summary>
		/// The nullable DateTime fields map datetime columns that allow NULL; _LastActionDate is
		/// the only non-nullable DateTime in this class.
		/// </summary>
		private System.Nullable<System.DateTime> _LastStockVerify;
		
		private string _UpdatedBy;
		
		private string _Location;
		
		private System.Nullable<bool> _Verify;
		
		private System.Nullable<bool> _Dispatched;
		
		private System.Nullable<bool> _AwaitingLicense;
		
		private System.Nullable<bool> _AwaitingDel;
		
		private System.Nullable<System.DateTime> _DispatchDate;
		
		private string _RecName;
		
		private string _RecAddress;
		
		private string _RecIDNo;
		
		private System.Nullable<System.DateTime> _ReceivedDate;
		
		private string _PINumber;
		
		/// <summary>
		/// _FAAction, the Frame and Receiver strings and _SupplierNumber back NOT NULL columns yet
		/// start as null on a new object, so each needs a non-null string before the row is
		/// inserted or the database refuses the insert.
		/// </summary>
		private string _FAAction;
		
		/// <summary>
		/// Plain int behind an Int NOT NULL column, so a new object carries 0 until it is set;
		/// nothing here tells an unset code apart from a real 0.
		/// </summary>
		private int _FACalibreCode;
		
		private string _FrameSerialNumber;
		
		private string _FrameMake;
		
		private string _FrameMakeFrame;
		
		private string _ReceiverSerialNumber;
		
		private string _ReceiverMake;
		
		/// <summary>
		/// Starts at DateTime.MinValue, year 1, which is earlier than SQL Server's datetime type
		/// can store (its range begins in 1753), so it must be set before a new row is submitted.
		/// </summary>
		private System.DateTime _LastActionDate;
		
		/// <summary>
		/// Non-nullable bool behind Bit NOT NULL, so a new object reads false rather than unknown.
		/// </summary>
		private bool _OnAuction;

        private string _SupplierNumber;

		#region Extensibility Method Definitions
		/// <summary>
		/// OnCreated runs once from the constructor; the Changing/Changed pairs below run inside
		/// the matching setter, around the field write. Any of them left without a body in another
		/// part of the class is dropped at compile time together with its call, so it costs
		/// nothing.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each Changing hook receives the proposed value while the field still holds the old one,
		/// so a body can compare the two or throw to refuse the change before any event is raised
		/// or the field is touched.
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
		partial void OnReceivedDateChanging(System.Nullable<System.DateTime> value);
		partial void OnReceivedDateChanged();
		partial void OnPINumberChanging(string value);
		partial void OnPINumberChanged();
		partial void OnFAActionChanging(string value);
		partial void OnFAActionChanged();
		partial void OnFACalibreCodeChanging(int value);
		partial void OnFACalibreCodeChanged();
		partial void OnFrameSerialNumberChanging(string value);
		partial void OnFrameSerialNumberChanged();
		partial void OnFrameMakeChanging(string value);
		partial void OnFrameMakeChanged();
		partial void OnFrameMakeFrameChanging(string value);
		partial void OnFrameMakeFrameChanged();
		partial void OnReceiverSerialNumberChanging(string value);
		partial void OnReceiverSerialNumberChanged();
		partial void OnReceiverMakeChanging(string value);
		partial void OnReceiverMakeChanged();
		partial void OnLastActionDateChanging(System.DateTime value);
		partial void OnLastActionDateChanged();
		partial void OnOnAuctionChanging(bool value);
		partial void OnOnAuctionChanged();
		partial void OnSupplierNumberChanging(string value);
		partial void OnSupplierNumberChanged();
		#endregion

        /// <summary>
        /// Only calls OnCreated, so all fields keep their defaults: null strings, 0, false and
        /// DateTime.MinValue. LINQ to SQL also builds entities through this parameterless
        /// constructor and assigns column values afterwards, so OnCreated sees defaults there too.
        /// </summary>
        public FIREARMSALL()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps ID out of the INSERT, and AutoSync.OnInsert reads the value the
		/// database assigns back into _ID once SubmitChanges has inserted the row; a value set here
		/// before insert is not what ends up stored.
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
				// Assigning the value already held does nothing: no hooks, no events, and a
				// tracker does not mark the entity changed.
				if ((this._ID != value))
				{
					// The hook runs first so that an exception thrown from it leaves the field,
					// the events and change tracking untouched.
					this.OnIDChanging(value);
					// Raised before the write so that a tracking DataContext can still copy the
					// original value; after the write the old value would be lost.
					this.SendPropertyChanging();
					this._ID = value;
					// Raised after the write so handlers read the new value; the name is a string
					// literal, so renaming the property means updating it here or listeners will
					// not match it.
					this.SendPropertyChanged("ID");
					// Runs last, after all listeners have seen the change, so a body here sees the
					// fully updated object.
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REG", DbType="NVarChar(255)")]
		public string REG
		{
			get
			{
				return this._REG;
			}
			set
			{
				// String != compares by value and ordinal characters, so "abc" to "ABC" counts as
				// a change, and so does null to "".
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
		
		/// <summary>
		/// DbType Float matches the double type; an integer-looking value such as 3 is stored and
		/// returned as 3.0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETC", DbType="Float")]
		public System.Nullable<double> ETC
		{
			get
			{
				return this._ETC;
			}
			set
			{
				// The lifted != treats two nulls as equal and null versus 0.0 as different, so
				// null to 0 raises events; NaN never equals itself, so assigning NaN over NaN
				// raises them every time.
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
		/// The 20-character limit lives only in the column mapping; the setter accepts any length,
		/// and the database column is what limits it on submit.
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
				// With Nullable<bool>, null to false is a change and raises events, while false to
				// false is not.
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
				// DateTime equality compares ticks only, so assigning the same instant with a
				// different Kind (local versus UTC) raises no events and keeps the old Kind.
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
		
		/// <summary>
		/// RecName, RecAddress and RecIDNo map NVarChar(MAX) columns, so unlike the 255-character
		/// columns above they have no fixed length limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecName", DbType="NVarChar(MAX)")]
		public string RecName
		{
			get
			{
				return this._RecName;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReceivedDate
		{
			get
			{
				return this._ReceivedDate;
			}
			set
			{
				if ((this._ReceivedDate != value))
				{
					this.OnReceivedDateChanging(value);
					this.SendPropertyChanging();
					this._ReceivedDate = value;
					this.SendPropertyChanged("ReceivedDate");
					this.OnReceivedDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PINumber", DbType="NVarChar(50)")]
		public string PINumber
		{
			get
			{
				return this._PINumber;
			}
			set
			{
				if ((this._PINumber != value))
				{
					this.OnPINumberChanging(value);
					this.SendPropertyChanging();
					this._PINumber = value;
					this.SendPropertyChanged("PINumber");
					this.OnPINumberChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the member never holds null; the setter itself still
		/// accepts null, so the rule depends on callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FAAction", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FAAction
		{
			get
			{
				return this._FAAction;
			}
			set
			{
				if ((this._FAAction != value))
				{
					this.OnFAActionChanging(value);
					this.SendPropertyChanging();
					this._FAAction = value;
					this.SendPropertyChanged("FAAction");
					this.OnFAActionChanged();
				}
			}
		}
		
		/// <summary>
		/// Comparing plain ints means changing 0 to 0 on a new object raises nothing, so setting 0
		/// explicitly cannot be told apart from leaving it unset.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FACalibreCode", DbType="Int NOT NULL")]
		public int FACalibreCode
		{
			get
			{
				return this._FACalibreCode;
			}
			set
			{
				if ((this._FACalibreCode != value))
				{
					this.OnFACalibreCodeChanging(value);
					this.SendPropertyChanging();
					this._FACalibreCode = value;
					this.SendPropertyChanged("FACalibreCode");
					this.OnFACalibreCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FrameSerialNumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string FrameSerialNumber
		{
			get
			{
				return this._FrameSerialNumber;
			}
			set
			{
				if ((this._FrameSerialNumber != value))
				{
					this.OnFrameSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._FrameSerialNumber = value;
					this.SendPropertyChanged("FrameSerialNumber");
					this.OnFrameSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FrameMake", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string FrameMake
		{
			get
			{
				return this._FrameMake;
			}
			set
			{
				if ((this._FrameMake != value))
				{
					this.OnFrameMakeChanging(value);
					this.SendPropertyChanging();
					this._FrameMake = value;
					this.SendPropertyChanged("FrameMake");
					this.OnFrameMakeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FrameMakeFrame", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string FrameMakeFrame
		{
			get
			{
				return this._FrameMakeFrame;
			}
			set
			{
				if ((this._FrameMakeFrame != value))
				{
					this.OnFrameMakeFrameChanging(value);
					this.SendPropertyChanging();
					this._FrameMakeFrame = value;
					this.SendPropertyChanged("FrameMakeFrame");
					this.OnFrameMakeFrameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiverSerialNumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ReceiverSerialNumber
		{
			get
			{
				return this._ReceiverSerialNumber;
			}
			set
			{
				if ((this._ReceiverSerialNumber != value))
				{
					this.OnReceiverSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._ReceiverSerialNumber = value;
					this.SendPropertyChanged("ReceiverSerialNumber");
					this.OnReceiverSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiverMake", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ReceiverMake
		{
			get
			{
				return this._ReceiverMake;
			}
			set
			{
				if ((this._ReceiverMake != value))
				{
					this.OnReceiverMakeChanging(value);
					this.SendPropertyChanging();
					this._ReceiverMake = value;
					this.SendPropertyChanged("ReceiverMake");
					this.OnReceiverMakeChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable DateTime; the MinValue default on a new object has to be replaced before
		/// insert, as noted at its field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastActionDate", DbType="DateTime NOT NULL")]
		public System.DateTime LastActionDate
		{
			get
			{
				return this._LastActionDate;
			}
			set
			{
				// As with the nullable dates, equality ignores Kind and compares ticks only.
				if ((this._LastActionDate != value))
				{
					this.OnLastActionDateChanging(value);
					this.SendPropertyChanging();
					this._LastActionDate = value;
					this.SendPropertyChanged("LastActionDate");
					this.OnLastActionDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnAuction", DbType="Bit NOT NULL")]
		public bool OnAuction
		{
			get
			{
				return this._OnAuction;
			}
			set
			{
				// Bool compare means a new object set to false stays unchanged and untracked for
				// this property.
				if ((this._OnAuction != value))
				{
					this.OnOnAuctionChanging(value);
					this.SendPropertyChanging();
					this._OnAuction = value;
					this.SendPropertyChanged("OnAuction");
					this.OnOnAuctionChanged();
				}
			}
		}
		
		/// <summary>
		/// Both NOT NULL and limited to 50 characters by the column; neither rule is checked in the
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SupplierNumber
		{
			get
			{
				return this._SupplierNumber;
			}
			set
			{
				if ((this._SupplierNumber != value))
				{
					this.OnSupplierNumberChanging(value);
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
					this.OnSupplierNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// When a DataContext tracks this object it subscribes here and, on the first notification,
		/// copies the entity's original values for later comparison at SubmitChanges.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each effective change with the property's name, which data-binding
		/// consumers use to refresh just that value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached, so an object created with new and not yet
		/// attached pays only the null check. Virtual, so a derived class can add to or replace the
		/// notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, a fresh PropertyChangedEventArgs is built on every call
		/// because it carries the specific property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvROQ")]
	public partial class InvROQ : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name argument as in FIREARMSALL; each class holds its own copy.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key, 0 on a new object until the database fills it during insert.
		/// </summary>
		private int _Id;
		
		private string _ItemCode;
		
		/// <summary>
		/// Both alias columns are NOT NULL, so _AliasItemCode needs a non-null string whatever
		/// _IsAlias holds.
		/// </summary>
		private bool _IsAlias;
		
		private string _AliasItemCode;
		
		/// <summary>
		/// _ROL and the ROQ fields are ints behind Int NOT NULL columns, all 0 on a new object; no
		/// setter here limits their range, so a negative value reaches the database unchanged.
		/// </summary>
		private int _ROL;
		
		private int _ROQ1;
		
		private int _ROQ2;
		
		private int _ROQ3;
		
		private int _ROQ4;
		
		private int _ROQ5;
		
		private int _ROQ6;
		
		/// <summary>
		/// _ROQ12 follows _ROQ6 directly; the class has no fields numbered 7 through 11.
		/// </summary>
		private int _ROQ12;
		
		/// <summary>
		/// Another non-nullable int, 0 on a new object, with no range check in its setter.
		/// </summary>
		private int _OverStock;
		
		/// <summary>
		/// Starts at DateTime.MinValue, below SQL Server's earliest datetime of 1753, so it must be
		/// set before a new row is inserted.
		/// </summary>
		private System.DateTime _LastDateProcessed;

		#region Extensibility Method Definitions
		/// <summary>
		/// Called once from the constructor; like the Changing/Changed pairs, it is dropped along
		/// with its call when no body is given.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// As in FIREARMSALL, each Changing hook sees the proposed value while the field still
		/// holds the old one and can throw to stop the change.
		/// </summary>
		partial void OnIdChanging(int value);
		partial void OnIdChanged();
		partial void OnItemCodeChanging(string value);
		partial void OnItemCodeChanged();
		partial void OnIsAliasChanging(bool value);
		partial void OnIsAliasChanged();
		partial void OnAliasItemCodeChanging(string value);
		partial void OnAliasItemCodeChanged();
		partial void OnROLChanging(int value);
		partial void OnROLChanged();
		partial void OnROQ1Changing(int value);
		partial void OnROQ1Changed();
		partial void OnROQ2Changing(int value);
		partial void OnROQ2Changed();
		partial void OnROQ3Changing(int value);
		partial void OnROQ3Changed();
		partial void OnROQ4Changing(int value);
		partial void OnROQ4Changed();
		partial void OnROQ5Changing(int value);
		partial void OnROQ5Changed();
		partial void OnROQ6Changing(int value);
		partial void OnROQ6Changed();
		partial void OnROQ12Changing(int value);
		partial void OnROQ12Changed();
		partial void OnOverStockChanging(int value);
		partial void OnOverStockChanged();
		partial void OnLastDateProcessedChanging(System.DateTime value);
		partial void OnLastDateProcessedChanged();
		#endregion

        /// <summary>
        /// Only calls OnCreated, so every field starts at its default: 0, false, null strings and
        /// DateTime.MinValue.
        /// </summary>
        public InvROQ()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated leaves Id out of the INSERT, and AutoSync.OnInsert copies the generated
		/// value back into _Id after SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Same-value assignments return early, so they raise no events and do not mark the
				// entity changed.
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
		
		/// <summary>
		/// NOT NULL and at most 50 characters by the column mapping; the setter checks neither
		/// rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				// Ordinal string comparison: a change of case alone, or null to "", counts as a
				// change.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAlias", DbType="Bit NOT NULL")]
		public bool IsAlias
		{
			get
			{
				return this._IsAlias;
			}
			set
			{
				// Bool compare, so setting false on a new object raises nothing.
				if ((this._IsAlias != value))
				{
					this.OnIsAliasChanging(value);
					this.SendPropertyChanging();
					this._IsAlias = value;
					this.SendPropertyChanged("IsAlias");
					this.OnIsAliasChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike ItemCode, this column is NVarChar(MAX), so it has no length limit, only the
		/// non-null rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemCode", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string AliasItemCode
		{
			get
			{
				return this._AliasItemCode;
			}
			set
			{
				if ((this._AliasItemCode != value))
				{
					this.OnAliasItemCodeChanging(value);
					this.SendPropertyChanging();
					this._AliasItemCode = value;
					this.SendPropertyChanged("AliasItemCode");
					this.OnAliasItemCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Int compare; 0 to 0 on a new object is not a change, so an explicit 0 looks the same as
		/// an unset value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROL", DbType="Int NOT NULL")]
		public int ROL
		{
			get
			{
				return this._ROL;
			}
			set
			{
				if ((this._ROL != value))
				{
					this.OnROLChanging(value);
					this.SendPropertyChanging();
					this._ROL = value;
					this.SendPropertyChanged("ROL");
					this.OnROLChanged();
				}
			}
		}
		
		/// <summary>
		/// ROQ1 through ROQ12 share the same setter order, and each raises PropertyChanged under
		/// its own name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROQ1", DbType="Int NOT NULL")]
		public int ROQ1
		{
			get
			{
				return this._ROQ1;
			}
			set
			{
				if ((this._ROQ1 != value))
				{
					this.OnROQ1Changing(value);
					this.SendPropertyChanging();
					this._ROQ1 = value;
					this.SendPropertyChanged("ROQ1");
					this.OnROQ1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROQ2", DbType="Int NOT NULL")]
		public int ROQ2
		{
			get
			{
				return this._ROQ2;
			}
			set
			{
				if ((this._ROQ2 != value))
				{
					this.OnROQ2Changing(value);
					this.SendPropertyChanging();
					this._ROQ2 = value;
					this.SendPropertyChanged("ROQ2");
					this.OnROQ2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROQ3", DbType="Int NOT NULL")]
		public int ROQ3
		{
			get
			{
				return this._ROQ3;
			}
			set
			{
				if ((this._ROQ3 != value))
				{
					this.OnROQ3Changing(value);
					this.SendPropertyChanging();
					this._ROQ3 = value;
					this.SendPropertyChanged("ROQ3");
					this.OnROQ3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROQ4", DbType="Int NOT NULL")]
		public int ROQ4
		{
			get
			{
				return this._ROQ4;
			}
			set
			{
				if ((this._ROQ4 != value))
				{
					this.OnROQ4Changing(value);
					this.SendPropertyChanging();
					this._ROQ4 = value;
					this.SendPropertyChanged("ROQ4");
					this.OnROQ4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROQ5", DbType="Int NOT NULL")]
		public int ROQ5
		{
			get
			{
				return this._ROQ5;
			}
			set
			{
				if ((this._ROQ5 != value))
				{
					this.OnROQ5Changing(value);
					this.SendPropertyChanging();
					this._ROQ5 = value;
					this.SendPropertyChanged("ROQ5");
					this.OnROQ5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROQ6", DbType="Int NOT NULL")]
		public int ROQ6
		{
			get
			{
				return this._ROQ6;
			}
			set
			{
				if ((this._ROQ6 != value))
				{
					this.OnROQ6Changing(value);
					this.SendPropertyChanging();
					this._ROQ6 = value;
					this.SendPropertyChanged("ROQ6");
					this.OnROQ6Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROQ12", DbType="Int NOT NULL")]
		public int ROQ12
		{
			get
			{
				return this._ROQ12;
			}
			set
			{
				if ((this._ROQ12 != value))
				{
					this.OnROQ12Changing(value);
					this.SendPropertyChanging();
					this._ROQ12 = value;
					this.SendPropertyChanged("ROQ12");
					this.OnROQ12Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OverStock", DbType="Int NOT NULL")]
		public int OverStock
		{
			get
			{
				return this._OverStock;
			}
			set
			{
				if ((this._OverStock != value))
				{
					this.OnOverStockChanging(value);
					this.SendPropertyChanging();
					this._OverStock = value;
					this.SendPropertyChanged("OverStock");
					this.OnOverStockChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable DateTime whose MinValue default must be replaced before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastDateProcessed", DbType="DateTime NOT NULL")]
		public System.DateTime LastDateProcessed
		{
			get
			{
				return this._LastDateProcessed;
			}
			set
			{
				// DateTime equality compares ticks only, so a value differing only in Kind counts
				// as unchanged.
				if ((this._LastDateProcessed != value))
				{
					this.OnLastDateProcessedChanging(value);
					this.SendPropertyChanging();
					this._LastDateProcessed = value;
					this.SendPropertyChanged("LastDateProcessed");
					this.OnLastDateProcessedChanged();
				}
			}
		}
		
		/// <summary>
		/// A tracking DataContext subscribes here and copies the entity's original values on the
		/// first notification.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each effective change with the property's name, so listeners can refresh
		/// just that value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Skips the raise when no handler is attached; virtual, so a derived class can add to or
		/// replace the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new argument object on each call, since the property name differs from call to
		/// call.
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
