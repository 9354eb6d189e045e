/*
 * Maps one row of the dbo.Supplier table to a LINQ to SQL entity, keeping each column in a private
 * field and exposing it through a property that follows one get/set pattern. Each setter compares
 * the incoming value with the stored one and, only when they differ, raises PropertyChanging,
 * assigns the field, then raises PropertyChanged with the property's name. Those two events are
 * fired through SendPropertyChanging and SendPropertyChanged, and a DataContext or a data-bound UI
 * can listen to them, so every setter must keep the raise-assign-raise order. The Storage names in
 * each ColumnAttribute let LINQ to SQL write the fields directly when it loads rows, so loading
 * from the database raises no events.
 */
namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

    /// <summary>
    /// The mapping includes the dbo schema in the table name. The class implements both
    /// change-notification interfaces, so a DataContext can learn about edits from events instead
    /// of holding a full copy of every loaded object and comparing it at submit time.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Supplier")]
	public class Supplier : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static args object with an empty property name is shared by every
		/// PropertyChanging raise from every Supplier. This avoids an allocation per change, but it
		/// also means PropertyChanging listeners cannot tell which property is about to change;
		/// only PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing store for the identity primary key. It stays 0 on a new object until the row is
		/// inserted and the database-assigned value is synced back into it.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// Besides _PaymentTerms2, this is the only string field whose column is NOT NULL. The
		/// constructor leaves it null, so it needs a value before an insert is submitted.
		/// </summary>
		private string _SupplierNumber;
		
		/// <summary>
		/// Unlike the other text fields, this one maps to NVarChar(MAX), so its column has no fixed
		/// character limit.
		/// </summary>
		private string _SupplierName;
		
		/// <summary>
		/// _Address1 to _Address4 and _AddressCode all map to NVarChar(35) columns. Nothing in the
		/// class checks that width, so the limit applies only when the row reaches the database.
		/// </summary>
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		/// <summary>
		/// The postal set mirrors the street set field for field, also 35 characters each. It is
		/// stored independently, and nothing in the class copies one set into the other.
		/// </summary>
		private string _PostalAddress1;
		
		private string _PostalAddress2;
		
		private string _PostalAddress3;
		
		private string _PostalAddress4;
		
		private string _PostalAddressCode;
		
		/// <summary>
		/// Phone and fax parts are held as text, not numbers, so leading zeros and separators
		/// survive. Their column widths differ: TelCode 15, FaxCode 10, and 20 each for TelNumber,
		/// FaxNumber and CellNumber.
		/// </summary>
		private string _TelCode;
		
		private string _TelNumber;
		
		private string _FaxCode;
		
		private string _FaxNumber;
		
		private string _CellNumber;
		
		/// <summary>
		/// _EmailAddress is limited to 70 characters by its column and _ContactName to 30. The
		/// setters validate neither.
		/// </summary>
		private string _EmailAddress;
		
		private string _ContactName;
		
		/// <summary>
		/// Like every plain bool field in the class, this maps to a Bit NOT NULL column. It starts
		/// false on a new object, so an insert writes 0 for any flag that was never set.
		/// </summary>
		private bool _Alert;
		
		private bool _Account;
		
		/// <summary>
		/// _AccountNumber is stored independently of the _Account flag; nothing here ties one to
		/// the other.
		/// </summary>
		private string _AccountNumber;
		
		/// <summary>
		/// _Notes maps to NText. It is the only column whose mapping opts out of the concurrency
		/// check on update and delete.
		/// </summary>
		private string _Notes;
		
		private bool _Vatable;
		
		private string _Reference;
		
		/// <summary>
		/// _ExpiryDate is plain text of up to 30 characters. The class does no date parsing on it,
		/// unlike _LastCrDate, which is a real nullable DateTime.
		/// </summary>
		private string _ExpiryDate;
		
		private string _SupplierType;
		
		private bool _IsInternational;
		
		/// <summary>
		/// _SCurrency holds up to 10 characters. Nothing in this class converts or relates the
		/// numeric fields below to it.
		/// </summary>
		private string _SCurrency;
		
		private bool _Deleted;
		
		/// <summary>
		/// The first of thirteen numbered nullable doubles, 01 through 13. A null value (nothing in
		/// the column) is distinct from 0.0, and the setters treat a move between the two as a real
		/// change.
		/// </summary>
		private System.Nullable<double> _BalanceThis01;
		
		private System.Nullable<double> _BalanceThis02;
		
		private System.Nullable<double> _BalanceThis03;
		
		private System.Nullable<double> _BalanceThis04;
		
		private System.Nullable<double> _BalanceThis05;
		
		private System.Nullable<double> _BalanceThis06;
		
		private System.Nullable<double> _BalanceThis07;
		
		private System.Nullable<double> _BalanceThis08;
		
		private System.Nullable<double> _BalanceThis09;
		
		private System.Nullable<double> _BalanceThis10;
		
		private System.Nullable<double> _BalanceThis11;
		
		private System.Nullable<double> _BalanceThis12;
		
		private System.Nullable<double> _BalanceThis13;
		
		/// <summary>
		/// A second block of thirteen, numbered like the BalanceThis block. This class never moves
		/// values between matching slots of the two blocks.
		/// </summary>
		private System.Nullable<double> _BalanceLast01;
		
		private System.Nullable<double> _BalanceLast02;
		
		private System.Nullable<double> _BalanceLast03;
		
		private System.Nullable<double> _BalanceLast04;
		
		private System.Nullable<double> _BalanceLast05;
		
		private System.Nullable<double> _BalanceLast06;
		
		private System.Nullable<double> _BalanceLast07;
		
		private System.Nullable<double> _BalanceLast08;
		
		private System.Nullable<double> _BalanceLast09;
		
		private System.Nullable<double> _BalanceLast10;
		
		private System.Nullable<double> _BalanceLast11;
		
		private System.Nullable<double> _BalanceLast12;
		
		private System.Nullable<double> _BalanceLast13;
		
		/// <summary>
		/// The sales blocks repeat the same thirteen-slot layout as the balance blocks, each slot a
		/// nullable Float column.
		/// </summary>
		private System.Nullable<double> _SalesThis01;
		
		private System.Nullable<double> _SalesThis02;
		
		private System.Nullable<double> _SalesThis03;
		
		private System.Nullable<double> _SalesThis04;
		
		private System.Nullable<double> _SalesThis05;
		
		private System.Nullable<double> _SalesThis06;
		
		private System.Nullable<double> _SalesThis07;
		
		private System.Nullable<double> _SalesThis08;
		
		private System.Nullable<double> _SalesThis09;
		
		private System.Nullable<double> _SalesThis10;
		
		private System.Nullable<double> _SalesThis11;
		
		private System.Nullable<double> _SalesThis12;
		
		private System.Nullable<double> _SalesThis13;
		
		/// <summary>
		/// SalesLast01 to SalesLast13 pair by number with the SalesThis slots, but only their names
		/// link them; no code here relates the two.
		/// </summary>
		private System.Nullable<double> _SalesLast01;
		
		private System.Nullable<double> _SalesLast02;
		
		private System.Nullable<double> _SalesLast03;
		
		private System.Nullable<double> _SalesLast04;
		
		private System.Nullable<double> _SalesLast05;
		
		private System.Nullable<double> _SalesLast06;
		
		private System.Nullable<double> _SalesLast07;
		
		private System.Nullable<double> _SalesLast08;
		
		private System.Nullable<double> _SalesLast09;
		
		private System.Nullable<double> _SalesLast10;
		
		private System.Nullable<double> _SalesLast11;
		
		private System.Nullable<double> _SalesLast12;
		
		private System.Nullable<double> _SalesLast13;
		
		/// <summary>
		/// _SettlementTerms, _PaymentTerms and _TradeDiscount are nullable doubles. _PaymentTerms2,
		/// further down, is a separate text field and not a copy of _PaymentTerms.
		/// </summary>
		private System.Nullable<double> _SettlementTerms;
		
		private System.Nullable<double> _PaymentTerms;
		
		private System.Nullable<double> _TradeDiscount;
		
		/// <summary>
		/// The only DateTime in the class. It is Nullable, so a row with no value loads as null
		/// rather than as DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _LastCrDate;
		
		private System.Nullable<double> _LastCrAmount;
		
		/// <summary>
		/// _OpenItem is the single nullable bool, so it has three states (null, false, true),
		/// unlike the Bit NOT NULL flags.
		/// </summary>
		private System.Nullable<bool> _OpenItem;
		
		/// <summary>
		/// One of two nullable int fields, with _MonthEnd. It holds whole numbers only, while the
		/// other numeric value fields around it are doubles.
		/// </summary>
		private System.Nullable<int> _CreditLimit;
		
		/// <summary>
		/// A third thirteen-slot nullable-double block with a Curr prefix. It has only a This
		/// series, with no Last counterpart in this class.
		/// </summary>
		private System.Nullable<double> _CurrBalanceThis01;
		
		private System.Nullable<double> _CurrBalanceThis02;
		
		private System.Nullable<double> _CurrBalanceThis03;
		
		private System.Nullable<double> _CurrBalanceThis04;
		
		private System.Nullable<double> _CurrBalanceThis05;
		
		private System.Nullable<double> _CurrBalanceThis06;
		
		private System.Nullable<double> _CurrBalanceThis07;
		
		private System.Nullable<double> _CurrBalanceThis08;
		
		private System.Nullable<double> _CurrBalanceThis09;
		
		private System.Nullable<double> _CurrBalanceThis10;
		
		private System.Nullable<double> _CurrBalanceThis11;
		
		private System.Nullable<double> _CurrBalanceThis12;
		
		private System.Nullable<double> _CurrBalanceThis13;
		
		/// <summary>
		/// Five numbered nullable doubles, 01 to 05. The class never sums them or relates them to
		/// the balance blocks.
		/// </summary>
		private System.Nullable<double> _Ageing01;
		
		private System.Nullable<double> _Ageing02;
		
		private System.Nullable<double> _Ageing03;
		
		private System.Nullable<double> _Ageing04;
		
		private System.Nullable<double> _Ageing05;
		
		/// <summary>
		/// _UpdatedOn is text of at most 19 characters, not a DateTime. No setter in the class
		/// updates it when another property changes.
		/// </summary>
		private string _UpdatedOn;
		
		private bool _NonStockSupplier;
		
		/// <summary>
		/// The VAT, registration, bank and payment-method strings each allow 50 characters in their
		/// columns; _BranchCode allows only 10.
		/// </summary>
		private string _VATNumber;
		
		private string _RegNumber;
		
		private string _BankName;
		
		private string _BankAccountType;
		
		private string _BankAccountName;
		
		private string _BankAccountNumber;
		
		private string _PaymentMethod;
		
		private string _BranchCode;
		
		/// <summary>
		/// _MonthEnd is a nullable int; any int value or null is accepted.
		/// </summary>
		private System.Nullable<int> _MonthEnd;
		
		/// <summary>
		/// _CODDiscount and _LeadTime are nullable doubles, and the class checks no bounds on
		/// either.
		/// </summary>
		private System.Nullable<double> _CODDiscount;
		
		private System.Nullable<double> _LeadTime;
		
		private string _FARLicense;
		
		/// <summary>
		/// _PaymentTerms2 maps to a NOT NULL NVarChar(20) column but starts null on a new object,
		/// so it must be assigned before an insert is submitted.
		/// </summary>
		private string _PaymentTerms2;
		
		/// <summary>
		/// _IsBranch and _AllowIncrementalPayments are the last two Bit NOT NULL flags and start
		/// false.
		/// </summary>
		private bool _IsBranch;
		
		private bool _AllowIncrementalPayments;
		
		/// <summary>
		/// Leaves every field at its default (0, false or null) and raises no events. For rows read
		/// from the database, LINQ to SQL writes the column values into the fields through the
		/// Storage mappings, bypassing the setters.
		/// </summary>
		public Supplier()
		{
		}
		
		/// <summary>
		/// ID is the primary key and identity column. IsDbGenerated keeps LINQ to SQL from sending
		/// a value on insert, and AutoSync.OnInsert reads the database-assigned value back into _ID
		/// once SubmitChanges inserts the row. The key also identifies the object in the
		/// DataContext's identity cache, and LINQ to SQL refuses to submit a change to a key member
		/// of a tracked object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				// Returns the stored field directly; nothing is computed or loaded on read, and
				// reading raises no event.
				return this._ID;
			}
			set
			{
				// Ints compare by value, so assigning the same ID again is a no-op that raises
				// neither event.
				if ((this._ID != value))
				{
					// Raised while the field still holds the old value, so a listening DataContext
					// can snapshot the original values before the change. If the assignment ran
					// first, the snapshot would already hold the new value, and the object would
					// not show as modified.
					this.SendPropertyChanging();
					this._ID = value;
					// The string must match the property name exactly. Listeners and bindings
					// match on it, so a mismatched name leaves the real property's change
					// unnoticed by them.
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL tell LINQ to SQL the column never holds null. The setter
		/// still accepts null, so the constraint is enforced only when the row is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string SupplierNumber
		{
			get
			{
				return this._SupplierNumber;
			}
			set
			{
				// String != compares contents ordinally, not by reference, and is case-sensitive.
				// Going from "A1" to "a1" counts as a change, and so does going from null to the
				// empty string, because null and "" are unequal.
				if ((this._SupplierNumber != value))
				{
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
				}
			}
		}
		
		/// <summary>
		/// With no width limit, the setter may be handed a very long string; the != check above
		/// then compares it character by character until the first difference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(MAX)")]
		public string SupplierName
		{
			get
			{
				return this._SupplierName;
			}
			set
			{
				if ((this._SupplierName != value))
				{
					this.SendPropertyChanging();
					this._SupplierName = value;
					this.SendPropertyChanged("SupplierName");
				}
			}
		}
		
		/// <summary>
		/// Each address line is 35 characters wide in the column. The setter neither trims nor cuts
		/// the value, so a 40-character string stays 40 characters in memory until the row is
		/// written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(35)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(35)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(35)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(35)")]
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
		/// AddressCode shares the 35-character width of the address lines, although it is a
		/// separate column with its own change notification.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(35)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress1", DbType="NVarChar(35)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress2", DbType="NVarChar(35)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress3", DbType="NVarChar(35)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress4", DbType="NVarChar(35)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddressCode", DbType="NVarChar(35)")]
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
		/// TelCode is 15 wide while FaxCode is 10; the two code columns are not the same size.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCode", DbType="NVarChar(15)")]
		public string TelCode
		{
			get
			{
				return this._TelCode;
			}
			set
			{
				if ((this._TelCode != value))
				{
					this.SendPropertyChanging();
					this._TelCode = value;
					this.SendPropertyChanged("TelCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelNumber", DbType="NVarChar(20)")]
		public string TelNumber
		{
			get
			{
				return this._TelNumber;
			}
			set
			{
				if ((this._TelNumber != value))
				{
					this.SendPropertyChanging();
					this._TelNumber = value;
					this.SendPropertyChanged("TelNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxCode", DbType="NVarChar(10)")]
		public string FaxCode
		{
			get
			{
				return this._FaxCode;
			}
			set
			{
				if ((this._FaxCode != value))
				{
					this.SendPropertyChanging();
					this._FaxCode = value;
					this.SendPropertyChanged("FaxCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaxNumber", DbType="NVarChar(20)")]
		public string FaxNumber
		{
			get
			{
				return this._FaxNumber;
			}
			set
			{
				if ((this._FaxNumber != value))
				{
					this.SendPropertyChanging();
					this._FaxNumber = value;
					this.SendPropertyChanged("FaxNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CellNumber", DbType="NVarChar(20)")]
		public string CellNumber
		{
			get
			{
				return this._CellNumber;
			}
			set
			{
				if ((this._CellNumber != value))
				{
					this.SendPropertyChanging();
					this._CellNumber = value;
					this.SendPropertyChanged("CellNumber");
				}
			}
		}
		
		/// <summary>
		/// No format check happens here, so any text up to 70 characters, or null, is stored as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(70)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactName", DbType="NVarChar(30)")]
		public string ContactName
		{
			get
			{
				return this._ContactName;
			}
			set
			{
				if ((this._ContactName != value))
				{
					this.SendPropertyChanging();
					this._ContactName = value;
					this.SendPropertyChanged("ContactName");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps straight to a non-nullable bool, so loading never yields null, and a
		/// new object writes false unless the flag is set.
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
		
		/// <summary>
		/// UpdateCheck.Never leaves Notes out of the WHERE clause LINQ to SQL builds for optimistic
		/// concurrency on update and delete; every other column keeps the default check. SQL Server
		/// cannot compare NText with =, so including the column would break those statements. As a
		/// result, a concurrent edit that only touches Notes is not detected as a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vatable", DbType="Bit NOT NULL")]
		public bool Vatable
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(30)")]
		public string Reference
		{
			get
			{
				return this._Reference;
			}
			set
			{
				if ((this._Reference != value))
				{
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
				}
			}
		}
		
		/// <summary>
		/// The column is text, so any string up to 30 characters is accepted, including one that is
		/// not a date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryDate", DbType="NVarChar(30)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierType", DbType="NVarChar(30)")]
		public string SupplierType
		{
			get
			{
				return this._SupplierType;
			}
			set
			{
				if ((this._SupplierType != value))
				{
					this.SendPropertyChanging();
					this._SupplierType = value;
					this.SendPropertyChanged("SupplierType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInternational", DbType="Bit NOT NULL")]
		public bool IsInternational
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
		/// Ten characters at most. The value is stored as given, with no lookup against any list.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCurrency", DbType="NVarChar(10)")]
		public string SCurrency
		{
			get
			{
				return this._SCurrency;
			}
			set
			{
				if ((this._SCurrency != value))
				{
					this.SendPropertyChanging();
					this._SCurrency = value;
					this.SendPropertyChanged("SCurrency");
				}
			}
		}
		
		/// <summary>
		/// Deleted is an ordinary Bit column. Setting it true changes only this value; nothing in
		/// the class hides or skips the object because of it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
		public bool Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				if ((this._Deleted != value))
				{
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		
		/// <summary>
		/// SQL Server Float defaults to an 8-byte floating value that matches double. The column
		/// allows null, which is why the property is Nullable&lt;double&gt;.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis01", DbType="Float")]
		public System.Nullable<double> BalanceThis01
		{
			get
			{
				return this._BalanceThis01;
			}
			set
			{
				// Lifted != on Nullable<double>: null against null is equal (no events), null
				// against 0.0 is unequal (both events fire), and 1.5 against 1.5 is equal. NaN is
				// unequal to itself, so assigning NaN over NaN raises both events every time.
				if ((this._BalanceThis01 != value))
				{
					this.SendPropertyChanging();
					this._BalanceThis01 = value;
					this.SendPropertyChanged("BalanceThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis02", DbType="Float")]
		public System.Nullable<double> BalanceThis02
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis03", DbType="Float")]
		public System.Nullable<double> BalanceThis03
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis04", DbType="Float")]
		public System.Nullable<double> BalanceThis04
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis05", DbType="Float")]
		public System.Nullable<double> BalanceThis05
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis06", DbType="Float")]
		public System.Nullable<double> BalanceThis06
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis07", DbType="Float")]
		public System.Nullable<double> BalanceThis07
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis08", DbType="Float")]
		public System.Nullable<double> BalanceThis08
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis09", DbType="Float")]
		public System.Nullable<double> BalanceThis09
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis10", DbType="Float")]
		public System.Nullable<double> BalanceThis10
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis11", DbType="Float")]
		public System.Nullable<double> BalanceThis11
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis12", DbType="Float")]
		public System.Nullable<double> BalanceThis12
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
		/// Slot 13 exists in every numbered Balance, Sales and Curr block, so each of these blocks
		/// has thirteen columns, not twelve.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceThis13", DbType="Float")]
		public System.Nullable<double> BalanceThis13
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
		/// The BalanceLast setters differ from the BalanceThis ones only in field and name string.
		/// A name string copied from the wrong block would announce a change to the other property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast01", DbType="Float")]
		public System.Nullable<double> BalanceLast01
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast02", DbType="Float")]
		public System.Nullable<double> BalanceLast02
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast03", DbType="Float")]
		public System.Nullable<double> BalanceLast03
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast04", DbType="Float")]
		public System.Nullable<double> BalanceLast04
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast05", DbType="Float")]
		public System.Nullable<double> BalanceLast05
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast06", DbType="Float")]
		public System.Nullable<double> BalanceLast06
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast07", DbType="Float")]
		public System.Nullable<double> BalanceLast07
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast08", DbType="Float")]
		public System.Nullable<double> BalanceLast08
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast09", DbType="Float")]
		public System.Nullable<double> BalanceLast09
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast10", DbType="Float")]
		public System.Nullable<double> BalanceLast10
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast11", DbType="Float")]
		public System.Nullable<double> BalanceLast11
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast12", DbType="Float")]
		public System.Nullable<double> BalanceLast12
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLast13", DbType="Float")]
		public System.Nullable<double> BalanceLast13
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
		/// SalesThis01 opens the sales block. Its value is not derived from or checked against
		/// BalanceThis01 anywhere in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis01", DbType="Float")]
		public System.Nullable<double> SalesThis01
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis02", DbType="Float")]
		public System.Nullable<double> SalesThis02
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis03", DbType="Float")]
		public System.Nullable<double> SalesThis03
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis04", DbType="Float")]
		public System.Nullable<double> SalesThis04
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis05", DbType="Float")]
		public System.Nullable<double> SalesThis05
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis06", DbType="Float")]
		public System.Nullable<double> SalesThis06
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis07", DbType="Float")]
		public System.Nullable<double> SalesThis07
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis08", DbType="Float")]
		public System.Nullable<double> SalesThis08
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis09", DbType="Float")]
		public System.Nullable<double> SalesThis09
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis10", DbType="Float")]
		public System.Nullable<double> SalesThis10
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis11", DbType="Float")]
		public System.Nullable<double> SalesThis11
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis12", DbType="Float")]
		public System.Nullable<double> SalesThis12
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesThis13", DbType="Float")]
		public System.Nullable<double> SalesThis13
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
		/// SalesLast values follow the same nullable rules: null and 0.0 are different, and moving
		/// between them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast01", DbType="Float")]
		public System.Nullable<double> SalesLast01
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast02", DbType="Float")]
		public System.Nullable<double> SalesLast02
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast03", DbType="Float")]
		public System.Nullable<double> SalesLast03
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast04", DbType="Float")]
		public System.Nullable<double> SalesLast04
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast05", DbType="Float")]
		public System.Nullable<double> SalesLast05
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast06", DbType="Float")]
		public System.Nullable<double> SalesLast06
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast07", DbType="Float")]
		public System.Nullable<double> SalesLast07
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast08", DbType="Float")]
		public System.Nullable<double> SalesLast08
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast09", DbType="Float")]
		public System.Nullable<double> SalesLast09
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast10", DbType="Float")]
		public System.Nullable<double> SalesLast10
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast11", DbType="Float")]
		public System.Nullable<double> SalesLast11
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast12", DbType="Float")]
		public System.Nullable<double> SalesLast12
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesLast13", DbType="Float")]
		public System.Nullable<double> SalesLast13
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
		/// SettlementTerms, PaymentTerms and TradeDiscount accept any double or null; no range is
		/// checked here, so a negative value is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettlementTerms", DbType="Float")]
		public System.Nullable<double> SettlementTerms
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentTerms", DbType="Float")]
		public System.Nullable<double> PaymentTerms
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeDiscount", DbType="Float")]
		public System.Nullable<double> TradeDiscount
		{
			get
			{
				return this._TradeDiscount;
			}
			set
			{
				if ((this._TradeDiscount != value))
				{
					this.SendPropertyChanging();
					this._TradeDiscount = value;
					this.SendPropertyChanged("TradeDiscount");
				}
			}
		}
		
		/// <summary>
		/// DateTime maps to SQL Server datetime, which has a narrower range than .NET DateTime.
		/// DateTime.MinValue, for example, is accepted by this setter but cannot be stored in the
		/// column.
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
				// DateTime equality compares ticks and ignores Kind. Two values with equal ticks
				// but different Kind compare equal here, so that assignment raises no events and
				// the Kind change is not stored.
				if ((this._LastCrDate != value))
				{
					this.SendPropertyChanging();
					this._LastCrDate = value;
					this.SendPropertyChanged("LastCrDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCrAmount", DbType="Float")]
		public System.Nullable<double> LastCrAmount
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
		/// A Bit column without NOT NULL gives a three-state value; null and false are different,
		/// and switching between them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenItem", DbType="Bit")]
		public System.Nullable<bool> OpenItem
		{
			get
			{
				return this._OpenItem;
			}
			set
			{
				// Lifted comparison on Nullable<bool>: null against false is unequal, so it counts
				// as a change, while false against false is not.
				if ((this._OpenItem != value))
				{
					this.SendPropertyChanging();
					this._OpenItem = value;
					this.SendPropertyChanged("OpenItem");
				}
			}
		}
		
		/// <summary>
		/// An Int column, so the limit is always a whole number between int.MinValue and
		/// int.MaxValue, or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLimit", DbType="Int")]
		public System.Nullable<int> CreditLimit
		{
			get
			{
				return this._CreditLimit;
			}
			set
			{
				// Nullable<int> compares by value; 0 against null is unequal and raises both
				// events, while 5 against 5 raises none.
				if ((this._CreditLimit != value))
				{
					this.SendPropertyChanging();
					this._CreditLimit = value;
					this.SendPropertyChanged("CreditLimit");
				}
			}
		}
		
		/// <summary>
		/// CurrBalanceThis slots are separate columns from BalanceThis; setting one does not touch
		/// the slot with the same number in the other block.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis01", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis01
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis02", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis02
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis03", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis03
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis04", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis04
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis05", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis05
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis06", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis06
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis07", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis07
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis08", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis08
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis09", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis09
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis10", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis10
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis11", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis11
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis12", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis12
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrBalanceThis13", DbType="Float")]
		public System.Nullable<double> CurrBalanceThis13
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
		/// The first of five Ageing columns. They are stored separately, and the class computes no
		/// total from them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing01", DbType="Float")]
		public System.Nullable<double> Ageing01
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing02", DbType="Float")]
		public System.Nullable<double> Ageing02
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing03", DbType="Float")]
		public System.Nullable<double> Ageing03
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing04", DbType="Float")]
		public System.Nullable<double> Ageing04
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ageing05", DbType="Float")]
		public System.Nullable<double> Ageing05
		{
			get
			{
				return this._Ageing05;
			}
			set
			{
				// As with every nullable double here, a NaN assignment never compares equal, so it
				// always passes this check.
				if ((this._Ageing05 != value))
				{
					this.SendPropertyChanging();
					this._Ageing05 = value;
					this.SendPropertyChanged("Ageing05");
				}
			}
		}
		
		/// <summary>
		/// Stored as text of up to 19 characters. The setter stores whatever string it is given and
		/// does not stamp the time itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedOn", DbType="NVarChar(19)")]
		public string UpdatedOn
		{
			get
			{
				return this._UpdatedOn;
			}
			set
			{
				if ((this._UpdatedOn != value))
				{
					this.SendPropertyChanging();
					this._UpdatedOn = value;
					this.SendPropertyChanged("UpdatedOn");
				}
			}
		}
		
		/// <summary>
		/// Another Bit NOT NULL flag; it defaults to false on new objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NonStockSupplier", DbType="Bit NOT NULL")]
		public bool NonStockSupplier
		{
			get
			{
				return this._NonStockSupplier;
			}
			set
			{
				if ((this._NonStockSupplier != value))
				{
					this.SendPropertyChanging();
					this._NonStockSupplier = value;
					this.SendPropertyChanged("NonStockSupplier");
				}
			}
		}
		
		/// <summary>
		/// Held as text, so formatting characters and leading zeros are kept; the column allows 50
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATNumber", DbType="NVarChar(50)")]
		public string VATNumber
		{
			get
			{
				return this._VATNumber;
			}
			set
			{
				if ((this._VATNumber != value))
				{
					this.SendPropertyChanging();
					this._VATNumber = value;
					this.SendPropertyChanged("VATNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegNumber", DbType="NVarChar(50)")]
		public string RegNumber
		{
			get
			{
				return this._RegNumber;
			}
			set
			{
				if ((this._RegNumber != value))
				{
					this.SendPropertyChanging();
					this._RegNumber = value;
					this.SendPropertyChanged("RegNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankName", DbType="NVarChar(50)")]
		public string BankName
		{
			get
			{
				return this._BankName;
			}
			set
			{
				if ((this._BankName != value))
				{
					this.SendPropertyChanging();
					this._BankName = value;
					this.SendPropertyChanged("BankName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountType", DbType="NVarChar(50)")]
		public string BankAccountType
		{
			get
			{
				return this._BankAccountType;
			}
			set
			{
				if ((this._BankAccountType != value))
				{
					this.SendPropertyChanging();
					this._BankAccountType = value;
					this.SendPropertyChanged("BankAccountType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountName", DbType="NVarChar(50)")]
		public string BankAccountName
		{
			get
			{
				return this._BankAccountName;
			}
			set
			{
				if ((this._BankAccountName != value))
				{
					this.SendPropertyChanging();
					this._BankAccountName = value;
					this.SendPropertyChanged("BankAccountName");
				}
			}
		}
		
		/// <summary>
		/// Text rather than a number, so leading zeros survive; no format or checksum check happens
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountNumber", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentMethod", DbType="NVarChar(50)")]
		public string PaymentMethod
		{
			get
			{
				return this._PaymentMethod;
			}
			set
			{
				if ((this._PaymentMethod != value))
				{
					this.SendPropertyChanging();
					this._PaymentMethod = value;
					this.SendPropertyChanged("PaymentMethod");
				}
			}
		}
		
		/// <summary>
		/// Only 10 characters wide, narrower than the 50-character bank fields around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCode", DbType="NVarChar(10)")]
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
		
		/// <summary>
		/// Nullable Int with no range check; 0, negative values and null are all accepted by the
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MonthEnd", DbType="Int")]
		public System.Nullable<int> MonthEnd
		{
			get
			{
				return this._MonthEnd;
			}
			set
			{
				if ((this._MonthEnd != value))
				{
					this.SendPropertyChanging();
					this._MonthEnd = value;
					this.SendPropertyChanged("MonthEnd");
				}
			}
		}
		
		/// <summary>
		/// CODDiscount and LeadTime accept any double or null; the class neither interprets nor
		/// bounds them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODDiscount", DbType="Float")]
		public System.Nullable<double> CODDiscount
		{
			get
			{
				return this._CODDiscount;
			}
			set
			{
				if ((this._CODDiscount != value))
				{
					this.SendPropertyChanging();
					this._CODDiscount = value;
					this.SendPropertyChanged("CODDiscount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeadTime", DbType="Float")]
		public System.Nullable<double> LeadTime
		{
			get
			{
				return this._LeadTime;
			}
			set
			{
				if ((this._LeadTime != value))
				{
					this.SendPropertyChanging();
					this._LeadTime = value;
					this.SendPropertyChanged("LeadTime");
				}
			}
		}
		
		/// <summary>
		/// Free text of up to 50 characters; nothing in the class checks or interprets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FARLicense", DbType="NVarChar(50)")]
		public string FARLicense
		{
			get
			{
				return this._FARLicense;
			}
			set
			{
				if ((this._FARLicense != value))
				{
					this.SendPropertyChanging();
					this._FARLicense = value;
					this.SendPropertyChanged("FARLicense");
				}
			}
		}
		
		/// <summary>
		/// The second string column with NOT NULL and CanBeNull=false. Unlike the numeric
		/// PaymentTerms, it is text, and since the constructor leaves it null, it needs a value
		/// before an insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentTerms2", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string PaymentTerms2
		{
			get
			{
				return this._PaymentTerms2;
			}
			set
			{
				if ((this._PaymentTerms2 != value))
				{
					this.SendPropertyChanging();
					this._PaymentTerms2 = value;
					this.SendPropertyChanged("PaymentTerms2");
				}
			}
		}
		
		/// <summary>
		/// A Bit NOT NULL flag; its value has no effect on any other property in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsBranch", DbType="Bit NOT NULL")]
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
		/// The last mapped column. Like the other Bit NOT NULL flags, it starts false on a new
		/// object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowIncrementalPayments", DbType="Bit NOT NULL")]
		public bool AllowIncrementalPayments
		{
			get
			{
				return this._AllowIncrementalPayments;
			}
			set
			{
				// Bools compare by value, so assigning true to a flag that is already true raises
				// no events.
				if ((this._AllowIncrementalPayments != value))
				{
					this.SendPropertyChanging();
					this._AllowIncrementalPayments = value;
					this.SendPropertyChanged("AllowIncrementalPayments");
				}
			}
		}
		
		/// <summary>
		/// Raised by every setter just before a field changes, always with an empty property name.
		/// LINQ to SQL's change tracker subscribes to it for objects it tracks.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field holds its new value and carries the property's name, which data
		/// binding uses to refresh just that value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this, so an override in a derived class changes the before-change
		/// notification for all columns at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null check skips the raise when nothing has subscribed, so setters on a plain,
			// untracked object only assign the field.
			if ((this.PropertyChanging != null))
			{
				// Passes the shared static args rather than a new object, so PropertyName is
				// always the empty string for handlers of this event.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Receives the name from the calling setter. The name is passed on unchecked, so a wrong
		/// string reaches listeners as it is.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// With no subscribers, nothing is allocated and the setter returns right after the
			// assignment.
			if ((this.PropertyChanged != null))
			{
				// A new args object is created on each raise because the name differs by property.
				// Handlers run synchronously, before the setter returns to its caller.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
