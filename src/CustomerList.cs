/*
 * Maps one row of the database table dbo.Customer to an object for LINQ to SQL: each column has a
 * private field and a public property that reads and writes it. Every setter follows the same
 * steps. It compares the new value with the stored one and returns at once when they are equal.
 * Otherwise it raises PropertyChanging through SendPropertyChanging, stores the value, and raises
 * PropertyChanged with the property's name through SendPropertyChanged. Because each
 * ColumnAttribute names its field in Storage, LINQ to SQL fills the fields directly when it loads
 * a row, so loading raises no events and only assignments through the properties are reported. No
 * setter checks length, range, format or null; those limits exist only in the DbType strings and
 * apply when the row is written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EldaRia
{
	/// <summary>
	/// Binds the class to dbo.Customer. Only members with a ColumnAttribute are read or written by
	/// LINQ to SQL. The two events and the static field below are never persisted.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Customer")]
	public class CustomerList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared, static instance is passed on every PropertyChanging event from every
		/// CustomerList, so no allocation is made per change. Its property name is String.Empty,
		/// not the name of the changing property. A handler therefore cannot tell from these
		/// arguments which property is about to change; it must wait for PropertyChanged, which
		/// carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region global vars
        /// <summary>
        /// Backing field for the identity primary key. It stays 0 on a new instance until an insert
        /// is submitted and the database value is copied back into it.
        /// </summary>
        private int _CustID;

        /// <summary>
        /// Each string field here starts as null after construction. Null is stored as SQL NULL for
        /// every column whose DbType lacks NOT NULL.
        /// </summary>
        private string _CustomerNumber;

        private string _CustomerName;

        private string _Initial;

        /// <summary>
        /// The field name must match the Storage text in the attribute of CustomertFirstName
        /// character for character, spelling included, or LINQ to SQL cannot find the field.
        /// </summary>
        private string _CustomertFirstName;

        private string _Title;

        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        private string _PostalAddress1;

        private string _PostalAddress2;

        private string _PostalAddress3;

        private string _PostalAddress4;

        private string _PostalAddressCode;

        private string _TelHomeCode;

        private string _TelHomeNumber;

        private string _TelWorkCode;

        private string _TelWorkNumber;

        private string _TelFaxCode;

        private string _TelFaxNumber;

        private string _TelCellNumber;

        private string _EmailAddress;

        private string _PriceCategory;

        private string _GeoLocation;

        /// <summary>
        /// The bool fields default to false. Their columns are Bit NOT NULL, so a new row always
        /// writes a definite false or true, never NULL.
        /// </summary>
        private bool _Alert;

        private bool _Account;

        private string _AccountNumber;

        private string _Notes;

        private string _RefNo;

        /// <summary>
        /// The date-like columns ExpiryDate, BirthCoDate and CreateDate are held as plain text, not
        /// DateTime. Any string up to the column length is accepted, and no parsing or format check
        /// happens in this class.
        /// </summary>
        private string _ExpiryDate;

        /// <summary>
        /// Nullable&lt;bool&gt; fields keep three states: null, false and true. Null is distinct
        /// from false here and in the database, so any code reading these flags has to decide how
        /// to treat null.
        /// </summary>
        private System.Nullable<bool> _Vatable;

        private System.Nullable<bool> _Hold;

        private string _IdCoNo;

        private string _VatNumber;

        private string _BirthCoDate;

        private System.Nullable<bool> _PrintProformaSerials;

        private System.Nullable<bool> _PrintInvoiceSerials;

        private System.Nullable<bool> _ChargeInterest;

        private System.Nullable<bool> _PrintStatement;

        /// <summary>
        /// Unlike the balance fields, the credit limit is nullable, so "no limit recorded" (null)
        /// is distinct from a limit of 0.
        /// </summary>
        private System.Nullable<double> _CreditLimit;

        private string _CreateDate;

        private System.Nullable<bool> _IsWholesale;

        /// <summary>
        /// This field opens a block of thirteen numbered non-nullable doubles, BalanceThis01 to
        /// BalanceThis13. Each is an independent column defaulting to 0. Nothing in this class sums
        /// them, shifts them between blocks or keeps them consistent with each other.
        /// </summary>
        private double _BalanceThis01;

        private double _BalanceThis02;

        private double _BalanceThis03;

        private double _BalanceThis04;

        private double _BalanceThis05;

        private double _BalanceThis06;

        private double _BalanceThis07;

        private double _BalanceThis08;

        private double _BalanceThis09;

        private double _BalanceThis10;

        private double _BalanceThis11;

        private double _BalanceThis12;

        private double _BalanceThis13;

        /// <summary>
        /// Second block of thirteen numbered doubles, independent of the BalanceThis block above.
        /// It uses the same defaults and has no links to other fields.
        /// </summary>
        private double _BalanceLast01;

        private double _BalanceLast02;

        private double _BalanceLast03;

        private double _BalanceLast04;

        private double _BalanceLast05;

        private double _BalanceLast06;

        private double _BalanceLast07;

        private double _BalanceLast08;

        private double _BalanceLast09;

        private double _BalanceLast10;

        private double _BalanceLast11;

        private double _BalanceLast12;

        private double _BalanceLast13;

        /// <summary>
        /// Third block of thirteen numbered doubles (SalesThis01 to SalesThis13). They are stored
        /// and notified like every other column, with no computation here.
        /// </summary>
        private double _SalesThis01;

        private double _SalesThis02;

        private double _SalesThis03;

        private double _SalesThis04;

        private double _SalesThis05;

        private double _SalesThis06;

        private double _SalesThis07;

        private double _SalesThis08;

        private double _SalesThis09;

        private double _SalesThis10;

        private double _SalesThis11;

        private double _SalesThis12;

        private double _SalesThis13;

        /// <summary>
        /// Fourth block of thirteen numbered doubles (SalesLast01 to SalesLast13). It is
        /// independent of the SalesThis block.
        /// </summary>
        private double _SalesLast01;

        private double _SalesLast02;

        private double _SalesLast03;

        private double _SalesLast04;

        private double _SalesLast05;

        private double _SalesLast06;

        private double _SalesLast07;

        private double _SalesLast08;

        private double _SalesLast09;

        private double _SalesLast10;

        private double _SalesLast11;

        private double _SalesLast12;

        private double _SalesLast13;

        /// <summary>
        /// The three short? fields map to SmallInt columns. They hold -32768 to 32767, or null when
        /// the column holds NULL.
        /// </summary>
        private System.Nullable<short> _SettlementTerms;

        private System.Nullable<short> _PaymentTerms;

        private System.Nullable<short> _Discount;

        /// <summary>
        /// Nullable DateTime, so a missing date is null instead of DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _LastCrDate;

        private double _LastCrAmount;

        /// <summary>
        /// Fifth block of thirteen numbered doubles (CurrBalanceThis01 to CurrBalanceThis13). These
        /// are stored columns, not values computed from the balance blocks above.
        /// </summary>
        private double _CurrBalanceThis01;

        private double _CurrBalanceThis02;

        private double _CurrBalanceThis03;

        private double _CurrBalanceThis04;

        private double _CurrBalanceThis05;

        private double _CurrBalanceThis06;

        private double _CurrBalanceThis07;

        private double _CurrBalanceThis08;

        private double _CurrBalanceThis09;

        private double _CurrBalanceThis10;

        private double _CurrBalanceThis11;

        private double _CurrBalanceThis12;

        private double _CurrBalanceThis13;

        /// <summary>
        /// Five numbered doubles, Ageing01 to Ageing05. They are stored as given, and this class
        /// does not derive them from any date or balance field.
        /// </summary>
        private double _Ageing01;

        private double _Ageing02;

        private double _Ageing03;

        private double _Ageing04;

        private double _Ageing05;

        private System.Nullable<bool> _EMNotify;

        private System.Nullable<bool> _SMSNotify;

        private string _CompanyRegNumber;

        private string _Salesman;

        /// <summary>
        /// Plain stored double. It is not computed from CreditLimit or any balance field.
        /// </summary>
        private double _CreditBalance;

        private bool _LegalDocsRequired;

        private string _LegalDocNumber;

        /// <summary>
        /// The two non-nullable DateTime fields default to DateTime.MinValue (year 1) on a new
        /// instance. Their columns are DateTime NOT NULL, and SQL Server's datetime type starts in
        /// 1753. Both must therefore be given a real date before a new row is inserted.
        /// </summary>
        private System.DateTime _LegalDocExpiryDate;

        private bool _LegalActionTaken;

        private System.DateTime _LegalActionDate;

        private string _LegalActionStatus;

        private string _LegalActionNotes;

        private double _LegalActionAmount;

        /// <summary>
        /// Holds the bytes of an Image column as a LINQ to SQL Binary. It starts as null on a new
        /// instance.
        /// </summary>
        private System.Data.Linq.Binary _Signature;

        /// <summary>
        /// SignPIN and Currency map to NChar(10), a fixed-width column. SQL Server pads shorter
        /// values with trailing spaces, so a value read back can be longer than the one that was
        /// written.
        /// </summary>
        private string _SignPIN;

        private string _PINQuestion;

        private System.Nullable<System.DateTime> _InterestDate;

        private string _StatementStatus;

        private bool _EnforceCreditLimit;

        private System.Nullable<bool> _IsActive;

        private string _AlertMessage;

        private System.Nullable<bool> _IsInternational;

        private string _Currency;

        #endregion
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create instances while loading
		/// rows. Nothing is initialised here, so each field starts at its type's default: null
		/// strings, false bools, 0 numbers, null nullables and DateTime.MinValue for the two
		/// non-nullable dates.
		/// </summary>
		public CustomerList()
		{
		}
		
		/// <summary>
		/// Primary key with IsDbGenerated, so the database assigns the value. AutoSync.OnInsert
		/// makes LINQ to SQL read the generated value back into _CustID through Storage after an
		/// insert, without going through the setter. Within one DataContext, the key also drives
		/// identity tracking: loading the same CustID twice yields the same instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustID
		{
			get
			{
				return this._CustID;
			}
			set
			{
				// The equality guard applies to every property. Assigning the value the property
				// already holds raises no events and so marks nothing as changed.
				if ((this._CustID != value))
				{
					// PropertyChanging must fire before the field is overwritten. LINQ to SQL uses
					// this event to copy the entity's original values before the first change, and
					// firing it after the assignment would make the copy hold the new value.
					this.SendPropertyChanging();
					this._CustID = value;
					// The name passed here must equal the property name exactly. Listeners and
					// data bindings match on it, and a typo would report a change to a property
					// that does not exist.
					this.SendPropertyChanged("CustID");
				}
			}
		}
		
		/// <summary>
		/// The column allows 20 characters, but the setter accepts a string of any length. For
		/// example, a 25-character number is stored in memory without complaint and only meets the
		/// column limit when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				// For strings, != compares characters, not references. Two separately built
				// strings with the same text count as equal, so assigning an identical copy raises
				// no events. Null compared with "" counts as a change.
				if ((this._CustomerNumber != value))
				{
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
				}
			}
		}
		
		/// <summary>
		/// Up to 100 characters in the column. Nothing here trims or checks the text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(100)")]
		public string CustomerName
		{
			get
			{
				return this._CustomerName;
			}
			set
			{
				if ((this._CustomerName != value))
				{
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Initial", DbType="NVarChar(10)")]
		public string Initial
		{
			get
			{
				return this._Initial;
			}
			set
			{
				if ((this._Initial != value))
				{
					this.SendPropertyChanging();
					this._Initial = value;
					this.SendPropertyChanged("Initial");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no practical length limit, unlike the shorter name and title columns
		/// around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomertFirstName", DbType="NVarChar(MAX)")]
		public string CustomertFirstName
		{
			get
			{
				return this._CustomertFirstName;
			}
			set
			{
				if ((this._CustomertFirstName != value))
				{
					this.SendPropertyChanging();
					this._CustomertFirstName = value;
					this.SendPropertyChanged("CustomertFirstName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(10)")]
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				if ((this._Title != value))
				{
					this.SendPropertyChanging();
					this._Title = value;
					this.SendPropertyChanged("Title");
				}
			}
		}
		
		/// <summary>
		/// The four street-address lines are NVarChar(MAX), while the four postal-address lines
		/// below are limited to 30 characters each. Text copied from one set to the other can
		/// exceed the postal limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(MAX)")]
		public string Address1
		{
			get
			{
				return this._Address1;
			}
			set
			{
				if ((this._Address1 != value))
				{
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(MAX)")]
		public string Address2
		{
			get
			{
				return this._Address2;
			}
			set
			{
				if ((this._Address2 != value))
				{
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(MAX)")]
		public string Address3
		{
			get
			{
				return this._Address3;
			}
			set
			{
				if ((this._Address3 != value))
				{
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(MAX)")]
		public string Address4
		{
			get
			{
				return this._Address4;
			}
			set
			{
				if ((this._Address4 != value))
				{
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(30)")]
		public string AddressCode
		{
			get
			{
				return this._AddressCode;
			}
			set
			{
				if ((this._AddressCode != value))
				{
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
				}
			}
		}
		
		/// <summary>
		/// Limited to 30 characters, like the other postal lines and PostalAddressCode. The setter
		/// does not check this.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress1", DbType="NVarChar(30)")]
		public string PostalAddress1
		{
			get
			{
				return this._PostalAddress1;
			}
			set
			{
				if ((this._PostalAddress1 != value))
				{
					this.SendPropertyChanging();
					this._PostalAddress1 = value;
					this.SendPropertyChanged("PostalAddress1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress2", DbType="NVarChar(30)")]
		public string PostalAddress2
		{
			get
			{
				return this._PostalAddress2;
			}
			set
			{
				if ((this._PostalAddress2 != value))
				{
					this.SendPropertyChanging();
					this._PostalAddress2 = value;
					this.SendPropertyChanged("PostalAddress2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress3", DbType="NVarChar(30)")]
		public string PostalAddress3
		{
			get
			{
				return this._PostalAddress3;
			}
			set
			{
				if ((this._PostalAddress3 != value))
				{
					this.SendPropertyChanging();
					this._PostalAddress3 = value;
					this.SendPropertyChanged("PostalAddress3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress4", DbType="NVarChar(30)")]
		public string PostalAddress4
		{
			get
			{
				return this._PostalAddress4;
			}
			set
			{
				if ((this._PostalAddress4 != value))
				{
					this.SendPropertyChanging();
					this._PostalAddress4 = value;
					this.SendPropertyChanged("PostalAddress4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddressCode", DbType="NVarChar(30)")]
		public string PostalAddressCode
		{
			get
			{
				return this._PostalAddressCode;
			}
			set
			{
				if ((this._PostalAddressCode != value))
				{
					this.SendPropertyChanging();
					this._PostalAddressCode = value;
					this.SendPropertyChanged("PostalAddressCode");
				}
			}
		}
		
		/// <summary>
		/// Each dialling-code column takes up to 8 characters and each number column up to 20.
		/// Codes and numbers are kept in separate properties and are never joined here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelHomeCode", DbType="NVarChar(8)")]
		public string TelHomeCode
		{
			get
			{
				return this._TelHomeCode;
			}
			set
			{
				if ((this._TelHomeCode != value))
				{
					this.SendPropertyChanging();
					this._TelHomeCode = value;
					this.SendPropertyChanged("TelHomeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelHomeNumber", DbType="NVarChar(20)")]
		public string TelHomeNumber
		{
			get
			{
				return this._TelHomeNumber;
			}
			set
			{
				if ((this._TelHomeNumber != value))
				{
					this.SendPropertyChanging();
					this._TelHomeNumber = value;
					this.SendPropertyChanged("TelHomeNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelWorkCode", DbType="NVarChar(8)")]
		public string TelWorkCode
		{
			get
			{
				return this._TelWorkCode;
			}
			set
			{
				if ((this._TelWorkCode != value))
				{
					this.SendPropertyChanging();
					this._TelWorkCode = value;
					this.SendPropertyChanged("TelWorkCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelWorkNumber", DbType="NVarChar(20)")]
		public string TelWorkNumber
		{
			get
			{
				return this._TelWorkNumber;
			}
			set
			{
				if ((this._TelWorkNumber != value))
				{
					this.SendPropertyChanging();
					this._TelWorkNumber = value;
					this.SendPropertyChanged("TelWorkNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelFaxCode", DbType="NVarChar(8)")]
		public string TelFaxCode
		{
			get
			{
				return this._TelFaxCode;
			}
			set
			{
				if ((this._TelFaxCode != value))
				{
					this.SendPropertyChanging();
					this._TelFaxCode = value;
					this.SendPropertyChanged("TelFaxCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelFaxNumber", DbType="NVarChar(20)")]
		public string TelFaxNumber
		{
			get
			{
				return this._TelFaxNumber;
			}
			set
			{
				if ((this._TelFaxNumber != value))
				{
					this.SendPropertyChanging();
					this._TelFaxNumber = value;
					this.SendPropertyChanged("TelFaxNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCellNumber", DbType="NVarChar(20)")]
		public string TelCellNumber
		{
			get
			{
				return this._TelCellNumber;
			}
			set
			{
				if ((this._TelCellNumber != value))
				{
					this.SendPropertyChanging();
					this._TelCellNumber = value;
					this.SendPropertyChanged("TelCellNumber");
				}
			}
		}
		
		/// <summary>
		/// Up to 100 characters. No address-format check is made in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(100)")]
		public string EmailAddress
		{
			get
			{
				return this._EmailAddress;
			}
			set
			{
				if ((this._EmailAddress != value))
				{
					this.SendPropertyChanging();
					this._EmailAddress = value;
					this.SendPropertyChanged("EmailAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceCategory", DbType="NVarChar(30)")]
		public string PriceCategory
		{
			get
			{
				return this._PriceCategory;
			}
			set
			{
				if ((this._PriceCategory != value))
				{
					this.SendPropertyChanging();
					this._PriceCategory = value;
					this.SendPropertyChanged("PriceCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GeoLocation", DbType="NVarChar(30)")]
		public string GeoLocation
		{
			get
			{
				return this._GeoLocation;
			}
			set
			{
				if ((this._GeoLocation != value))
				{
					this.SendPropertyChanging();
					this._GeoLocation = value;
					this.SendPropertyChanged("GeoLocation");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so unlike the Bit columns further down it cannot be
		/// null. Its default is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alert", DbType="Bit NOT NULL")]
		public bool Alert
		{
			get
			{
				return this._Alert;
			}
			set
			{
				if ((this._Alert != value))
				{
					this.SendPropertyChanging();
					this._Alert = value;
					this.SendPropertyChanged("Alert");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="Bit NOT NULL")]
		public bool Account
		{
			get
			{
				return this._Account;
			}
			set
			{
				if ((this._Account != value))
				{
					this.SendPropertyChanging();
					this._Account = value;
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="NVarChar(20)")]
		public string AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				if ((this._AccountNumber != value))
				{
					this.SendPropertyChanging();
					this._AccountNumber = value;
					this.SendPropertyChanged("AccountNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefNo", DbType="NVarChar(30)")]
		public string RefNo
		{
			get
			{
				return this._RefNo;
			}
			set
			{
				if ((this._RefNo != value))
				{
					this.SendPropertyChanging();
					this._RefNo = value;
					this.SendPropertyChanged("RefNo");
				}
			}
		}
		
		/// <summary>
		/// Text of at most 10 characters, not a DateTime. Any comparison or expiry logic must parse
		/// it elsewhere.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryDate", DbType="NVarChar(10)")]
		public string ExpiryDate
		{
			get
			{
				return this._ExpiryDate;
			}
			set
			{
				if ((this._ExpiryDate != value))
				{
					this.SendPropertyChanging();
					this._ExpiryDate = value;
					this.SendPropertyChanged("ExpiryDate");
				}
			}
		}
		
		/// <summary>
		/// A nullable flag. Reading .Value when the column was NULL throws, so callers usually use
		/// GetValueOrDefault or a null check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vatable", DbType="Bit")]
		public System.Nullable<bool> Vatable
		{
			get
			{
				return this._Vatable;
			}
			set
			{
				// Lifted != on Nullable<bool>: null versus null is equal and raises nothing, while
				// null versus false, or false versus null, counts as a change and raises both
				// events.
				if ((this._Vatable != value))
				{
					this.SendPropertyChanging();
					this._Vatable = value;
					this.SendPropertyChanged("Vatable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hold", DbType="Bit")]
		public System.Nullable<bool> Hold
		{
			get
			{
				return this._Hold;
			}
			set
			{
				if ((this._Hold != value))
				{
					this.SendPropertyChanging();
					this._Hold = value;
					this.SendPropertyChanged("Hold");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCoNo", DbType="NVarChar(30)")]
		public string IdCoNo
		{
			get
			{
				return this._IdCoNo;
			}
			set
			{
				if ((this._IdCoNo != value))
				{
					this.SendPropertyChanging();
					this._IdCoNo = value;
					this.SendPropertyChanged("IdCoNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VatNumber", DbType="NVarChar(20)")]
		public string VatNumber
		{
			get
			{
				return this._VatNumber;
			}
			set
			{
				if ((this._VatNumber != value))
				{
					this.SendPropertyChanging();
					this._VatNumber = value;
					this.SendPropertyChanged("VatNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BirthCoDate", DbType="NVarChar(30)")]
		public string BirthCoDate
		{
			get
			{
				return this._BirthCoDate;
			}
			set
			{
				if ((this._BirthCoDate != value))
				{
					this.SendPropertyChanging();
					this._BirthCoDate = value;
					this.SendPropertyChanged("BirthCoDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintProformaSerials", DbType="Bit")]
		public System.Nullable<bool> PrintProformaSerials
		{
			get
			{
				return this._PrintProformaSerials;
			}
			set
			{
				if ((this._PrintProformaSerials != value))
				{
					this.SendPropertyChanging();
					this._PrintProformaSerials = value;
					this.SendPropertyChanged("PrintProformaSerials");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintInvoiceSerials", DbType="Bit")]
		public System.Nullable<bool> PrintInvoiceSerials
		{
			get
			{
				return this._PrintInvoiceSerials;
			}
			set
			{
				if ((this._PrintInvoiceSerials != value))
				{
					this.SendPropertyChanging();
					this._PrintInvoiceSerials = value;
					this.SendPropertyChanged("PrintInvoiceSerials");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChargeInterest", DbType="Bit")]
		public System.Nullable<bool> ChargeInterest
		{
			get
			{
				return this._ChargeInterest;
			}
			set
			{
				if ((this._ChargeInterest != value))
				{
					this.SendPropertyChanging();
					this._ChargeInterest = value;
					this.SendPropertyChanged("ChargeInterest");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintStatement", DbType="Bit")]
		public System.Nullable<bool> PrintStatement
		{
			get
			{
				return this._PrintStatement;
			}
			set
			{
				if ((this._PrintStatement != value))
				{
					this.SendPropertyChanging();
					this._PrintStatement = value;
					this.SendPropertyChanged("PrintStatement");
				}
			}
		}
		
		/// <summary>
		/// Float maps to double. A null limit and a limit of 0 are different values, and this class
		/// does not compare either with CreditBalance or enforce anything.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLimit", DbType="Float")]
		public System.Nullable<double> CreditLimit
		{
			get
			{
				return this._CreditLimit;
			}
			set
			{
				// For double?, null versus 0.0 counts as a change. Two equal non-null doubles
				// compare by value, so setting 500.0 over 500.0 raises nothing.
				if ((this._CreditLimit != value))
				{
					this.SendPropertyChanging();
					this._CreditLimit = value;
					this.SendPropertyChanged("CreditLimit");
				}
			}
		}
		
		/// <summary>
		/// Up to 25 characters of text. No creation timestamp is filled in automatically here or by
		/// the constructor.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="NVarChar(25)")]
		public string CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this.SendPropertyChanging();
					this._CreateDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWholesale", DbType="Bit")]
		public System.Nullable<bool> IsWholesale
		{
			get
			{
				return this._IsWholesale;
			}
			set
			{
				if ((this._IsWholesale != value))
				{
					this.SendPropertyChanging();
					this._IsWholesale = value;
					this.SendPropertyChanged("IsWholesale");
				}
			}
		}
		
		/// <summary>
		/// First of the thirteen BalanceThis properties. All thirteen share this exact shape and
		/// differ only in their field and name, so any change to the pattern has to be made in each
		/// one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis01", DbType="Float NOT NULL")]
		public double BalanceThis01
		{
			get
			{
				return this._BalanceThis01;
			}
			set
			{
				// For doubles, != is an exact binary comparison. 0.1 + 0.2 assigned over 0.3
				// counts as a change, because the two differ in the last bit. A NaN field counts
				// as changed every time it is set, even when NaN is set again, since NaN != NaN is
				// true.
				if ((this._BalanceThis01 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis01 = value;
					this.SendPropertyChanged("BalanceThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis02", DbType="Float NOT NULL")]
		public double BalanceThis02
		{
			get
			{
				return this._BalanceThis02;
			}
			set
			{
				if ((this._BalanceThis02 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis02 = value;
					this.SendPropertyChanged("BalanceThis02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis03", DbType="Float NOT NULL")]
		public double BalanceThis03
		{
			get
			{
				return this._BalanceThis03;
			}
			set
			{
				if ((this._BalanceThis03 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis03 = value;
					this.SendPropertyChanged("BalanceThis03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis04", DbType="Float NOT NULL")]
		public double BalanceThis04
		{
			get
			{
				return this._BalanceThis04;
			}
			set
			{
				if ((this._BalanceThis04 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis04 = value;
					this.SendPropertyChanged("BalanceThis04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis05", DbType="Float NOT NULL")]
		public double BalanceThis05
		{
			get
			{
				return this._BalanceThis05;
			}
			set
			{
				if ((this._BalanceThis05 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis05 = value;
					this.SendPropertyChanged("BalanceThis05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis06", DbType="Float NOT NULL")]
		public double BalanceThis06
		{
			get
			{
				return this._BalanceThis06;
			}
			set
			{
				if ((this._BalanceThis06 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis06 = value;
					this.SendPropertyChanged("BalanceThis06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis07", DbType="Float NOT NULL")]
		public double BalanceThis07
		{
			get
			{
				return this._BalanceThis07;
			}
			set
			{
				if ((this._BalanceThis07 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis07 = value;
					this.SendPropertyChanged("BalanceThis07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis08", DbType="Float NOT NULL")]
		public double BalanceThis08
		{
			get
			{
				return this._BalanceThis08;
			}
			set
			{
				if ((this._BalanceThis08 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis08 = value;
					this.SendPropertyChanged("BalanceThis08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis09", DbType="Float NOT NULL")]
		public double BalanceThis09
		{
			get
			{
				return this._BalanceThis09;
			}
			set
			{
				if ((this._BalanceThis09 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis09 = value;
					this.SendPropertyChanged("BalanceThis09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis10", DbType="Float NOT NULL")]
		public double BalanceThis10
		{
			get
			{
				return this._BalanceThis10;
			}
			set
			{
				if ((this._BalanceThis10 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis10 = value;
					this.SendPropertyChanged("BalanceThis10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis11", DbType="Float NOT NULL")]
		public double BalanceThis11
		{
			get
			{
				return this._BalanceThis11;
			}
			set
			{
				if ((this._BalanceThis11 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis11 = value;
					this.SendPropertyChanged("BalanceThis11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis12", DbType="Float NOT NULL")]
		public double BalanceThis12
		{
			get
			{
				return this._BalanceThis12;
			}
			set
			{
				if ((this._BalanceThis12 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis12 = value;
					this.SendPropertyChanged("BalanceThis12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis13", DbType="Float NOT NULL")]
		public double BalanceThis13
		{
			get
			{
				return this._BalanceThis13;
			}
			set
			{
				if ((this._BalanceThis13 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis13 = value;
					this.SendPropertyChanged("BalanceThis13");
				}
			}
		}
		
		/// <summary>
		/// First of the thirteen BalanceLast properties. Each is a Float NOT NULL column mapped to
		/// a non-nullable double.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast01", DbType="Float NOT NULL")]
		public double BalanceLast01
		{
			get
			{
				return this._BalanceLast01;
			}
			set
			{
				if ((this._BalanceLast01 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast01 = value;
					this.SendPropertyChanged("BalanceLast01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast02", DbType="Float NOT NULL")]
		public double BalanceLast02
		{
			get
			{
				return this._BalanceLast02;
			}
			set
			{
				if ((this._BalanceLast02 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast02 = value;
					this.SendPropertyChanged("BalanceLast02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast03", DbType="Float NOT NULL")]
		public double BalanceLast03
		{
			get
			{
				return this._BalanceLast03;
			}
			set
			{
				if ((this._BalanceLast03 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast03 = value;
					this.SendPropertyChanged("BalanceLast03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast04", DbType="Float NOT NULL")]
		public double BalanceLast04
		{
			get
			{
				return this._BalanceLast04;
			}
			set
			{
				if ((this._BalanceLast04 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast04 = value;
					this.SendPropertyChanged("BalanceLast04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast05", DbType="Float NOT NULL")]
		public double BalanceLast05
		{
			get
			{
				return this._BalanceLast05;
			}
			set
			{
				if ((this._BalanceLast05 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast05 = value;
					this.SendPropertyChanged("BalanceLast05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast06", DbType="Float NOT NULL")]
		public double BalanceLast06
		{
			get
			{
				return this._BalanceLast06;
			}
			set
			{
				if ((this._BalanceLast06 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast06 = value;
					this.SendPropertyChanged("BalanceLast06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast07", DbType="Float NOT NULL")]
		public double BalanceLast07
		{
			get
			{
				return this._BalanceLast07;
			}
			set
			{
				if ((this._BalanceLast07 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast07 = value;
					this.SendPropertyChanged("BalanceLast07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast08", DbType="Float NOT NULL")]
		public double BalanceLast08
		{
			get
			{
				return this._BalanceLast08;
			}
			set
			{
				if ((this._BalanceLast08 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast08 = value;
					this.SendPropertyChanged("BalanceLast08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast09", DbType="Float NOT NULL")]
		public double BalanceLast09
		{
			get
			{
				return this._BalanceLast09;
			}
			set
			{
				if ((this._BalanceLast09 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast09 = value;
					this.SendPropertyChanged("BalanceLast09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast10", DbType="Float NOT NULL")]
		public double BalanceLast10
		{
			get
			{
				return this._BalanceLast10;
			}
			set
			{
				if ((this._BalanceLast10 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast10 = value;
					this.SendPropertyChanged("BalanceLast10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast11", DbType="Float NOT NULL")]
		public double BalanceLast11
		{
			get
			{
				return this._BalanceLast11;
			}
			set
			{
				if ((this._BalanceLast11 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast11 = value;
					this.SendPropertyChanged("BalanceLast11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast12", DbType="Float NOT NULL")]
		public double BalanceLast12
		{
			get
			{
				return this._BalanceLast12;
			}
			set
			{
				if ((this._BalanceLast12 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast12 = value;
					this.SendPropertyChanged("BalanceLast12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast13", DbType="Float NOT NULL")]
		public double BalanceLast13
		{
			get
			{
				return this._BalanceLast13;
			}
			set
			{
				if ((this._BalanceLast13 != value))
				{
					this.SendPropertyChanging();
					this._BalanceLast13 = value;
					this.SendPropertyChanged("BalanceLast13");
				}
			}
		}
		
		/// <summary>
		/// First of the thirteen SalesThis properties. They are stored and reported only; no totals
		/// are kept here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis01", DbType="Float NOT NULL")]
		public double SalesThis01
		{
			get
			{
				return this._SalesThis01;
			}
			set
			{
				if ((this._SalesThis01 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis01 = value;
					this.SendPropertyChanged("SalesThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis02", DbType="Float NOT NULL")]
		public double SalesThis02
		{
			get
			{
				return this._SalesThis02;
			}
			set
			{
				if ((this._SalesThis02 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis02 = value;
					this.SendPropertyChanged("SalesThis02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis03", DbType="Float NOT NULL")]
		public double SalesThis03
		{
			get
			{
				return this._SalesThis03;
			}
			set
			{
				if ((this._SalesThis03 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis03 = value;
					this.SendPropertyChanged("SalesThis03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis04", DbType="Float NOT NULL")]
		public double SalesThis04
		{
			get
			{
				return this._SalesThis04;
			}
			set
			{
				if ((this._SalesThis04 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis04 = value;
					this.SendPropertyChanged("SalesThis04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis05", DbType="Float NOT NULL")]
		public double SalesThis05
		{
			get
			{
				return this._SalesThis05;
			}
			set
			{
				if ((this._SalesThis05 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis05 = value;
					this.SendPropertyChanged("SalesThis05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis06", DbType="Float NOT NULL")]
		public double SalesThis06
		{
			get
			{
				return this._SalesThis06;
			}
			set
			{
				if ((this._SalesThis06 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis06 = value;
					this.SendPropertyChanged("SalesThis06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis07", DbType="Float NOT NULL")]
		public double SalesThis07
		{
			get
			{
				return this._SalesThis07;
			}
			set
			{
				if ((this._SalesThis07 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis07 = value;
					this.SendPropertyChanged("SalesThis07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis08", DbType="Float NOT NULL")]
		public double SalesThis08
		{
			get
			{
				return this._SalesThis08;
			}
			set
			{
				if ((this._SalesThis08 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis08 = value;
					this.SendPropertyChanged("SalesThis08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis09", DbType="Float NOT NULL")]
		public double SalesThis09
		{
			get
			{
				return this._SalesThis09;
			}
			set
			{
				if ((this._SalesThis09 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis09 = value;
					this.SendPropertyChanged("SalesThis09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis10", DbType="Float NOT NULL")]
		public double SalesThis10
		{
			get
			{
				return this._SalesThis10;
			}
			set
			{
				if ((this._SalesThis10 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis10 = value;
					this.SendPropertyChanged("SalesThis10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis11", DbType="Float NOT NULL")]
		public double SalesThis11
		{
			get
			{
				return this._SalesThis11;
			}
			set
			{
				if ((this._SalesThis11 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis11 = value;
					this.SendPropertyChanged("SalesThis11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis12", DbType="Float NOT NULL")]
		public double SalesThis12
		{
			get
			{
				return this._SalesThis12;
			}
			set
			{
				if ((this._SalesThis12 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis12 = value;
					this.SendPropertyChanged("SalesThis12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis13", DbType="Float NOT NULL")]
		public double SalesThis13
		{
			get
			{
				return this._SalesThis13;
			}
			set
			{
				if ((this._SalesThis13 != value))
				{
					this.SendPropertyChanging();
					this._SalesThis13 = value;
					this.SendPropertyChanged("SalesThis13");
				}
			}
		}
		
		/// <summary>
		/// First of the thirteen SalesLast properties, with the same pattern and no computation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast01", DbType="Float NOT NULL")]
		public double SalesLast01
		{
			get
			{
				return this._SalesLast01;
			}
			set
			{
				if ((this._SalesLast01 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast01 = value;
					this.SendPropertyChanged("SalesLast01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast02", DbType="Float NOT NULL")]
		public double SalesLast02
		{
			get
			{
				return this._SalesLast02;
			}
			set
			{
				if ((this._SalesLast02 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast02 = value;
					this.SendPropertyChanged("SalesLast02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast03", DbType="Float NOT NULL")]
		public double SalesLast03
		{
			get
			{
				return this._SalesLast03;
			}
			set
			{
				if ((this._SalesLast03 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast03 = value;
					this.SendPropertyChanged("SalesLast03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast04", DbType="Float NOT NULL")]
		public double SalesLast04
		{
			get
			{
				return this._SalesLast04;
			}
			set
			{
				if ((this._SalesLast04 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast04 = value;
					this.SendPropertyChanged("SalesLast04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast05", DbType="Float NOT NULL")]
		public double SalesLast05
		{
			get
			{
				return this._SalesLast05;
			}
			set
			{
				if ((this._SalesLast05 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast05 = value;
					this.SendPropertyChanged("SalesLast05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast06", DbType="Float NOT NULL")]
		public double SalesLast06
		{
			get
			{
				return this._SalesLast06;
			}
			set
			{
				if ((this._SalesLast06 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast06 = value;
					this.SendPropertyChanged("SalesLast06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast07", DbType="Float NOT NULL")]
		public double SalesLast07
		{
			get
			{
				return this._SalesLast07;
			}
			set
			{
				if ((this._SalesLast07 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast07 = value;
					this.SendPropertyChanged("SalesLast07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast08", DbType="Float NOT NULL")]
		public double SalesLast08
		{
			get
			{
				return this._SalesLast08;
			}
			set
			{
				if ((this._SalesLast08 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast08 = value;
					this.SendPropertyChanged("SalesLast08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast09", DbType="Float NOT NULL")]
		public double SalesLast09
		{
			get
			{
				return this._SalesLast09;
			}
			set
			{
				if ((this._SalesLast09 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast09 = value;
					this.SendPropertyChanged("SalesLast09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast10", DbType="Float NOT NULL")]
		public double SalesLast10
		{
			get
			{
				return this._SalesLast10;
			}
			set
			{
				if ((this._SalesLast10 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast10 = value;
					this.SendPropertyChanged("SalesLast10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast11", DbType="Float NOT NULL")]
		public double SalesLast11
		{
			get
			{
				return this._SalesLast11;
			}
			set
			{
				if ((this._SalesLast11 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast11 = value;
					this.SendPropertyChanged("SalesLast11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast12", DbType="Float NOT NULL")]
		public double SalesLast12
		{
			get
			{
				return this._SalesLast12;
			}
			set
			{
				if ((this._SalesLast12 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast12 = value;
					this.SendPropertyChanged("SalesLast12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast13", DbType="Float NOT NULL")]
		public double SalesLast13
		{
			get
			{
				return this._SalesLast13;
			}
			set
			{
				if ((this._SalesLast13 != value))
				{
					this.SendPropertyChanging();
					this._SalesLast13 = value;
					this.SendPropertyChanged("SalesLast13");
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short?. A value outside -32768 to 32767 cannot be assigned without an
		/// explicit cast at the call site, so the range is enforced by the type itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettlementTerms", DbType="SmallInt")]
		public System.Nullable<short> SettlementTerms
		{
			get
			{
				return this._SettlementTerms;
			}
			set
			{
				if ((this._SettlementTerms != value))
				{
					this.SendPropertyChanging();
					this._SettlementTerms = value;
					this.SendPropertyChanged("SettlementTerms");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentTerms", DbType="SmallInt")]
		public System.Nullable<short> PaymentTerms
		{
			get
			{
				return this._PaymentTerms;
			}
			set
			{
				if ((this._PaymentTerms != value))
				{
					this.SendPropertyChanging();
					this._PaymentTerms = value;
					this.SendPropertyChanged("PaymentTerms");
				}
			}
		}
		
		/// <summary>
		/// Also short?, so whole numbers only. Nothing here fixes a unit or an upper bound below
		/// 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="SmallInt")]
		public System.Nullable<short> Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime mapped to a nullable DateTime column. Null means no date was recorded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCrDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastCrDate
		{
			get
			{
				return this._LastCrDate;
			}
			set
			{
				// DateTime equality compares ticks only, not Kind. A local time and a UTC time
				// with the same ticks count as equal and raise no events.
				if ((this._LastCrDate != value))
				{
					this.SendPropertyChanging();
					this._LastCrDate = value;
					this.SendPropertyChanged("LastCrDate");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable, so a missing amount is stored as 0, while the matching LastCrDate can
		/// still be null. The two are not kept in step here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCrAmount", DbType="Float NOT NULL")]
		public double LastCrAmount
		{
			get
			{
				return this._LastCrAmount;
			}
			set
			{
				if ((this._LastCrAmount != value))
				{
					this.SendPropertyChanging();
					this._LastCrAmount = value;
					this.SendPropertyChanged("LastCrAmount");
				}
			}
		}
		
		/// <summary>
		/// First of the thirteen CurrBalanceThis properties. They are separate columns with the
		/// same setter pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis01", DbType="Float NOT NULL")]
		public double CurrBalanceThis01
		{
			get
			{
				return this._CurrBalanceThis01;
			}
			set
			{
				if ((this._CurrBalanceThis01 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis01 = value;
					this.SendPropertyChanged("CurrBalanceThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis02", DbType="Float NOT NULL")]
		public double CurrBalanceThis02
		{
			get
			{
				return this._CurrBalanceThis02;
			}
			set
			{
				if ((this._CurrBalanceThis02 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis02 = value;
					this.SendPropertyChanged("CurrBalanceThis02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis03", DbType="Float NOT NULL")]
		public double CurrBalanceThis03
		{
			get
			{
				return this._CurrBalanceThis03;
			}
			set
			{
				if ((this._CurrBalanceThis03 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis03 = value;
					this.SendPropertyChanged("CurrBalanceThis03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis04", DbType="Float NOT NULL")]
		public double CurrBalanceThis04
		{
			get
			{
				return this._CurrBalanceThis04;
			}
			set
			{
				if ((this._CurrBalanceThis04 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis04 = value;
					this.SendPropertyChanged("CurrBalanceThis04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis05", DbType="Float NOT NULL")]
		public double CurrBalanceThis05
		{
			get
			{
				return this._CurrBalanceThis05;
			}
			set
			{
				if ((this._CurrBalanceThis05 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis05 = value;
					this.SendPropertyChanged("CurrBalanceThis05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis06", DbType="Float NOT NULL")]
		public double CurrBalanceThis06
		{
			get
			{
				return this._CurrBalanceThis06;
			}
			set
			{
				if ((this._CurrBalanceThis06 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis06 = value;
					this.SendPropertyChanged("CurrBalanceThis06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis07", DbType="Float NOT NULL")]
		public double CurrBalanceThis07
		{
			get
			{
				return this._CurrBalanceThis07;
			}
			set
			{
				if ((this._CurrBalanceThis07 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis07 = value;
					this.SendPropertyChanged("CurrBalanceThis07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis08", DbType="Float NOT NULL")]
		public double CurrBalanceThis08
		{
			get
			{
				return this._CurrBalanceThis08;
			}
			set
			{
				if ((this._CurrBalanceThis08 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis08 = value;
					this.SendPropertyChanged("CurrBalanceThis08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis09", DbType="Float NOT NULL")]
		public double CurrBalanceThis09
		{
			get
			{
				return this._CurrBalanceThis09;
			}
			set
			{
				if ((this._CurrBalanceThis09 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis09 = value;
					this.SendPropertyChanged("CurrBalanceThis09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis10", DbType="Float NOT NULL")]
		public double CurrBalanceThis10
		{
			get
			{
				return this._CurrBalanceThis10;
			}
			set
			{
				if ((this._CurrBalanceThis10 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis10 = value;
					this.SendPropertyChanged("CurrBalanceThis10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis11", DbType="Float NOT NULL")]
		public double CurrBalanceThis11
		{
			get
			{
				return this._CurrBalanceThis11;
			}
			set
			{
				if ((this._CurrBalanceThis11 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis11 = value;
					this.SendPropertyChanged("CurrBalanceThis11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis12", DbType="Float NOT NULL")]
		public double CurrBalanceThis12
		{
			get
			{
				return this._CurrBalanceThis12;
			}
			set
			{
				if ((this._CurrBalanceThis12 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis12 = value;
					this.SendPropertyChanged("CurrBalanceThis12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis13", DbType="Float NOT NULL")]
		public double CurrBalanceThis13
		{
			get
			{
				return this._CurrBalanceThis13;
			}
			set
			{
				if ((this._CurrBalanceThis13 != value))
				{
					this.SendPropertyChanging();
					this._CurrBalanceThis13 = value;
					this.SendPropertyChanged("CurrBalanceThis13");
				}
			}
		}
		
		/// <summary>
		/// First of the five Ageing properties. They are stored values and are not recomputed from
		/// dates or balances in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing01", DbType="Float NOT NULL")]
		public double Ageing01
		{
			get
			{
				return this._Ageing01;
			}
			set
			{
				if ((this._Ageing01 != value))
				{
					this.SendPropertyChanging();
					this._Ageing01 = value;
					this.SendPropertyChanged("Ageing01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing02", DbType="Float NOT NULL")]
		public double Ageing02
		{
			get
			{
				return this._Ageing02;
			}
			set
			{
				if ((this._Ageing02 != value))
				{
					this.SendPropertyChanging();
					this._Ageing02 = value;
					this.SendPropertyChanged("Ageing02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing03", DbType="Float NOT NULL")]
		public double Ageing03
		{
			get
			{
				return this._Ageing03;
			}
			set
			{
				if ((this._Ageing03 != value))
				{
					this.SendPropertyChanging();
					this._Ageing03 = value;
					this.SendPropertyChanged("Ageing03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing04", DbType="Float NOT NULL")]
		public double Ageing04
		{
			get
			{
				return this._Ageing04;
			}
			set
			{
				if ((this._Ageing04 != value))
				{
					this.SendPropertyChanging();
					this._Ageing04 = value;
					this.SendPropertyChanged("Ageing04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing05", DbType="Float NOT NULL")]
		public double Ageing05
		{
			get
			{
				return this._Ageing05;
			}
			set
			{
				if ((this._Ageing05 != value))
				{
					this.SendPropertyChanging();
					this._Ageing05 = value;
					this.SendPropertyChanged("Ageing05");
				}
			}
		}
		
		/// <summary>
		/// EMNotify and SMSNotify are independent nullable flags. No delivery logic reads them
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMNotify", DbType="Bit")]
		public System.Nullable<bool> EMNotify
		{
			get
			{
				return this._EMNotify;
			}
			set
			{
				if ((this._EMNotify != value))
				{
					this.SendPropertyChanging();
					this._EMNotify = value;
					this.SendPropertyChanged("EMNotify");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSNotify", DbType="Bit")]
		public System.Nullable<bool> SMSNotify
		{
			get
			{
				return this._SMSNotify;
			}
			set
			{
				if ((this._SMSNotify != value))
				{
					this.SendPropertyChanging();
					this._SMSNotify = value;
					this.SendPropertyChanged("SMSNotify");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyRegNumber", DbType="NVarChar(50)")]
		public string CompanyRegNumber
		{
			get
			{
				return this._CompanyRegNumber;
			}
			set
			{
				if ((this._CompanyRegNumber != value))
				{
					this.SendPropertyChanging();
					this._CompanyRegNumber = value;
					this.SendPropertyChanged("CompanyRegNumber");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL together mean a null here cannot be saved. The field starts
		/// as null on a new instance, so it must be set before an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesman", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Salesman = value;
					this.SendPropertyChanged("Salesman");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable double defaulting to 0. It is not derived from the balance blocks or the
		/// credit limit in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditBalance", DbType="Float NOT NULL")]
		public double CreditBalance
		{
			get
			{
				return this._CreditBalance;
			}
			set
			{
				if ((this._CreditBalance != value))
				{
					this.SendPropertyChanging();
					this._CreditBalance = value;
					this.SendPropertyChanged("CreditBalance");
				}
			}
		}
		
		/// <summary>
		/// Stored flag only. Setting it to true does not make LegalDocNumber or LegalDocExpiryDate
		/// required anywhere in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalDocsRequired", DbType="Bit NOT NULL")]
		public bool LegalDocsRequired
		{
			get
			{
				return this._LegalDocsRequired;
			}
			set
			{
				if ((this._LegalDocsRequired != value))
				{
					this.SendPropertyChanging();
					this._LegalDocsRequired = value;
					this.SendPropertyChanged("LegalDocsRequired");
				}
			}
		}
		
		/// <summary>
		/// Like Salesman, the column rejects NULL, so a new instance needs at least an empty string
		/// here before it is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalDocNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string LegalDocNumber
		{
			get
			{
				return this._LegalDocNumber;
			}
			set
			{
				if ((this._LegalDocNumber != value))
				{
					this.SendPropertyChanging();
					this._LegalDocNumber = value;
					this.SendPropertyChanged("LegalDocNumber");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable, so "no expiry date" cannot be expressed as null. An unset value stays at
		/// DateTime.MinValue, which the datetime column cannot store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalDocExpiryDate", DbType="DateTime NOT NULL")]
		public System.DateTime LegalDocExpiryDate
		{
			get
			{
				return this._LegalDocExpiryDate;
			}
			set
			{
				// Uses the same tick-only DateTime comparison as LastCrDate, but with no null
				// case, since the type is not nullable.
				if ((this._LegalDocExpiryDate != value))
				{
					this.SendPropertyChanging();
					this._LegalDocExpiryDate = value;
					this.SendPropertyChanged("LegalDocExpiryDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalActionTaken", DbType="Bit NOT NULL")]
		public bool LegalActionTaken
		{
			get
			{
				return this._LegalActionTaken;
			}
			set
			{
				if ((this._LegalActionTaken != value))
				{
					this.SendPropertyChanging();
					this._LegalActionTaken = value;
					this.SendPropertyChanged("LegalActionTaken");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable like LegalDocExpiryDate. It needs a real date on every row, even when
		/// LegalActionTaken is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalActionDate", DbType="DateTime NOT NULL")]
		public System.DateTime LegalActionDate
		{
			get
			{
				return this._LegalActionDate;
			}
			set
			{
				if ((this._LegalActionDate != value))
				{
					this.SendPropertyChanging();
					this._LegalActionDate = value;
					this.SendPropertyChanged("LegalActionDate");
				}
			}
		}
		
		/// <summary>
		/// A third NOT NULL string column with CanBeNull=false. It must be set to a non-null value
		/// before a new row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalActionStatus", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string LegalActionStatus
		{
			get
			{
				return this._LegalActionStatus;
			}
			set
			{
				if ((this._LegalActionStatus != value))
				{
					this.SendPropertyChanging();
					this._LegalActionStatus = value;
					this.SendPropertyChanged("LegalActionStatus");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) and nullable, unlike LegalActionStatus. Null is allowed here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalActionNotes", DbType="NVarChar(MAX)")]
		public string LegalActionNotes
		{
			get
			{
				return this._LegalActionNotes;
			}
			set
			{
				if ((this._LegalActionNotes != value))
				{
					this.SendPropertyChanging();
					this._LegalActionNotes = value;
					this.SendPropertyChanged("LegalActionNotes");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable double defaulting to 0. It is independent of LegalActionTaken.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalActionAmount", DbType="Float NOT NULL")]
		public double LegalActionAmount
		{
			get
			{
				return this._LegalActionAmount;
			}
			set
			{
				if ((this._LegalActionAmount != value))
				{
					this.SendPropertyChanging();
					this._LegalActionAmount = value;
					this.SendPropertyChanged("LegalActionAmount");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this Image column out of the optimistic-concurrency comparison
		/// LINQ to SQL makes on update and delete. A concurrent change to the signature alone
		/// therefore raises no conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Signature", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Signature
		{
			get
			{
				return this._Signature;
			}
			set
			{
				// Binary overloads != to compare byte contents, so assigning a new Binary built
				// from the same bytes raises no events. Null versus an empty Binary counts as a
				// change.
				if ((this._Signature != value))
				{
					this.SendPropertyChanging();
					this._Signature = value;
					this.SendPropertyChanged("Signature");
				}
			}
		}
		
		/// <summary>
		/// Fixed-width NChar(10). A shorter value such as "AB" comes back from the database padded
		/// to ten characters, so writing the original unpadded "AB" back counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignPIN", DbType="NChar(10)")]
		public string SignPIN
		{
			get
			{
				return this._SignPIN;
			}
			set
			{
				if ((this._SignPIN != value))
				{
					this.SendPropertyChanging();
					this._SignPIN = value;
					this.SendPropertyChanged("SignPIN");
				}
			}
		}
		
		/// <summary>
		/// Free text in NVarChar(MAX). It is stored independently of SignPIN, with no check between
		/// the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PINQuestion", DbType="NVarChar(MAX)")]
		public string PINQuestion
		{
			get
			{
				return this._PINQuestion;
			}
			set
			{
				if ((this._PINQuestion != value))
				{
					this.SendPropertyChanging();
					this._PINQuestion = value;
					this.SendPropertyChanged("PINQuestion");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime. Null means no date is set, and nothing here uses it to compute
		/// interest.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterestDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InterestDate
		{
			get
			{
				return this._InterestDate;
			}
			set
			{
				if ((this._InterestDate != value))
				{
					this.SendPropertyChanging();
					this._InterestDate = value;
					this.SendPropertyChanged("InterestDate");
				}
			}
		}
		
		/// <summary>
		/// Free text in NVarChar(MAX). No allowed set of status values is enforced in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatementStatus", DbType="NVarChar(MAX)")]
		public string StatementStatus
		{
			get
			{
				return this._StatementStatus;
			}
			set
			{
				if ((this._StatementStatus != value))
				{
					this.SendPropertyChanging();
					this._StatementStatus = value;
					this.SendPropertyChanged("StatementStatus");
				}
			}
		}
		
		/// <summary>
		/// Stored Bit NOT NULL flag. This class never compares CreditBalance with CreditLimit, so
		/// honouring the flag is left to the code that reads it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnforceCreditLimit", DbType="Bit NOT NULL")]
		public bool EnforceCreditLimit
		{
			get
			{
				return this._EnforceCreditLimit;
			}
			set
			{
				if ((this._EnforceCreditLimit != value))
				{
					this.SendPropertyChanging();
					this._EnforceCreditLimit = value;
					this.SendPropertyChanged("EnforceCreditLimit");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a customer can be neither marked active nor inactive. Filters on IsActive
		/// == true skip both false and null rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit")]
		public System.Nullable<bool> IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of the Alert flag. A message can be present while Alert is false,
		/// and the reverse.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlertMessage", DbType="NVarChar(MAX)")]
		public string AlertMessage
		{
			get
			{
				return this._AlertMessage;
			}
			set
			{
				if ((this._AlertMessage != value))
				{
					this.SendPropertyChanging();
					this._AlertMessage = value;
					this.SendPropertyChanged("AlertMessage");
				}
			}
		}
		
		/// <summary>
		/// Nullable flag with three states. It is not tied to the Currency value in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInternational", DbType="Bit")]
		public System.Nullable<bool> IsInternational
		{
			get
			{
				return this._IsInternational;
			}
			set
			{
				if ((this._IsInternational != value))
				{
					this.SendPropertyChanging();
					this._IsInternational = value;
					this.SendPropertyChanged("IsInternational");
				}
			}
		}
		
		/// <summary>
		/// The same NChar(10) padding applies as for SignPIN. Comparisons against the value read
		/// back should allow for trailing spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Currency", DbType="NChar(10)")]
		public string Currency
		{
			get
			{
				return this._Currency;
			}
			set
			{
				if ((this._Currency != value))
				{
					this.SendPropertyChanging();
					this._Currency = value;
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// Raised before a mapped field changes, with the shared empty-name arguments. LINQ to SQL
		/// subscribes to it when the entity is attached to a DataContext, as part of change
		/// tracking.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a mapped field changes, carrying the property name. UI data binding and
		/// other listeners use this to refresh.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this, so an override in a derived class changes how PropertyChanging
		/// is raised for every property at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, as on a new instance not yet attached to a DataContext, the
			// event is skipped, and a set simply stores the value.
			if ((this.PropertyChanging != null))
			{
				// Passes the sender and the shared static arguments. The property name is always
				// empty here, whichever setter made the call.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Every setter calls this after storing the new value, passing the property's own name. An
		/// override in a derived class affects all properties.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, a new PropertyChangedEventArgs is built on each call,
				// so every notification carries the name of the property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
