/*
 * Holds one row of dbo.SupplierPayableInvoices: a supplier invoice with its PONumber and GRVNumber
 * references, total, balance, date, payment, other debits and credits, international flag and
 * amount, currency and exchange rate. None of the column attributes sets IsPrimaryKey, not even
 * the one on ID, so LINQ to SQL loads these objects but does not insert, update or delete them
 * through a DataContext. No change events are raised; each setter skips equal values and brackets
 * the store with its two partial hooks. Amounts mix decimal columns (Money, Decimal) with double
 * ones (Float), and most are nullable.
 */
namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierPayableInvoices")]
	public partial class SupplierPayableInvoice
	{
		
		private string _SupplierNumber;
		
		private string _PONumber;
		
		private string _GRVNumber;
		
		private string _SupInvNo;
		
		private decimal _SupInvTotal;
		
		private System.Nullable<decimal> _Balance;
		
		private System.DateTime _SupInvDate;
		
		private System.Nullable<double> _AmountPaid;
		
		private System.Nullable<bool> _Closed;
		
		private bool _PaidInFull;
		
		private System.Nullable<decimal> _OtherDebit;
		
		private System.Nullable<decimal> _OtherCredit;

		private System.Nullable<bool> _IsInternational;

		private System.Nullable<decimal> _IntInclusive;

		private string _SCurrency;

		private System.Nullable<double> _ExchRate;
		
		private int _ID;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These hooks are the only notification of an edit; without an implementation in another part
    /// of the partial class, calling them has no effect.
    /// </summary>
    partial void OnCreated();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnPONumberChanging(string value);
    partial void OnPONumberChanged();
    partial void OnGRVNumberChanging(string value);
    partial void OnGRVNumberChanged();
    partial void OnSupInvNoChanging(string value);
    partial void OnSupInvNoChanged();
    partial void OnSupInvTotalChanging(decimal value);
    partial void OnSupInvTotalChanged();
    partial void OnBalanceChanging(System.Nullable<decimal> value);
    partial void OnBalanceChanged();
    partial void OnSupInvDateChanging(System.DateTime value);
    partial void OnSupInvDateChanged();
    partial void OnAmountPaidChanging(System.Nullable<double> value);
    partial void OnAmountPaidChanged();
    partial void OnClosedChanging(System.Nullable<bool> value);
    partial void OnClosedChanged();
    partial void OnPaidInFullChanging(bool value);
    partial void OnPaidInFullChanged();
    partial void OnOtherDebitChanging(System.Nullable<decimal> value);
    partial void OnOtherDebitChanged();
    partial void OnOtherCreditChanging(System.Nullable<decimal> value);
    partial void OnOtherCreditChanged();
    partial void OnIsInternationalChanging(System.Nullable<bool> value);
    partial void OnIsInternationalChanged();
    partial void OnIntInclusiveChanging(System.Nullable<decimal> value);
    partial void OnIntInclusiveChanged();
    partial void OnSCurrencyChanging(string value);
    partial void OnSCurrencyChanged();
    partial void OnExchRateChanging(System.Nullable<double> value);
    partial void OnExchRateChanged();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    #endregion
		
		public SupplierPayableInvoice()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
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
					this._SupplierNumber = value;
					this.OnSupplierNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONumber", DbType="NVarChar(50)")]
		public string PONumber
		{
			get
			{
				return this._PONumber;
			}
			set
			{
				if ((this._PONumber != value))
				{
					this.OnPONumberChanging(value);
					this._PONumber = value;
					this.OnPONumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(255)")]
		public string GRVNumber
		{
			get
			{
				return this._GRVNumber;
			}
			set
			{
				if ((this._GRVNumber != value))
				{
					this.OnGRVNumberChanging(value);
					this._GRVNumber = value;
					this.OnGRVNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvNo", DbType="NVarChar(50)")]
		public string SupInvNo
		{
			get
			{
				return this._SupInvNo;
			}
			set
			{
				if ((this._SupInvNo != value))
				{
					this.OnSupInvNoChanging(value);
					this._SupInvNo = value;
					this.OnSupInvNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike the nullable Balance beside it, this total is a plain decimal, so a new object
		/// starts with 0m here and null there.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvTotal", DbType="Money NOT NULL")]
		public decimal SupInvTotal
		{
			get
			{
				return this._SupInvTotal;
			}
			set
			{
				if ((this._SupInvTotal != value))
				{
					this.OnSupInvTotalChanging(value);
					this._SupInvTotal = value;
					this.OnSupInvTotalChanged();
				}
			}
		}
		
		/// <summary>
		/// Combining Balance-type money with the double AmountPaid needs a cast: 500m -
		/// (decimal)120.5 gives 379.5m, and if AmountPaid is null, (decimal?)AmountPaid is null and
		/// so is the result.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this.OnBalanceChanging(value);
					this._Balance = value;
					this.OnBalanceChanged();
				}
			}
		}
		
		/// <summary>
		/// A new object holds DateTime.MinValue here until a row is loaded or a value is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvDate", DbType="DateTime NOT NULL")]
		public System.DateTime SupInvDate
		{
			get
			{
				return this._SupInvDate;
			}
			set
			{
				if ((this._SupInvDate != value))
				{
					this.OnSupInvDateChanging(value);
					this._SupInvDate = value;
					this.OnSupInvDateChanged();
				}
			}
		}
		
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
					this.OnAmountPaidChanging(value);
					this._AmountPaid = value;
					this.OnAmountPaidChanged();
				}
			}
		}
		
		/// <summary>
		/// Three states: null, true and false; Closed == true treats null as not closed, while
		/// Closed.Value throws InvalidOperationException when it is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Closed", DbType="Bit")]
		public System.Nullable<bool> Closed
		{
			get
			{
				return this._Closed;
			}
			set
			{
				if ((this._Closed != value))
				{
					this.OnClosedChanging(value);
					this._Closed = value;
					this.OnClosedChanged();
				}
			}
		}
		
		/// <summary>
		/// Setters never update one another: changing AmountPaid or Balance leaves PaidInFull and
		/// Closed as they were, and PaidInFull starts false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaidInFull", DbType="Bit NOT NULL")]
		public bool PaidInFull
		{
			get
			{
				return this._PaidInFull;
			}
			set
			{
				if ((this._PaidInFull != value))
				{
					this.OnPaidInFullChanging(value);
					this._PaidInFull = value;
					this.OnPaidInFullChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherDebit", DbType="Money")]
		public System.Nullable<decimal> OtherDebit
		{
			get
			{
				return this._OtherDebit;
			}
			set
			{
				if ((this._OtherDebit != value))
				{
					this.OnOtherDebitChanging(value);
					this._OtherDebit = value;
					this.OnOtherDebitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCredit", DbType="Money")]
		public System.Nullable<decimal> OtherCredit
		{
			get
			{
				return this._OtherCredit;
			}
			set
			{
				if ((this._OtherCredit != value))
				{
					this.OnOtherCreditChanging(value);
					this._OtherCredit = value;
					this.OnOtherCreditChanged();
				}
			}
		}

		/// <summary>
		/// Nullable here, unlike the NOT NULL IsInternational of SupplierPayable, so a null flag
		/// has to be handled separately from false.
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
					this.OnIsInternationalChanging(value);
					this._IsInternational = value;
					this.OnIsInternationalChanged();
				}
			}
		}

		/// <summary>
		/// Declared Decimal(18,2), so values read from this column carry at most two decimal
		/// places, while the Money columns carry four.
		/// </summary>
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
					this.OnIntInclusiveChanging(value);
					this._IntInclusive = value;
					this.OnIntInclusiveChanged();
				}
			}
		}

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
					this.OnSCurrencyChanging(value);
					this._SCurrency = value;
					this.OnSCurrencyChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable double, so applying it to a decimal amount needs a cast, for example 100m *
		/// (decimal)ExchRate.Value, and ExchRate.Value throws when the rate is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchRate", DbType="Float")]
		public System.Nullable<double> ExchRate
		{
			get
			{
				return this._ExchRate;
			}
			set
			{
				if ((this._ExchRate != value))
				{
					this.OnExchRateChanging(value);
					this._ExchRate = value;
					this.OnExchRateChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL but neither a key nor generated by the database: with no AutoSync, the
		/// value is whatever was loaded or set, and 0 on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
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
					this._ID = value;
					this.OnIDChanged();
				}
			}
		}
	}
}
