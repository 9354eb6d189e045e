/*
 * Holds one row read from dbo.SupplierPayable per object: supplier identity, summed invoice,
 * payment, debit, credit and international-cost figures, a currency and an averaged exchange rate.
 * No column attribute sets IsPrimaryKey, so LINQ to SQL treats these objects as read-only query
 * results and does not insert or update them. The class implements neither change-notification
 * interface; each setter only compares, calls its Changing hook, stores and calls its Changed
 * hook. Every numeric figure is nullable, so code combining them has to handle missing values.
 */
namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierPayable")]
	public partial class SupplierPayable
	{
		
		private string _SupplierNumber;
		
		private string _SupplierName;
		
		private System.Nullable<decimal> _SupInvTotal;
		
		private System.Nullable<double> _SumOfAmountPaid;
		
		private System.Nullable<decimal> _SumOfOtherDebit;
		
		private System.Nullable<decimal> _SumOfOtherCredit;
		
		private System.Nullable<decimal> _SumOfInternationalCost;
		
		private string _SCurrency;
		
		private System.Nullable<double> _AvgOfExchRate;
		
		private bool _IsInternational;
		
		private bool _NonStockSupplier;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// With no change events, these partial hooks are the only place to observe edits, and they do
    /// nothing unless another part of this partial class implements them.
    /// </summary>
    partial void OnCreated();
    partial void OnSupplierNumberChanging(string value);
    partial void OnSupplierNumberChanged();
    partial void OnSupplierNameChanging(string value);
    partial void OnSupplierNameChanged();
    partial void OnSupInvTotalChanging(System.Nullable<decimal> value);
    partial void OnSupInvTotalChanged();
    partial void OnSumOfAmountPaidChanging(System.Nullable<double> value);
    partial void OnSumOfAmountPaidChanged();
    partial void OnSumOfOtherDebitChanging(System.Nullable<decimal> value);
    partial void OnSumOfOtherDebitChanged();
    partial void OnSumOfOtherCreditChanging(System.Nullable<decimal> value);
    partial void OnSumOfOtherCreditChanged();
    partial void OnSumOfInternationalCostChanging(System.Nullable<decimal> value);
    partial void OnSumOfInternationalCostChanged();
    partial void OnSCurrencyChanging(string value);
    partial void OnSCurrencyChanged();
    partial void OnAvgOfExchRateChanging(System.Nullable<double> value);
    partial void OnAvgOfExchRateChanged();
    partial void OnIsInternationalChanging(bool value);
    partial void OnIsInternationalChanged();
    partial void OnNonStockSupplierChanging(bool value);
    partial void OnNonStockSupplierChanged();
    #endregion
		
		public SupplierPayable()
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
					this.OnSupplierNameChanging(value);
					this._SupplierName = value;
					this.OnSupplierNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Money maps to decimal while SumOfAmountPaid maps to double, so netting them needs an
		/// explicit cast, as in SupInvTotal.Value - (decimal)SumOfAmountPaid.Value; with lifted
		/// operators a null operand gives null, so 100m + null is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvTotal", DbType="Money")]
		public System.Nullable<decimal> SupInvTotal
		{
			get
			{
				return this._SupInvTotal;
			}
			set
			{
				// Nullable comparison counts null against 0 as a change and null against null as
				// no change, so hooks run only in the first case.
				if ((this._SupInvTotal != value))
				{
					this.OnSupInvTotalChanging(value);
					this._SupInvTotal = value;
					this.OnSupInvTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumOfAmountPaid", DbType="Float")]
		public System.Nullable<double> SumOfAmountPaid
		{
			get
			{
				return this._SumOfAmountPaid;
			}
			set
			{
				if ((this._SumOfAmountPaid != value))
				{
					this.OnSumOfAmountPaidChanging(value);
					this._SumOfAmountPaid = value;
					this.OnSumOfAmountPaidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumOfOtherDebit", DbType="Money")]
		public System.Nullable<decimal> SumOfOtherDebit
		{
			get
			{
				return this._SumOfOtherDebit;
			}
			set
			{
				if ((this._SumOfOtherDebit != value))
				{
					this.OnSumOfOtherDebitChanging(value);
					this._SumOfOtherDebit = value;
					this.OnSumOfOtherDebitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumOfOtherCredit", DbType="Money")]
		public System.Nullable<decimal> SumOfOtherCredit
		{
			get
			{
				return this._SumOfOtherCredit;
			}
			set
			{
				if ((this._SumOfOtherCredit != value))
				{
					this.OnSumOfOtherCreditChanging(value);
					this._SumOfOtherCredit = value;
					this.OnSumOfOtherCreditChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared with two decimal places, where the Money columns carry four, so values read
		/// from here have at most two places, such as 12.35 rather than 12.3456.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumOfInternationalCost", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> SumOfInternationalCost
		{
			get
			{
				return this._SumOfInternationalCost;
			}
			set
			{
				if ((this._SumOfInternationalCost != value))
				{
					this.OnSumOfInternationalCostChanging(value);
					this._SumOfInternationalCost = value;
					this.OnSumOfInternationalCostChanged();
				}
			}
		}
		
		/// <summary>
		/// String != is an ordinal, case-sensitive comparison, so replacing "usd" with "USD" counts
		/// as a change and runs both hooks.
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
					this.OnSCurrencyChanging(value);
					this._SCurrency = value;
					this.OnSCurrencyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgOfExchRate", DbType="Float")]
		public System.Nullable<double> AvgOfExchRate
		{
			get
			{
				return this._AvgOfExchRate;
			}
			set
			{
				if ((this._AvgOfExchRate != value))
				{
					this.OnAvgOfExchRateChanging(value);
					this._AvgOfExchRate = value;
					this.OnAvgOfExchRateChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool that starts false on a new object, whereas
		/// IsInternational on SupplierPayableInvoice is nullable.
		/// </summary>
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
					this.OnIsInternationalChanging(value);
					this._IsInternational = value;
					this.OnIsInternationalChanged();
				}
			}
		}
		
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
					this.OnNonStockSupplierChanging(value);
					this._NonStockSupplier = value;
					this.OnNonStockSupplierChanged();
				}
			}
		}
	}
}
