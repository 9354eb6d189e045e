/*
 * Maps one row of the dbo.InvoiceHeader table to an object that LINQ to SQL can load, track and
 * save, together with the invoice lines that share its invoice number. Each mapped column has a
 * private backing field, which LINQ to SQL fills directly through the Storage setting. Each also
 * has a public property whose setter raises PropertyChanging, stores the value and raises
 * PropertyChanged, but only when the new value differs from the old one. A DataContext listens to
 * those notifications to learn that the object has been edited, so SubmitChanges can write an
 * UPDATE for it. The constructor wires the InvoiceLines set to attach and detach callbacks, so
 * adding or removing a line also sets or clears that line's InvoiceHeader reference.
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
	/// Binds the class to the dbo.InvoiceHeader table. Every property that carries a
	/// ColumnAttribute below becomes a column in the SELECT, INSERT and UPDATE statements LINQ to
	/// SQL builds for this type.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceHeader")]
	public class InvoiceHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single args object with an empty property name is reused for every PropertyChanging
		/// event, so raising the event allocates nothing. Listeners therefore learn only that this
		/// object is about to change, not which property will change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// On a newly constructed object this field stays 0 until the database assigns the identity
		/// value during insert.
		/// </summary>
		private int _InvID;
		
		/// <summary>
		/// This field is also the key the InvoiceLines association joins on, so changing it changes
		/// which stored lines match this header.
		/// </summary>
		private string _InvoiceNumber;
		
		private string _OrderNumber;
		
		private string _JobNumber;
		
		private string _User;
		
		/// <summary>
		/// Nullable fields map columns that allow NULL, and a null here is written as SQL NULL. The
		/// non-nullable bool and double fields map NOT NULL columns and start as false or 0 on a
		/// new object.
		/// </summary>
		private System.Nullable<System.DateTime> _InvoiceDate;
		
		private string _PaymentType;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private string _AccountNumber;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private System.Nullable<decimal> _SubTotal;
		
		private System.Nullable<decimal> _Discount;
		
		private System.Nullable<decimal> _Exclusive;
		
		private System.Nullable<decimal> _VAT;
		
		private System.Nullable<decimal> _Inclusive;
		
		private string _Notes;
		
		private bool _TransactionClosed;
		
		private string _Warehouse;
		
		private string _Salesman;
		
		private bool _NoVat;
		
		private bool _Printed;
		
		private string _Reference;
		
		private System.Nullable<System.DateTime> _DeliveryDate;
		
		private string _ReferenceDate;
		
		private bool _DNPrinted;
		
		private string _UsrLck;
		
		private bool _IsWholesale;
		
		private System.Nullable<System.DateTime> _ClosedDate;
		
		private string _VATNumber;
		
		private System.Nullable<bool> _Posted;
		
		private System.Nullable<bool> _Batched;
		
		private System.Nullable<bool> _Paid;
		
		private System.Nullable<bool> _Cancelled;
		
		private string _CancelledBy;
		
		/// <summary>
		/// Holds binary column data wrapped in a System.Data.Linq.Binary rather than a raw byte
		/// array.
		/// </summary>
		private System.Data.Linq.Binary _Signature;
		
		private System.Nullable<bool> _CommPaid;
		
		private System.Nullable<bool> _CommPaidFull;
		
		/// <summary>
		/// Float columns map to double, so these amounts use binary floating point, unlike the
		/// Decimal(18,2) totals. For example, 0.1 + 0.2 gives 0.30000000000000004 rather than
		/// exactly 0.3.
		/// </summary>
		private double _CommAmount1;
		
		private double _CommAmount2;
		
		private double _CommAmount3;
		
		private double _CommAmount4;
		
		private double _CommAmount5;
		
		private double _CommPayable;
		
		private System.Nullable<System.DateTime> _Comm1Date;
		
		private System.Nullable<System.DateTime> _Comm2Date;
		
		private System.Nullable<System.DateTime> _Comm3Date;
		
		private System.Nullable<System.DateTime> _Comm4Date;
		
		private System.Nullable<System.DateTime> _Comm5Date;
		
		private System.Nullable<double> _CommCredits;
		
		private System.Nullable<int> _CustPaidInFull;
		
		private System.Nullable<double> _AmountPaid;
		
		private System.Nullable<double> _Balance;
		
		private System.Nullable<bool> _IsInternational;
		
		private string _Currency;
		
		private System.Nullable<double> _ExchangeRate;
		
		private System.Nullable<decimal> _IntSubTotal;
		
		private System.Nullable<decimal> _IntDiscount;
		
		private System.Nullable<decimal> _IntExclusive;
		
		private System.Nullable<decimal> _IntVAT;
		
		private System.Nullable<decimal> _IntInclusive;
		
		private System.Nullable<bool> _UseAddr2;
		
		private double _DiscountPerc;
		
		private double _Rounding;
		
		private bool _DepositPaid;
		
		private double _Deposit;
		
		private bool _IsConsignment;
		
		/// <summary>
		/// Created once in the constructor and never replaced. The InvoiceLines setter copies lines
		/// into this set instead of swapping it out.
		/// </summary>
		private EntitySet<InvoiceLine> _InvoiceLines;

		/// <summary>
		/// Builds the EntitySet before any other member can touch it. The two callbacks run
		/// whenever a line is added to or removed from the set, whether by direct Add and Remove
		/// calls or by Assign.
		/// </summary>
		public InvoiceHeader()
		{
			this._InvoiceLines = new EntitySet<InvoiceLine>(new Action<InvoiceLine>(this.attach_InvoiceLines), new Action<InvoiceLine>(this.detach_InvoiceLines));
		}
		
		/// <summary>
		/// IsDbGenerated keeps LINQ to SQL from sending a value for this identity column in the
		/// INSERT. AutoSync.OnInsert makes it read the generated number back into _InvID after
		/// SubmitChanges inserts the row. LINQ to SQL uses this key to identify the row in UPDATE
		/// and DELETE statements and refuses to submit a changed identity member on a tracked
		/// object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int InvID
		{
			get
			{
				return this._InvID;
			}
			set
			{
				// Comparing before assigning means that writing the same value again raises no
				// events, so bindings and the change tracker hear nothing for a no-op write.
				if ((this._InvID != value))
				{
					// PropertyChanging must fire before the field changes, because the change
					// tracker takes its copy of the original values at that moment. It needs those
					// old values to build the UPDATE and its conflict check.
					this.SendPropertyChanging();
					this._InvID = value;
					// The string passed here must match the property name exactly, because
					// bindings match listeners on that text.
					this.SendPropertyChanged("InvID");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) allows up to 50 characters. The property accepts a longer string, but such
		/// a value does not fit the column when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50)")]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				// For strings, != compares contents, so assigning a different string object with
				// the same text raises no events. Null and the empty string count as different
				// values.
				if ((this._InvoiceNumber != value))
				{
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="NVarChar(50)")]
		public string OrderNumber
		{
			get
			{
				return this._OrderNumber;
			}
			set
			{
				if ((this._OrderNumber != value))
				{
					this.SendPropertyChanging();
					this._OrderNumber = value;
					this.SendPropertyChanged("OrderNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="NVarChar(50)")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				if ((this._JobNumber != value))
				{
					this.SendPropertyChanging();
					this._JobNumber = value;
					this.SendPropertyChanged("JobNumber");
				}
			}
		}
		
		/// <summary>
		/// The column name is bracketed because USER is a reserved word in T-SQL, and the generated
		/// SQL needs the brackets to treat it as a column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this.SendPropertyChanging();
					this._User = value;
					this.SendPropertyChanged("User");
				}
			}
		}
		
		/// <summary>
		/// SQL Server DateTime columns only hold dates from the year 1753 onwards.
		/// DateTime.MinValue, which is year 1, therefore cannot be saved here; a null value is
		/// written as NULL instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InvoiceDate
		{
			get
			{
				return this._InvoiceDate;
			}
			set
			{
				// Lifted != on nullable values treats two nulls as equal and a null versus a value
				// as unequal. Going from null to any date therefore raises both events, while
				// setting null on a field that is already null raises none.
				if ((this._InvoiceDate != value))
				{
					this.SendPropertyChanging();
					this._InvoiceDate = value;
					this.SendPropertyChanged("InvoiceDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentType", DbType="NVarChar(50)")]
		public string PaymentType
		{
			get
			{
				return this._PaymentType;
			}
			set
			{
				if ((this._PaymentType != value))
				{
					this.SendPropertyChanging();
					this._PaymentType = value;
					this.SendPropertyChanged("PaymentType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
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
		/// NVarChar(MAX) has no fixed length limit, unlike the 50-character text columns around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50)")]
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
		/// Decimal(18,2) keeps two digits after the point and sixteen before it, so the largest
		/// value that fits is 9999999999999999.99.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubTotal", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> SubTotal
		{
			get
			{
				return this._SubTotal;
			}
			set
			{
				if ((this._SubTotal != value))
				{
					this.SendPropertyChanging();
					this._SubTotal = value;
					this.SendPropertyChanged("SubTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Discount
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exclusive", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Exclusive
		{
			get
			{
				return this._Exclusive;
			}
			set
			{
				if ((this._Exclusive != value))
				{
					this.SendPropertyChanging();
					this._Exclusive = value;
					this.SendPropertyChanged("Exclusive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this.SendPropertyChanging();
					this._Inclusive = value;
					this.SendPropertyChanged("Inclusive");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves Notes out of the WHERE clause that LINQ to SQL uses to detect
		/// conflicting edits. NText cannot be compared with = in SQL Server, so a concurrent change
		/// to Notes is overwritten rather than reported as a conflict.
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
		
		/// <summary>
		/// As a Bit NOT NULL column mapped to a plain bool, this flag writes false for a new object
		/// unless the property is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit NOT NULL")]
		public bool TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					this.SendPropertyChanging();
					this._TransactionClosed = value;
					this.SendPropertyChanged("TransactionClosed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(30)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesman", DbType="NVarChar(30)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoVat", DbType="Bit NOT NULL")]
		public bool NoVat
		{
			get
			{
				return this._NoVat;
			}
			set
			{
				if ((this._NoVat != value))
				{
					this.SendPropertyChanging();
					this._NoVat = value;
					this.SendPropertyChanged("NoVat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Printed", DbType="Bit NOT NULL")]
		public bool Printed
		{
			get
			{
				return this._Printed;
			}
			set
			{
				if ((this._Printed != value))
				{
					this.SendPropertyChanging();
					this._Printed = value;
					this.SendPropertyChanged("Printed");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeliveryDate
		{
			get
			{
				return this._DeliveryDate;
			}
			set
			{
				if ((this._DeliveryDate != value))
				{
					this.SendPropertyChanging();
					this._DeliveryDate = value;
					this.SendPropertyChanged("DeliveryDate");
				}
			}
		}
		
		/// <summary>
		/// The value is stored as text of up to 30 characters, not as a DateTime, so no date
		/// checking or conversion happens on its way in or out.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceDate", DbType="NVarChar(30)")]
		public string ReferenceDate
		{
			get
			{
				return this._ReferenceDate;
			}
			set
			{
				if ((this._ReferenceDate != value))
				{
					this.SendPropertyChanging();
					this._ReferenceDate = value;
					this.SendPropertyChanged("ReferenceDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DNPrinted", DbType="Bit NOT NULL")]
		public bool DNPrinted
		{
			get
			{
				return this._DNPrinted;
			}
			set
			{
				if ((this._DNPrinted != value))
				{
					this.SendPropertyChanging();
					this._DNPrinted = value;
					this.SendPropertyChanged("DNPrinted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsrLck", DbType="NVarChar(30)")]
		public string UsrLck
		{
			get
			{
				return this._UsrLck;
			}
			set
			{
				if ((this._UsrLck != value))
				{
					this.SendPropertyChanging();
					this._UsrLck = value;
					this.SendPropertyChanged("UsrLck");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWholesale", DbType="Bit NOT NULL")]
		public bool IsWholesale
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClosedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ClosedDate
		{
			get
			{
				return this._ClosedDate;
			}
			set
			{
				if ((this._ClosedDate != value))
				{
					this.SendPropertyChanging();
					this._ClosedDate = value;
					this.SendPropertyChanged("ClosedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATNumber", DbType="NVarChar(30)")]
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
		
		/// <summary>
		/// A Bit column without NOT NULL gives three states: true, false and null. Code that reads
		/// this property must handle null, for example with Posted == true or GetValueOrDefault().
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Posted", DbType="Bit")]
		public System.Nullable<bool> Posted
		{
			get
			{
				return this._Posted;
			}
			set
			{
				if ((this._Posted != value))
				{
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Batched", DbType="Bit")]
		public System.Nullable<bool> Batched
		{
			get
			{
				return this._Batched;
			}
			set
			{
				if ((this._Batched != value))
				{
					this.SendPropertyChanging();
					this._Batched = value;
					this.SendPropertyChanged("Batched");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Paid", DbType="Bit")]
		public System.Nullable<bool> Paid
		{
			get
			{
				return this._Paid;
			}
			set
			{
				if ((this._Paid != value))
				{
					this.SendPropertyChanging();
					this._Paid = value;
					this.SendPropertyChanged("Paid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cancelled", DbType="Bit")]
		public System.Nullable<bool> Cancelled
		{
			get
			{
				return this._Cancelled;
			}
			set
			{
				if ((this._Cancelled != value))
				{
					this.SendPropertyChanging();
					this._Cancelled = value;
					this.SendPropertyChanged("Cancelled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelledBy", DbType="NVarChar(50)")]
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
		
		/// <summary>
		/// Image is a large binary SQL Server type that also cannot be compared in a WHERE clause,
		/// so it is likewise left out of the conflict check.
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
				if ((this._Signature != value))
				{
					this.SendPropertyChanging();
					this._Signature = value;
					this.SendPropertyChanged("Signature");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommPaid", DbType="Bit")]
		public System.Nullable<bool> CommPaid
		{
			get
			{
				return this._CommPaid;
			}
			set
			{
				if ((this._CommPaid != value))
				{
					this.SendPropertyChanging();
					this._CommPaid = value;
					this.SendPropertyChanged("CommPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommPaidFull", DbType="Bit")]
		public System.Nullable<bool> CommPaidFull
		{
			get
			{
				return this._CommPaidFull;
			}
			set
			{
				if ((this._CommPaidFull != value))
				{
					this.SendPropertyChanging();
					this._CommPaidFull = value;
					this.SendPropertyChanged("CommPaidFull");
				}
			}
		}
		
		/// <summary>
		/// Float NOT NULL matches a 64-bit double, so this amount can never be null and starts at 0
		/// on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommAmount1", DbType="Float NOT NULL")]
		public double CommAmount1
		{
			get
			{
				return this._CommAmount1;
			}
			set
			{
				// For double, != is true whenever either side is NaN. Assigning double.NaN
				// therefore raises both events every time, even when the field already holds NaN.
				if ((this._CommAmount1 != value))
				{
					this.SendPropertyChanging();
					this._CommAmount1 = value;
					this.SendPropertyChanged("CommAmount1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommAmount2", DbType="Float NOT NULL")]
		public double CommAmount2
		{
			get
			{
				return this._CommAmount2;
			}
			set
			{
				if ((this._CommAmount2 != value))
				{
					this.SendPropertyChanging();
					this._CommAmount2 = value;
					this.SendPropertyChanged("CommAmount2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommAmount3", DbType="Float NOT NULL")]
		public double CommAmount3
		{
			get
			{
				return this._CommAmount3;
			}
			set
			{
				if ((this._CommAmount3 != value))
				{
					this.SendPropertyChanging();
					this._CommAmount3 = value;
					this.SendPropertyChanged("CommAmount3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommAmount4", DbType="Float NOT NULL")]
		public double CommAmount4
		{
			get
			{
				return this._CommAmount4;
			}
			set
			{
				if ((this._CommAmount4 != value))
				{
					this.SendPropertyChanging();
					this._CommAmount4 = value;
					this.SendPropertyChanged("CommAmount4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommAmount5", DbType="Float NOT NULL")]
		public double CommAmount5
		{
			get
			{
				return this._CommAmount5;
			}
			set
			{
				if ((this._CommAmount5 != value))
				{
					this.SendPropertyChanging();
					this._CommAmount5 = value;
					this.SendPropertyChanged("CommAmount5");
				}
			}
		}
		
		/// <summary>
		/// This is a stored value only; nothing in this class sums CommAmount1 to CommAmount5 into
		/// it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommPayable", DbType="Float NOT NULL")]
		public double CommPayable
		{
			get
			{
				return this._CommPayable;
			}
			set
			{
				if ((this._CommPayable != value))
				{
					this.SendPropertyChanging();
					this._CommPayable = value;
					this.SendPropertyChanged("CommPayable");
				}
			}
		}
		
		/// <summary>
		/// Date columns keep no time of day. A value of 14:30 on a given day therefore comes back
		/// as midnight on that same day after a save and reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comm1Date", DbType="Date")]
		public System.Nullable<System.DateTime> Comm1Date
		{
			get
			{
				return this._Comm1Date;
			}
			set
			{
				if ((this._Comm1Date != value))
				{
					this.SendPropertyChanging();
					this._Comm1Date = value;
					this.SendPropertyChanged("Comm1Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comm2Date", DbType="Date")]
		public System.Nullable<System.DateTime> Comm2Date
		{
			get
			{
				return this._Comm2Date;
			}
			set
			{
				if ((this._Comm2Date != value))
				{
					this.SendPropertyChanging();
					this._Comm2Date = value;
					this.SendPropertyChanged("Comm2Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comm3Date", DbType="Date")]
		public System.Nullable<System.DateTime> Comm3Date
		{
			get
			{
				return this._Comm3Date;
			}
			set
			{
				if ((this._Comm3Date != value))
				{
					this.SendPropertyChanging();
					this._Comm3Date = value;
					this.SendPropertyChanged("Comm3Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comm4Date", DbType="Date")]
		public System.Nullable<System.DateTime> Comm4Date
		{
			get
			{
				return this._Comm4Date;
			}
			set
			{
				if ((this._Comm4Date != value))
				{
					this.SendPropertyChanging();
					this._Comm4Date = value;
					this.SendPropertyChanged("Comm4Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comm5Date", DbType="Date")]
		public System.Nullable<System.DateTime> Comm5Date
		{
			get
			{
				return this._Comm5Date;
			}
			set
			{
				if ((this._Comm5Date != value))
				{
					this.SendPropertyChanging();
					this._Comm5Date = value;
					this.SendPropertyChanged("Comm5Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommCredits", DbType="Float")]
		public System.Nullable<double> CommCredits
		{
			get
			{
				return this._CommCredits;
			}
			set
			{
				if ((this._CommCredits != value))
				{
					this.SendPropertyChanging();
					this._CommCredits = value;
					this.SendPropertyChanged("CommCredits");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other flags, this is an Int column, so besides null it can hold values other
		/// than 0 and 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustPaidInFull", DbType="Int")]
		public System.Nullable<int> CustPaidInFull
		{
			get
			{
				return this._CustPaidInFull;
			}
			set
			{
				if ((this._CustPaidInFull != value))
				{
					this.SendPropertyChanging();
					this._CustPaidInFull = value;
					this.SendPropertyChanged("CustPaidInFull");
				}
			}
		}
		
		/// <summary>
		/// AmountPaid and Balance are stored exactly as given. Nothing in this class derives
		/// Balance from AmountPaid or from the totals, so any code that sets one must set the other
		/// to keep them consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountPaid", DbType="Float")]
		public System.Nullable<double> AmountPaid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Float")]
		public System.Nullable<double> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this.SendPropertyChanging();
					this._Balance = value;
					this.SendPropertyChanged("Balance");
				}
			}
		}
		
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
		/// NChar(10) is fixed length, so SQL Server pads a shorter value with spaces. Saving "ABC"
		/// reads back as "ABC" followed by seven spaces, and comparing that with "ABC" gives a
		/// mismatch unless the text is trimmed first.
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
		/// Held as a nullable double; no member of this class applies it to any of the totals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchangeRate", DbType="Float")]
		public System.Nullable<double> ExchangeRate
		{
			get
			{
				return this._ExchangeRate;
			}
			set
			{
				if ((this._ExchangeRate != value))
				{
					this.SendPropertyChanging();
					this._ExchangeRate = value;
					this.SendPropertyChanged("ExchangeRate");
				}
			}
		}
		
		/// <summary>
		/// These five decimals match SubTotal through Inclusive in type and precision but are
		/// separate columns. Setting a value in one group never changes the other group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntSubTotal", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> IntSubTotal
		{
			get
			{
				return this._IntSubTotal;
			}
			set
			{
				if ((this._IntSubTotal != value))
				{
					this.SendPropertyChanging();
					this._IntSubTotal = value;
					this.SendPropertyChanged("IntSubTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntDiscount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> IntDiscount
		{
			get
			{
				return this._IntDiscount;
			}
			set
			{
				if ((this._IntDiscount != value))
				{
					this.SendPropertyChanging();
					this._IntDiscount = value;
					this.SendPropertyChanged("IntDiscount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntExclusive", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> IntExclusive
		{
			get
			{
				return this._IntExclusive;
			}
			set
			{
				if ((this._IntExclusive != value))
				{
					this.SendPropertyChanging();
					this._IntExclusive = value;
					this.SendPropertyChanged("IntExclusive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntVAT", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> IntVAT
		{
			get
			{
				return this._IntVAT;
			}
			set
			{
				if ((this._IntVAT != value))
				{
					this.SendPropertyChanging();
					this._IntVAT = value;
					this.SendPropertyChanged("IntVAT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntInclusive", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> IntInclusive
		{
			get
			{
				return this._IntInclusive;
			}
			set
			{
				if ((this._IntInclusive != value))
				{
					this.SendPropertyChanging();
					this._IntInclusive = value;
					this.SendPropertyChanged("IntInclusive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseAddr2", DbType="Bit")]
		public System.Nullable<bool> UseAddr2
		{
			get
			{
				return this._UseAddr2;
			}
			set
			{
				if ((this._UseAddr2 != value))
				{
					this.SendPropertyChanging();
					this._UseAddr2 = value;
					this.SendPropertyChanged("UseAddr2");
				}
			}
		}
		
		/// <summary>
		/// This is a stored number only. Discount is not recomputed from it, and it is not
		/// recomputed from Discount, when either one changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPerc", DbType="Float NOT NULL")]
		public double DiscountPerc
		{
			get
			{
				return this._DiscountPerc;
			}
			set
			{
				if ((this._DiscountPerc != value))
				{
					this.SendPropertyChanging();
					this._DiscountPerc = value;
					this.SendPropertyChanged("DiscountPerc");
				}
			}
		}
		
		/// <summary>
		/// A stored double that no member here applies to the totals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rounding", DbType="Float NOT NULL")]
		public double Rounding
		{
			get
			{
				return this._Rounding;
			}
			set
			{
				if ((this._Rounding != value))
				{
					this.SendPropertyChanging();
					this._Rounding = value;
					this.SendPropertyChanged("Rounding");
				}
			}
		}
		
		/// <summary>
		/// DepositPaid and Deposit are independent columns. Setting Deposit does not change
		/// DepositPaid, and setting DepositPaid does not change Deposit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DepositPaid", DbType="Bit NOT NULL")]
		public bool DepositPaid
		{
			get
			{
				return this._DepositPaid;
			}
			set
			{
				if ((this._DepositPaid != value))
				{
					this.SendPropertyChanging();
					this._DepositPaid = value;
					this.SendPropertyChanged("DepositPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deposit", DbType="Float NOT NULL")]
		public double Deposit
		{
			get
			{
				return this._Deposit;
			}
			set
			{
				if ((this._Deposit != value))
				{
					this.SendPropertyChanging();
					this._Deposit = value;
					this.SendPropertyChanged("Deposit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsConsignment", DbType="Bit NOT NULL")]
		public bool IsConsignment
		{
			get
			{
				return this._IsConsignment;
			}
			set
			{
				if ((this._IsConsignment != value))
				{
					this.SendPropertyChanging();
					this._IsConsignment = value;
					this.SendPropertyChanged("IsConsignment");
				}
			}
		}
		
		/// <summary>
		/// Lines are related through InvoiceNumber on both sides rather than through InvID. A
		/// header and a line therefore match only while their InvoiceNumber values are equal.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InvoiceHeader_InvoiceLine", Storage="_InvoiceLines", ThisKey="InvoiceNumber", OtherKey="InvoiceNumber")]
		public EntitySet<InvoiceLine> InvoiceLines
		{
			// With a DataContext attached, the EntitySet loads its lines lazily, querying them the
			// first time the set is enumerated.
			get
			{
				return this._InvoiceLines;
			}
			set
			{
				// Assign replaces the set's contents with the given lines instead of swapping in a
				// new EntitySet. This way the attach and detach callbacks run for each added and
				// removed line, and the set remains the one the constructor built.
				this._InvoiceLines.Assign(value);
			}
		}
		
		/// <summary>
		/// Subscribing to this event lets a DataContext track the object without keeping a full
		/// copy of it from load time. When nothing subscribes, the Send methods do nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name args, and the null test skips the
		/// call when there are no subscribers. Because the method is protected virtual, a derived
		/// class can override it and still receive every call made by the setters and the
		/// association callbacks.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after the field already holds the new value, so a handler that reads the property
		/// sees the updated value. Each call builds a new args object that carries the property
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a line joins InvoiceLines. It first raises this header's PropertyChanging so
		/// the tracker sees the header change, then points the line back at this header so both
		/// ends of the association agree.
		/// </summary>
		private void attach_InvoiceLines(InvoiceLine entity)
		{
			this.SendPropertyChanging();
			entity.InvoiceHeader = this;
		}
		
		/// <summary>
		/// Runs when a line leaves InvoiceLines, including lines dropped by Assign. It raises
		/// PropertyChanging first, then clears the line's InvoiceHeader so the removed line no
		/// longer refers to this header.
		/// </summary>
		private void detach_InvoiceLines(InvoiceLine entity)
		{
			this.SendPropertyChanging();
			entity.InvoiceHeader = null;
		}
	}
}
