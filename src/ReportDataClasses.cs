/*
 * Maps reporting views onto plain classes that a LINQ to SQL DataContext fills row by row. Each
 * class carries a TableAttribute naming its database object and a ColumnAttribute on each property
 * giving the SQL type. No member is marked IsPrimaryKey, so LINQ to SQL can query these types but
 * will not insert, update or delete them through SubmitChanges. Every ColumnAttribute names a
 * Storage field, so materialized values go straight into the private fields and bypass the
 * setters. Every class has the same parts: a backing field per column, the parameterless
 * constructor the mapper calls, and a property whose setter ignores a value equal to the current
 * one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	/// <summary>
	/// Credit totals per salesperson down to the day. The year property is spelled RYEAR here and
	/// in SalesPersonCreditByYM, but RYear in the sales classes, and the flag is IsWholeSale rather
	/// than IsWholesale, so code that handles credit and sales rows together must use each class's
	/// own spelling.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SalesPersonCreditByYMD")]
	public class SalesPersonCreditByYMD
	{
		
		/// <summary>
		/// The column allows NULL, so a row without a date reads back as null; check HasValue, or
		/// use ?? with a default, before calling .Value, which throws InvalidOperationException on
		/// null.
		/// </summary>
		private System.Nullable<System.DateTime> _RDate;

		private System.Nullable<int> _RYEAR;

		private System.Nullable<int> _RMonth;

		private System.Nullable<int> _RDay;

		/// <summary>
		/// Float maps to double here, while the sales classes hold Total as decimal. C# has no
		/// implicit conversion between the two, so netting 1000.00m of sales against 150.5 of
		/// credit needs a cast such as (decimal)TotalCredit.Value, giving 849.50m.
		/// </summary>
		private System.Nullable<double> _TotalCredit;

		/// <summary>
		/// Sized NVarChar(50) here but NVarChar(30) in the SalesPersonSales classes. Matching
		/// salesmen across them in memory with C# string equality is ordinal and case-sensitive,
		/// unlike a SQL comparison under a case-insensitive collation.
		/// </summary>
		private string _Salesman;

		/// <summary>
		/// Bit NOT NULL maps to a plain bool with no null state. If the view ever returned NULL
		/// here, materializing the row would throw rather than yield false.
		/// </summary>
		private bool _IsWholeSale;

		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create each row object before it
		/// writes the Storage fields.
		/// </summary>
		public SalesPersonCreditByYMD()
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
				// With Nullable<int>, the lifted != treats two nulls as equal and null against a
				// number as different. So setting null over null, or 3 over 3, leaves the field
				// untouched, and no change notification is raised in either case.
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

		/// <summary>
		/// A null total means the view produced no value. Summing with LINQ's Sum over double?
		/// skips nulls, so rows of 10.0, null and 5.0 give 15.0, while adding two properties
		/// directly with + yields null if either is null.
		/// </summary>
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

		/// <summary>
		/// The column allows NULL, so group or filter on this property expecting some rows to carry
		/// a null salesman.
		/// </summary>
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

		/// <summary>
		/// The setter compares plain bools, so only an actual flip from false to true, or back,
		/// changes the field.
		/// </summary>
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

	/// <summary>
	/// Same columns as the daily credit class minus RDay, so each row is keyed no finer than year,
	/// month, salesman and the wholesale flag.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SalesPersonCreditByYM")]
	public class SalesPersonCreditByYM
	{
		
		private System.Nullable<System.DateTime> _RDate;

		private System.Nullable<int> _RYEAR;

		private System.Nullable<int> _RMonth;

		/// <summary>
		/// Held as double like the daily credit total. A month summed from the daily rows in C# may
		/// differ from this value in the last binary digits, so compare with a tolerance rather
		/// than ==.
		/// </summary>
		private System.Nullable<double> _TotalCredit;

		private string _Salesman;

		private bool _IsWholeSale;

		public SalesPersonCreditByYM()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RDate
		{
			get
			{
				return this._RDate;
			}
			// A null assigned over a stored date is a real change under the lifted comparison, so
			// it clears the field.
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

	/// <summary>
	/// Sales counterpart of SalesPersonCreditByYM. The amount is Total as decimal rather than
	/// TotalCredit as double, the year is RYear and the flag is IsWholesale with a lower-case s.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SalesPersonSalesByYM")]
	public class SalesPersonSalesByYM
	{
		
		private System.Nullable<System.DateTime> _RDate;

		private System.Nullable<int> _RYear;

		private System.Nullable<int> _RMonth;

		/// <summary>
		/// Decimal(38,2) can hold values beyond System.Decimal's maximum of about 7.9e28. A value
		/// that large cannot be read into this field, while the two decimal places always fit.
		/// </summary>
		private System.Nullable<decimal> _Total;

		private string _Salesman;

		private bool _IsWholesale;

		public SalesPersonSalesByYM()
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

		/// <summary>
		/// Int in SQL and int? here. A year stored as NULL stays null, so comparisons such as RYear
		/// == 2020 are false for those rows instead of throwing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RYear", DbType="Int")]
		public System.Nullable<int> RYear
		{
			get
			{
				return this._RYear;
			}
			set
			{
				if ((this._RYear != value))
				{
					this._RYear = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
				}
			}
		}

		/// <summary>
		/// Allows NULL and is limited to 30 characters in SQL. A longer name assigned in memory is
		/// not trimmed by this class.
		/// </summary>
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
					this._Salesman = value;
				}
			}
		}

		/// <summary>
		/// Non-nullable bit; retail rows carry false, so splitting retail from wholesale is a
		/// simple Where on this flag with no null case to handle.
		/// </summary>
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
					this._IsWholesale = value;
				}
			}
		}
	}

	/// <summary>
	/// Daily sales totals per salesperson. The columns and types match SalesPersonSalesByYM plus
	/// RDay, so code written against the monthly class adapts by adding the day field.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SalesPersonSalesByYMD")]
	public class SalesPersonSalesByYMD
	{
		
		private System.Nullable<System.DateTime> _RDate;

		private System.Nullable<int> _RYear;

		private System.Nullable<int> _RMonth;

		/// <summary>
		/// Nullable int. Nothing in this class checks it against the month's length, so any range
		/// rule belongs to the view.
		/// </summary>
		private System.Nullable<int> _RDay;

		private System.Nullable<decimal> _Total;

		private string _Salesman;

		private bool _IsWholesale;

		public SalesPersonSalesByYMD()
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RYear", DbType="Int")]
		public System.Nullable<int> RYear
		{
			get
			{
				return this._RYear;
			}
			set
			{
				if ((this._RYear != value))
				{
					this._RYear = value;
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

		/// <summary>
		/// Decimal arithmetic keeps two-place values exact: adding 0.10m ten times gives exactly
		/// 1.00m, which the double credit totals do not promise.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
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
					this._Salesman = value;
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
					this._IsWholesale = value;
				}
			}
		}
	}

	/// <summary>
	/// Hourly sales totals per salesperson. Same shape as SalesPersonSalesByYMD with an extra
	/// RHour, so the finest grain in the file is year, month, day and hour.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SalesPersonSalesByYMDH")]
	public class SalesPersonSalesByYMDH
	{
		
		private System.Nullable<System.DateTime> _RDate;

		private System.Nullable<int> _RYear;

		private System.Nullable<int> _RMonth;

		private System.Nullable<int> _RDay;

		/// <summary>
		/// Plain nullable int; nothing here limits it to 0 through 23, so any such bound comes only
		/// from the view.
		/// </summary>
		private System.Nullable<int> _RHour;

		private System.Nullable<decimal> _Total;

		private string _Salesman;

		private bool _IsWholesale;

		public SalesPersonSalesByYMDH()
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RYear", DbType="Int")]
		public System.Nullable<int> RYear
		{
			get
			{
				return this._RYear;
			}
			set
			{
				if ((this._RYear != value))
				{
					this._RYear = value;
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

		/// <summary>
		/// Same Decimal(38,2) mapping as the other sales totals, so hourly values can be summed
		/// into daily ones without type conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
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
					this._Salesman = value;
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
					this._IsWholesale = value;
				}
			}
		}
	}

	/// <summary>
	/// Division report rows carrying grouping text (DivCode, SectionName, InventoryGroup,
	/// InventoryCategory), an ordering number, amounts, closing state, wholesale flag, credit
	/// quantity and invoice number.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rptMSPComb")]
	public class rptMSPComb
	{
		
		private string _DivCode;

		private string _SectionName;

		/// <summary>
		/// Nullable ordering number. LINQ to Objects OrderBy puts null before every value, so rows
		/// 2, null, 1 sort as null, 1, 2.
		/// </summary>
		private System.Nullable<int> _Sequence;

		private string _InventoryGroup;

		private string _InventoryCategory;

		/// <summary>
		/// Sales and Cost are both double? and lifted arithmetic propagates null: Sales 120.0 with
		/// Cost null gives a Sales - Cost of null, not 120.0.
		/// </summary>
		private System.Nullable<double> _Sales;

		private System.Nullable<double> _Cost;

		/// <summary>
		/// Held separately from TransactionClosed. A row can have the flag set while the date is
		/// null, or the reverse, and this class enforces no link between them.
		/// </summary>
		private System.Nullable<System.DateTime> _ClosedDate;

		private bool _TransactionClosed;

		private bool _IsWholesale;

		/// <summary>
		/// Decimal(10,2) gives a decimal while Sales and Cost are double. Multiplying CreditQty by
		/// a double price needs an explicit cast of one side.
		/// </summary>
		private System.Nullable<decimal> _CreditQty;

		/// <summary>
		/// Nullable string; the view may return rows without an invoice number.
		/// </summary>
		private string _InvoiceNumber;

		/// <summary>
		/// Backing field for the column whose SQL name contains a space.
		/// </summary>
		private System.Nullable<double> _Discounted_Total;

		public rptMSPComb()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DivCode", DbType="NVarChar(100)")]
		public string DivCode
		{
			get
			{
				return this._DivCode;
			}
			set
			{
				if ((this._DivCode != value))
				{
					this._DivCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionName", DbType="NVarChar(100)")]
		public string SectionName
		{
			get
			{
				return this._SectionName;
			}
			set
			{
				if ((this._SectionName != value))
				{
					this._SectionName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int")]
		public System.Nullable<int> Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if ((this._Sequence != value))
				{
					this._Sequence = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryGroup", DbType="NVarChar(50)")]
		public string InventoryGroup
		{
			get
			{
				return this._InventoryGroup;
			}
			set
			{
				if ((this._InventoryGroup != value))
				{
					this._InventoryGroup = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryCategory", DbType="NVarChar(30)")]
		public string InventoryCategory
		{
			get
			{
				return this._InventoryCategory;
			}
			set
			{
				if ((this._InventoryCategory != value))
				{
					this._InventoryCategory = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sales", DbType="Float")]
		public System.Nullable<double> Sales
		{
			get
			{
				return this._Sales;
			}
			set
			{
				if ((this._Sales != value))
				{
					this._Sales = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cost", DbType="Float")]
		public System.Nullable<double> Cost
		{
			get
			{
				return this._Cost;
			}
			set
			{
				if ((this._Cost != value))
				{
					this._Cost = value;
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
					this._ClosedDate = value;
				}
			}
		}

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
					this._TransactionClosed = value;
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
					this._IsWholesale = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditQty", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> CreditQty
		{
			get
			{
				return this._CreditQty;
			}
			set
			{
				if ((this._CreditQty != value))
				{
					this._CreditQty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50)")]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					this._InvoiceNumber = value;
				}
			}
		}

		/// <summary>
		/// Name gives the bracketed SQL name because the column contains a space. Without it LINQ
		/// to SQL would look for a column called Discounted_Total and the query would fail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Discounted Total]", Storage="_Discounted_Total", DbType="Float")]
		public System.Nullable<double> Discounted_Total
		{
			get
			{
				return this._Discounted_Total;
			}
			set
			{
				if ((this._Discounted_Total != value))
				{
					this._Discounted_Total = value;
				}
			}
		}
	}

	/// <summary>
	/// Credit rows for the division report. The class name is singular while TableAttribute points
	/// at dbo.rptMSPCombCredits, so queries use the class name whatever the view is called. The
	/// grouping columns match rptMSPComb, but the flag here is IsWholeSale.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rptMSPCombCredits")]
	public class rptMSPCombCredit
	{	
		private string _DivCode;

		private string _SectionName;

		private System.Nullable<int> _Sequence;

		private string _InventoryGroup;

		private string _InventoryCategory;

		private bool _IsWholeSale;

		/// <summary>
		/// Float, so double? like rptMSPComb.Sales, which lets credit totals be subtracted from
		/// sales without a cast.
		/// </summary>
		private System.Nullable<double> _Total;

		/// <summary>
		/// Nullable like Total. Summing both over a group with LINQ Sum skips nulls, so the two
		/// sums can cover different rows.
		/// </summary>
		private System.Nullable<double> _CreditCost;

		private string _CreditNoteNumber;

		private System.Nullable<System.DateTime> _CreditNoteDate;

		public rptMSPCombCredit()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DivCode", DbType="NVarChar(100)")]
		public string DivCode
		{
			get
			{
				return this._DivCode;
			}
			set
			{
				if ((this._DivCode != value))
				{
					this._DivCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionName", DbType="NVarChar(100)")]
		public string SectionName
		{
			get
			{
				return this._SectionName;
			}
			set
			{
				if ((this._SectionName != value))
				{
					this._SectionName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int")]
		public System.Nullable<int> Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if ((this._Sequence != value))
				{
					this._Sequence = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryGroup", DbType="NVarChar(50)")]
		public string InventoryGroup
		{
			get
			{
				return this._InventoryGroup;
			}
			set
			{
				if ((this._InventoryGroup != value))
				{
					this._InventoryGroup = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryCategory", DbType="NVarChar(30)")]
		public string InventoryCategory
		{
			get
			{
				return this._InventoryCategory;
			}
			set
			{
				if ((this._InventoryCategory != value))
				{
					this._InventoryCategory = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float")]
		public System.Nullable<double> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditCost", DbType="Float")]
		public System.Nullable<double> CreditCost
		{
			get
			{
				return this._CreditCost;
			}
			set
			{
				if ((this._CreditCost != value))
				{
					this._CreditCost = value;
				}
			}
		}

		/// <summary>
		/// CanBeNull=false marks this as the one string column declared non-nullable, so rows are
		/// expected to carry a credit note number. The C# property still accepts null if code
		/// assigns one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNoteNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CreditNoteNumber
		{
			get
			{
				return this._CreditNoteNumber;
			}
			set
			{
				if ((this._CreditNoteNumber != value))
				{
					this._CreditNoteNumber = value;
				}
			}
		}

		/// <summary>
		/// Nullable even though the number is required, so a credit note can appear with no date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNoteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreditNoteDate
		{
			get
			{
				return this._CreditNoteDate;
			}
			set
			{
				if ((this._CreditNoteDate != value))
				{
					this._CreditNoteDate = value;
				}
			}
		}
	}

	/// <summary>
	/// A single nullable string column of group names. Without a key or DISTINCT in this class,
	/// repeats are possible; apply Distinct() in C# if unique names are needed.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryGroupList")]
	public class InventoryGroupList
	{
		
		private string _InventoryGroup;

		public InventoryGroupList()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryGroup", DbType="NVarChar(30)")]
		public string InventoryGroup
		{
			get
			{
				return this._InventoryGroup;
			}
			set
			{
				if ((this._InventoryGroup != value))
				{
					this._InventoryGroup = value;
				}
			}
		}
	}

	/// <summary>
	/// Same one-column shape as InventoryGroupList but mapped to its own view, so the two lists can
	/// be compared in memory by InventoryGroup, for example with Except.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvGroupsNotInMSP")]
	public class InvGroupsNotInMSP
	{
		
		private string _InventoryGroup;

		public InvGroupsNotInMSP()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryGroup", DbType="NVarChar(30)")]
		public string InventoryGroup
		{
			get
			{
				return this._InventoryGroup;
			}
			set
			{
				if ((this._InventoryGroup != value))
				{
					this._InventoryGroup = value;
				}
			}
		}
	}
	/// <summary>
	/// Pairs a Code with a DefaultWareHouse. Code is NVarChar(30), the same width as InventoryGroup
	/// in the two list classes, so a join on those strings lines up in size. The match is
	/// case-sensitive when done in C#.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GroupWarehouse")]
	public class GroupWarehouse
	{
		
		private string _Code;

		private string _DefaultWareHouse;

		public GroupWarehouse()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(30)")]
		public string Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				if ((this._Code != value))
				{
					this._Code = value;
				}
			}
		}

		/// <summary>
		/// Nullable string up to 100 characters. A group whose warehouse is null should be handled
		/// before the value is used as a lookup key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultWareHouse", DbType="NVarChar(100)")]
		public string DefaultWareHouse
		{
			get
			{
				return this._DefaultWareHouse;
			}
			set
			{
				if ((this._DefaultWareHouse != value))
				{
					this._DefaultWareHouse = value;
				}
			}
		}
	}

	/// <summary>
	/// Same leading columns as rptMSPComb: group and category are NVarChar(255) here rather than 50
	/// and 30, and the wholesale-style flag is named WHS. There are no credit, invoice or
	/// discounted-total columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rptMSP1")]
	public class rptMSP1
	{
		
		private string _DivCode;

		private string _SectionName;

		private System.Nullable<int> _Sequence;

		private string _InventoryGroup;

		private string _InventoryCategory;

		private System.Nullable<double> _Sales;

		private System.Nullable<double> _Cost;

		private System.Nullable<System.DateTime> _ClosedDate;

		private bool _TransactionClosed;

		private bool _WHS;

		public rptMSP1()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DivCode", DbType="NVarChar(100)")]
		public string DivCode
		{
			get
			{
				return this._DivCode;
			}
			set
			{
				if ((this._DivCode != value))
				{
					this._DivCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SectionName", DbType="NVarChar(100)")]
		public string SectionName
		{
			get
			{
				return this._SectionName;
			}
			set
			{
				if ((this._SectionName != value))
				{
					this._SectionName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sequence", DbType="Int")]
		public System.Nullable<int> Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if ((this._Sequence != value))
				{
					this._Sequence = value;
				}
			}
		}

		/// <summary>
		/// Wider than the 50-character InventoryGroup in rptMSPComb, so values copied from this
		/// class into that one may exceed the other view's column size.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryGroup", DbType="NVarChar(255)")]
		public string InventoryGroup
		{
			get
			{
				return this._InventoryGroup;
			}
			set
			{
				if ((this._InventoryGroup != value))
				{
					this._InventoryGroup = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryCategory", DbType="NVarChar(255)")]
		public string InventoryCategory
		{
			get
			{
				return this._InventoryCategory;
			}
			set
			{
				if ((this._InventoryCategory != value))
				{
					this._InventoryCategory = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sales", DbType="Float")]
		public System.Nullable<double> Sales
		{
			get
			{
				return this._Sales;
			}
			set
			{
				if ((this._Sales != value))
				{
					this._Sales = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cost", DbType="Float")]
		public System.Nullable<double> Cost
		{
			get
			{
				return this._Cost;
			}
			set
			{
				if ((this._Cost != value))
				{
					this._Cost = value;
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
					this._ClosedDate = value;
				}
			}
		}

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
					this._TransactionClosed = value;
				}
			}
		}

		/// <summary>
		/// Non-nullable bit like IsWholesale in rptMSPComb. Code that handles both report classes
		/// must read WHS here and IsWholesale there.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WHS", DbType="Bit NOT NULL")]
		public bool WHS
		{
			get
			{
				return this._WHS;
			}
			set
			{
				if ((this._WHS != value))
				{
					this._WHS = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
