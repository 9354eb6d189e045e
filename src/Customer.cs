/*
 * Maps one row of the dbo.Customer table to an object that LINQ to SQL can load, track and write
 * back, and reports each change made through a property setter to listeners. Every column pairs a
 * private backing field with a public property whose Column attribute gives the SQL type,
 * nullability and the field's name as Storage. Assignments through the properties all take one
 * path: compare with the stored value, call SendPropertyChanging, write the field, then call
 * SendPropertyChanged with the property's name. The two events are the object's only outward
 * state, and one static changing-args instance is shared by every Customer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	/// <summary>
	/// LINQ to SQL builds its SELECT, INSERT, UPDATE and DELETE statements from this table name and
	/// the Column attributes below. Only members that carry a Column attribute are persisted. The
	/// class declares no Association attributes, so strings such as PriceCategory, Salesman or
	/// Currency are stored as plain values, with no way from here to navigate to other rows.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Customer")]
	public class Customer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One args object serves every PropertyChanging notice from every instance, so a change
		/// allocates nothing for it. Because it is built with String.Empty as the name, a handler
		/// learns only that some property of the sender is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// LINQ to SQL fills these fields directly through the Storage names when it loads a row,
		/// bypassing the setters, so loading raises no change events. A field and its property are
		/// linked only by the Storage string, so renaming a field without updating that string
		/// makes the mapping fail.
		/// </summary>
		private int _CustID;
		private string _CustomerNumber;
		private string _CustomerName;
		private string _Initial;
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
		/// Plain bool fields start false, and that is the value a new row gets unless a setter
		/// changes it, because their Bit NOT NULL columns accept only true or false.
		/// </summary>
		private bool _Alert;
		private bool _Account;
		private string _AccountNumber;
		private string _Notes;
		private string _RefNo;
		/// <summary>
		/// _ExpiryDate, _CreateDate and _BirthCoDate hold text, not DateTime. Nothing in this class
		/// parses or range-checks them, and the setters compare them as strings.
		/// </summary>
		private string _ExpiryDate;
		/// <summary>
		/// Nullable bool fields can tell a NULL column apart from false. A new object starts with
		/// null in each of them, not false.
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
		/// For _CreditLimit, null and 0 are different values: changing null to 0 counts as a change
		/// and raises both events.
		/// </summary>
		private System.Nullable<double> _CreditLimit;
		private string _CreateDate;
		private System.Nullable<bool> _IsWholesale;
		/// <summary>
		/// The This and Last balance and sales fields, and the CurrBalanceThis fields below, come
		/// in groups of thirteen separate doubles, numbered 01 to 13. There is no array or indexer
		/// over them, so code that works on them by number must name each property. All of them
		/// start at 0.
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
		/// The three short? fields map to SmallInt, so they hold whole numbers from -32768 to
		/// 32767, or null.
		/// </summary>
		private System.Nullable<short> _SettlementTerms;
		private System.Nullable<short> _PaymentTerms;
		private System.Nullable<short> _Discount;
		/// <summary>
		/// _LastCrDate is nullable and starts null, unlike the two legal dates further down, which
		/// are non-nullable.
		/// </summary>
		private System.Nullable<System.DateTime> _LastCrDate;
		private double _LastCrAmount;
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
		/// _Ageing01 to _Ageing05 are five separate doubles with no array over them, just as the
		/// thirteen-column groups above have none.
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
		private double _CreditBalance;
		private bool _LegalDocsRequired;
		private string _LegalDocNumber;
		/// <summary>
		/// _LegalDocExpiryDate and _LegalActionDate are non-nullable, so a new object holds
		/// DateTime.MinValue in them until they are assigned.
		/// </summary>
		private System.DateTime _LegalDocExpiryDate;
		private bool _LegalActionTaken;
		private System.DateTime _LegalActionDate;
		private string _LegalActionStatus;
		private string _LegalActionNotes;
		private double _LegalActionAmount;
		/// <summary>
		/// Binary wraps the signature image bytes. It is reference-typed, so the field starts null.
		/// </summary>
		private Binary _Signature;
		private string _SignPIN;
		private string _PINQuestion;
		private System.Nullable<System.DateTime> _InterestDate;
		private string _StatementStatus;
		private bool _EnforceCreditLimit;
		private System.Nullable<bool> _IsActive;
		private string _AlertMessage;
		private System.Nullable<bool> _IsInternational;
		private string _Currency;
		private string _BranchCode;
		private string _Bank;
		private string _AccountType;
		private string _AccountHolder;
		private string _BankAccountNumber;
		private string _Province;
		private string _City;
		private string _Suburb;
		private System.Nullable<bool> _AllowConsignment;
		private bool _AllowLoyalty;
		private bool _AllowMarketing;
		private bool _IsBranch;

		/// <summary>
		/// LINQ to SQL creates one instance per loaded row through this public parameterless
		/// constructor. It sets nothing, so a new Customer starts with null strings and nullables,
		/// zero numbers, false flags and DateTime.MinValue dates.
		/// </summary>
		public Customer()
		{
		}

		/// <summary>
		/// The IDENTITY column and IsDbGenerated leave CustID out of the INSERT, and the database
		/// picks the value. AutoSync.OnInsert makes the DataContext read it back into _CustID after
		/// SubmitChanges, so a new object holds 0 before the submit and the real key after it. As
		/// the primary key, CustID identifies the object in the context's identity cache and in the
		/// WHERE clause of updates and deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int CustID
		{
			get
			{
				return this._CustID;
			}
			// The setter allows any new key, but LINQ to SQL won't submit a changed identity
			// member for an object it already tracks. Key changes on loaded customers therefore
			// fail at SubmitChanges, not here.
			set
			{
				// Comparing first means that assigning the current value again raises no events,
				// and the DataContext sees nothing to update for it.
				if ((this._CustID != value))
				{
					// Changing is raised before the write so that a tracking DataContext can take
					// its copy of the original values while the fields still hold them. If this
					// ran after the next line, the first change would be recorded as the original,
					// and the UPDATE could miss this column.
					this.SendPropertyChanging();
					this._CustID = value;
					// Changed is raised after the write so that listeners read the new value. The
					// name is a literal string, so it must be edited along with the property, or
					// bindings that refresh by name will stop updating.
					this.SendPropertyChanged("CustID");
				}
			}
		}

		/// <summary>
		/// The column holds up to 20 characters, and the setter accepts any length, so keeping
		/// values within the limit is up to the caller. A null value is stored as NULL because the
		/// column allows it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerNumber", DbType = "NVarChar(20)")]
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

		/// <summary>
		/// CustomerName allows up to 100 characters and NULL. The != test on strings compares
		/// contents, so assigning an equal string from a different source raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerName", DbType = "NVarChar(100)")]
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

		/// <summary>
		/// Initial holds at most 10 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Initial", DbType = "NVarChar(10)")]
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
		/// With NVarChar(MAX) the column sets no practical length limit, unlike the fixed-length
		/// name fields around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomertFirstName", DbType = "NVarChar(MAX)")]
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

		/// <summary>
		/// Title holds at most 10 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Title", DbType = "NVarChar(10)")]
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
		/// Address1 to Address4 are four NVarChar(MAX) columns, while the four postal lines below
		/// stop at 30 characters each. Copying a long street line into a postal line can therefore
		/// exceed the postal column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address1", DbType = "NVarChar(MAX)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address2", DbType = "NVarChar(MAX)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address3", DbType = "NVarChar(MAX)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Address4", DbType = "NVarChar(MAX)")]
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

		/// <summary>
		/// AddressCode is text of up to 30 characters, so codes with leading zeros or letters keep
		/// their exact form.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AddressCode", DbType = "NVarChar(30)")]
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
		/// PostalAddress1 to PostalAddress4 each hold at most 30 characters. A 31-character line
		/// fits Address1 but not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PostalAddress1", DbType = "NVarChar(30)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PostalAddress2", DbType = "NVarChar(30)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PostalAddress3", DbType = "NVarChar(30)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PostalAddress4", DbType = "NVarChar(30)")]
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

		/// <summary>
		/// PostalAddressCode has the same 30-character text limit as AddressCode, and the two are
		/// stored independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PostalAddressCode", DbType = "NVarChar(30)")]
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
		/// The home telephone is split into an 8-character code column and a 20-character number
		/// column. This class neither joins nor validates them. Because both are text, a leading 0
		/// is kept, where a numeric column would drop it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TelHomeCode", DbType = "NVarChar(8)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TelHomeNumber", DbType = "NVarChar(20)")]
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

		/// <summary>
		/// The work telephone uses the same two-column split, code up to 8 characters and number up
		/// to 20.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TelWorkCode", DbType = "NVarChar(8)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TelWorkNumber", DbType = "NVarChar(20)")]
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

		/// <summary>
		/// The fax pair repeats the 8 and 20 character split, and a fax code set without a number
		/// is stored as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TelFaxCode", DbType = "NVarChar(8)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TelFaxNumber", DbType = "NVarChar(20)")]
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

		/// <summary>
		/// The cell number is a single 20-character column with no separate code column, so any
		/// prefix has to fit inside it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TelCellNumber", DbType = "NVarChar(20)")]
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
		/// EmailAddress allows up to 100 characters. No format check happens here, so any string,
		/// including one without an at sign, is accepted and stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EmailAddress", DbType = "NVarChar(100)")]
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

		/// <summary>
		/// PriceCategory holds up to 30 characters as free text. Matching it to anything elsewhere
		/// happens outside this class, so a misspelt value is stored without complaint.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PriceCategory", DbType = "NVarChar(30)")]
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

		/// <summary>
		/// GeoLocation is stored as a 30-character string. Any coordinates inside it are not parsed
		/// or checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GeoLocation", DbType = "NVarChar(30)")]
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
		/// Alert is a Bit NOT NULL column, so it only ever takes true or false, and it starts false
		/// for a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Alert", DbType = "Bit NOT NULL")]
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

		/// <summary>
		/// Account is another non-null bit, stored independently of AccountNumber, so one can be
		/// set without the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Account", DbType = "Bit NOT NULL")]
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

		/// <summary>
		/// AccountNumber holds up to 20 characters of text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountNumber", DbType = "NVarChar(20)")]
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

		/// <summary>
		/// Notes is NVarChar(MAX) and nullable, so clearing it with null writes NULL, not an empty
		/// value.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}

		/// <summary>
		/// RefNo holds up to 30 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RefNo", DbType = "NVarChar(30)")]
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
		/// ExpiryDate is text limited to 10 characters. A date written as yyyy-MM-dd uses all ten,
		/// so longer formats with times will not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ExpiryDate", DbType = "NVarChar(10)")]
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
		/// For bool? the != is lifted: null differs from both true and false. Going from null to
		/// false counts as a change and raises both events, while false to false does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Vatable", DbType = "Bit")]
		public System.Nullable<bool> Vatable
		{
			get
			{
				return this._Vatable;
			}
			set
			{
				if ((this._Vatable != value))
				{
					this.SendPropertyChanging();
					this._Vatable = value;
					this.SendPropertyChanged("Vatable");
				}
			}
		}

		/// <summary>
		/// Hold is a nullable bit with the same three states: null, true and false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Hold", DbType = "Bit")]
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

		/// <summary>
		/// IdCoNo holds up to 30 characters of text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IdCoNo", DbType = "NVarChar(30)")]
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

		/// <summary>
		/// VatNumber holds up to 20 characters of text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VatNumber", DbType = "NVarChar(20)")]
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

		/// <summary>
		/// BirthCoDate holds up to 30 characters of text, so any date in it compares and sorts as
		/// characters, not as a date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BirthCoDate", DbType = "NVarChar(30)")]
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

		/// <summary>
		/// PrintProformaSerials and the next flag are separate nullable bits, so each can be null
		/// independently of the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintProformaSerials", DbType = "Bit")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintInvoiceSerials", DbType = "Bit")]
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

		/// <summary>
		/// ChargeInterest is nullable. Code that tests it with == true treats null the same as
		/// false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChargeInterest", DbType = "Bit")]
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

		/// <summary>
		/// PrintStatement is another nullable bit. Assigning null over true raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintStatement", DbType = "Bit")]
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
		/// CreditLimit maps to a nullable Float. Null and 0.0 are distinct, so a customer with no
		/// limit and one with a zero limit are stored differently. EnforceCreditLimit is a separate
		/// column, and nothing here compares either of them with a balance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditLimit", DbType = "Float")]
		public System.Nullable<double> CreditLimit
		{
			get
			{
				return this._CreditLimit;
			}
			set
			{
				if ((this._CreditLimit != value))
				{
					this.SendPropertyChanging();
					this._CreditLimit = value;
					this.SendPropertyChanged("CreditLimit");
				}
			}
		}

		/// <summary>
		/// CreateDate is text up to 25 characters. Comparisons on it, in code or in SQL, follow
		/// character order, so "10/01" sorts before "9/01" even if both are dates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreateDate", DbType = "NVarChar(25)")]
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

		/// <summary>
		/// IsWholesale is a nullable bit and starts null in a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsWholesale", DbType = "Bit")]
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
		/// Float NOT NULL maps to a non-nullable double. Both are 8-byte floating point, so values
		/// round-trip unchanged. The setter's test is exact: 0.1 + 0.2 gives 0.30000000000000004,
		/// so assigning it over a stored 0.3 counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis01", DbType = "Float NOT NULL")]
		public double BalanceThis01
		{
			get
			{
				return this._BalanceThis01;
			}
			set
			{
				// Under exact comparison, NaN never equals itself. Assigning double.NaN therefore
				// raises both events on every call, even when the field already holds NaN.
				if ((this._BalanceThis01 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis01 = value;
					this.SendPropertyChanged("BalanceThis01");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis02", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis03", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis04", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis05", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis06", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis07", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis08", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis09", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis10", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis11", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis12", DbType = "Float NOT NULL")]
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

		/// <summary>
		/// BalanceThis13 closes the This set at thirteen columns. The Last set that follows uses
		/// the same 01 to 13 numbering, so the name pairs BalanceThisNN with BalanceLastNN.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceThis13", DbType = "Float NOT NULL")]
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
		/// BalanceLast01 starts the second thirteen-column balance set. Like all Float NOT NULL
		/// columns, it starts at 0, not null, in a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast01", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast02", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast03", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast04", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast05", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast06", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast07", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast08", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast09", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast10", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast11", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast12", DbType = "Float NOT NULL")]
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

		/// <summary>
		/// BalanceLast13 is the final balance column. Any roll from This to Last happens outside
		/// this class, which only stores each value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BalanceLast13", DbType = "Float NOT NULL")]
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
		/// SalesThis01 starts a third thirteen-column set of non-null doubles, laid out exactly
		/// like the balance sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis01", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis02", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis03", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis04", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis05", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis06", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis07", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis08", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis09", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis10", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis11", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis12", DbType = "Float NOT NULL")]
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

		/// <summary>
		/// SalesThis13 ends the This sales set at thirteen columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesThis13", DbType = "Float NOT NULL")]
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
		/// SalesLast01 begins the matching Last sales set, paired by number with SalesThis01 only
		/// through the names.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast01", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast02", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast03", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast04", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast05", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast06", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast07", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast08", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast09", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast10", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast11", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast12", DbType = "Float NOT NULL")]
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

		/// <summary>
		/// SalesLast13 is the last of the fifty-two This and Last balance and sales columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalesLast13", DbType = "Float NOT NULL")]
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
		/// SmallInt maps to short?, so values must fit -32768 to 32767. An int from elsewhere needs
		/// a cast: unchecked, (short)40000 becomes -25536, and checked, it throws.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SettlementTerms", DbType = "SmallInt")]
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

		/// <summary>
		/// PaymentTerms is another nullable SmallInt. Null and 0 are distinct, and changing between
		/// them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PaymentTerms", DbType = "SmallInt")]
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
		/// Discount is stored as a whole number in a nullable SmallInt, so a fractional value such
		/// as 12.5 can't be kept here without rounding first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Discount", DbType = "SmallInt")]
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
		/// SQL DateTime stores time to about 3.33 milliseconds and only from 1753 onward. A value
		/// read back can differ slightly from the one written, so assigning the original DateTime
		/// again may count as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastCrDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> LastCrDate
		{
			get
			{
				return this._LastCrDate;
			}
			set
			{
				if ((this._LastCrDate != value))
				{
					this.SendPropertyChanging();
					this._LastCrDate = value;
					this.SendPropertyChanged("LastCrDate");
				}
			}
		}

		/// <summary>
		/// LastCrAmount is a non-null double, so it reads 0 when nothing has been stored, even when
		/// LastCrDate is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastCrAmount", DbType = "Float NOT NULL")]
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
		/// CurrBalanceThis01 opens a fourth thirteen-column set. Unlike balances and sales, it has
		/// only a This half and no Last counterpart.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis01", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis02", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis03", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis04", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis05", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis06", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis07", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis08", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis09", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis10", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis11", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis12", DbType = "Float NOT NULL")]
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

		/// <summary>
		/// CurrBalanceThis13 is the last current-balance column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CurrBalanceThis13", DbType = "Float NOT NULL")]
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
		/// Ageing01 to Ageing05 are five non-null doubles. No code here keeps them consistent with
		/// any balance column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Ageing01", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Ageing02", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Ageing03", DbType = "Float NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Ageing04", DbType = "Float NOT NULL")]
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

		/// <summary>
		/// Ageing05 is the fifth and last ageing column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Ageing05", DbType = "Float NOT NULL")]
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
		/// EMNotify and SMSNotify are nullable bits, each starting null for a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EMNotify", DbType = "Bit")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SMSNotify", DbType = "Bit")]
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

		/// <summary>
		/// CompanyRegNumber allows up to 50 characters and NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CompanyRegNumber", DbType = "NVarChar(50)")]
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
		/// CanBeNull = false and the NOT NULL column mean the row can't be stored with a null
		/// Salesman. The constructor leaves _Salesman null, so it must be given a string before the
		/// customer is inserted. Ten more string columns below follow the same rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Salesman", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
		/// CreditBalance is a non-null double. No code here changes it in response to other
		/// columns, so keeping it current happens elsewhere.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditBalance", DbType = "Float NOT NULL")]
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
		/// LegalDocsRequired is a plain flag. Setting it does not force LegalDocNumber or
		/// LegalDocExpiryDate to be filled in.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LegalDocsRequired", DbType = "Bit NOT NULL")]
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
		/// LegalDocNumber is NOT NULL, so it needs a string before insert, even when
		/// LegalDocsRequired is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LegalDocNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
		/// The default DateTime.MinValue is year 1, below SQL DateTime's 1753 floor. A new Customer
		/// must get a date within range here before insert, or the insert fails with an overflow.
		/// The non-nullable type leaves no way to store "no date".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LegalDocExpiryDate", DbType = "DateTime NOT NULL")]
		public System.DateTime LegalDocExpiryDate
		{
			get
			{
				return this._LegalDocExpiryDate;
			}
			set
			{
				if ((this._LegalDocExpiryDate != value))
				{
					this.SendPropertyChanging();
					this._LegalDocExpiryDate = value;
					this.SendPropertyChanged("LegalDocExpiryDate");
				}
			}
		}

		/// <summary>
		/// LegalActionTaken is a non-null bit, stored independently of the legal action date,
		/// status and amount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LegalActionTaken", DbType = "Bit NOT NULL")]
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
		/// LegalActionDate follows the same rule as LegalDocExpiryDate: it needs an in-range date
		/// before insert because its default is DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LegalActionDate", DbType = "DateTime NOT NULL")]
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
		/// LegalActionStatus is another NOT NULL string, limited to 50 characters, that must be set
		/// before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LegalActionStatus", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
		/// LegalActionNotes is NVarChar(MAX) and nullable, unlike the status column above it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LegalActionNotes", DbType = "NVarChar(MAX)")]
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
		/// LegalActionAmount is a non-null double, starting at 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LegalActionAmount", DbType = "Float NOT NULL")]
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
		/// UpdateCheck.Never leaves Signature out of the original-value checks in UPDATE and DELETE
		/// WHERE clauses. Those checks apply to every other column here because no version column
		/// is declared. A signature changed by someone else therefore never causes a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Signature", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
		public Binary Signature
		{
			get
			{
				return this._Signature;
			}
			set
			{
				// Binary's != compares byte contents, not references. Assigning a new Binary with
				// the same bytes raises no events.
				if ((this._Signature != value))
				{
					this.SendPropertyChanging();
					this._Signature = value;
					this.SendPropertyChanged("Signature");
				}
			}
		}

		/// <summary>
		/// NChar(10) is fixed length, so SQL Server pads shorter values with spaces. A stored
		/// "1234" reads back as "1234" followed by six spaces, so comparing it with "1234" fails,
		/// and assigning "1234" again counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SignPIN", DbType = "NChar(10)")]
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
		/// PINQuestion is NVarChar(MAX) and nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PINQuestion", DbType = "NVarChar(MAX)")]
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
		/// InterestDate is nullable, so it can hold no date, unlike the two legal dates. SQL
		/// DateTime's 1753 lower limit still applies to any value set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InterestDate", DbType = "DateTime")]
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
		/// StatementStatus is unbounded, nullable text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StatementStatus", DbType = "NVarChar(MAX)")]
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
		/// EnforceCreditLimit is a non-null flag. This class only stores it and never checks
		/// CreditBalance against CreditLimit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EnforceCreditLimit", DbType = "Bit NOT NULL")]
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
		/// IsActive has three states. A test like IsActive == true treats null as inactive, while
		/// IsActive != false treats null as active.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsActive", DbType = "Bit")]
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
		/// AlertMessage is stored independently of the Alert flag, so either can be set without the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AlertMessage", DbType = "NVarChar(MAX)")]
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
		/// IsInternational is a nullable bit and starts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsInternational", DbType = "Bit")]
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
		/// Currency is NChar(10), so it is padded the same way as SignPIN. A three-letter code such
		/// as "ABC" reads back with seven trailing spaces, and exact string comparisons need a Trim
		/// first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Currency", DbType = "NChar(10)")]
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
		/// BranchCode through Suburb are eight more NOT NULL strings of up to 50 characters. Like
		/// Salesman, each must be non-null before a new row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if ((this._BranchCode != value))
				{
					this.SendPropertyChanging();
					this._BranchCode = value;
					this.SendPropertyChanged("BranchCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Bank", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string Bank
		{
			get
			{
				return this._Bank;
			}
			set
			{
				if ((this._Bank != value))
				{
					this.SendPropertyChanging();
					this._Bank = value;
					this.SendPropertyChanged("Bank");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string AccountType
		{
			get
			{
				return this._AccountType;
			}
			set
			{
				if ((this._AccountType != value))
				{
					this.SendPropertyChanging();
					this._AccountType = value;
					this.SendPropertyChanged("AccountType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountHolder", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string AccountHolder
		{
			get
			{
				return this._AccountHolder;
			}
			set
			{
				if ((this._AccountHolder != value))
				{
					this.SendPropertyChanging();
					this._AccountHolder = value;
					this.SendPropertyChanged("AccountHolder");
				}
			}
		}

		/// <summary>
		/// BankAccountNumber is text, so leading zeros survive a round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BankAccountNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string BankAccountNumber
		{
			get
			{
				return this._BankAccountNumber;
			}
			set
			{
				if ((this._BankAccountNumber != value))
				{
					this.SendPropertyChanging();
					this._BankAccountNumber = value;
					this.SendPropertyChanged("BankAccountNumber");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Province", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string Province
		{
			get
			{
				return this._Province;
			}
			set
			{
				if ((this._Province != value))
				{
					this.SendPropertyChanging();
					this._Province = value;
					this.SendPropertyChanged("Province");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_City", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string City
		{
			get
			{
				return this._City;
			}
			set
			{
				if ((this._City != value))
				{
					this.SendPropertyChanging();
					this._City = value;
					this.SendPropertyChanged("City");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Suburb", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string Suburb
		{
			get
			{
				return this._Suburb;
			}
			set
			{
				if ((this._Suburb != value))
				{
					this.SendPropertyChanging();
					this._Suburb = value;
					this.SendPropertyChanged("Suburb");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowConsignment", DbType = "Bit NOT NULL")]
		public System.Nullable<bool> AllowConsignment
		{
			get
			{
				return this._AllowConsignment;
			}
			set
			{
				if ((this._AllowConsignment != value))
				{
					this.SendPropertyChanging();
					this._AllowConsignment = value;
					this.SendPropertyChanged("AllowConsignment");
				}
			}
		}

		/// <summary>
		/// AllowLoyalty, AllowMarketing and IsBranch are non-null bits that start false in a new
		/// object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowLoyalty", DbType = "Bit NOT NULL")]
		public bool AllowLoyalty
		{
			get
			{
				return this._AllowLoyalty;
			}
			set
			{
				if ((this._AllowLoyalty != value))
				{
					this.SendPropertyChanging();
					this._AllowLoyalty = value;
					this.SendPropertyChanged("AllowLoyalty");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AllowMarketing", DbType = "Bit NOT NULL")]
		public bool AllowMarketing
		{
			get
			{
				return this._AllowMarketing;
			}
			set
			{
				if ((this._AllowMarketing != value))
				{
					this.SendPropertyChanging();
					this._AllowMarketing = value;
					this.SendPropertyChanged("AllowMarketing");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsBranch", DbType = "Bit NOT NULL")]
		public bool IsBranch
		{
			get
			{
				return this._IsBranch;
			}
			set
			{
				if ((this._IsBranch != value))
				{
					this.SendPropertyChanging();
					this._IsBranch = value;
					this.SendPropertyChanged("IsBranch");
				}
			}
		}

		/// <summary>
		/// A DataContext that tracks this object subscribes here. It uses the notice to copy the
		/// original values the first time a tracked property is about to change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// PropertyChanged carries the property name, for bindings and other listeners that refresh
		/// after a value is stored.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Protected and virtual, so a derived class can override it, for example to intercept
		/// every change. With no subscriber it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-named args, so the same instance reaches every handler
				// for every property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called only after the field is written. A derived override that skips the base call
		/// silences PropertyChanged for every property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on each call because it carries the specific property
				// name, unlike the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
