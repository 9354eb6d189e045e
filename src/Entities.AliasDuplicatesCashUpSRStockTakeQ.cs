/*
 * Maps three SQL Server tables to LINQ to SQL entity classes in which each public property wraps
 * one private field, and its ColumnAttribute names that field as Storage. Every setter returns
 * early when the new value equals the stored one. Otherwise it calls a partial Changing hook,
 * writes the field and then calls a partial Changed hook. CashUpSR and StockTakeQ also raise
 * PropertyChanging before the write and PropertyChanged after it, which is how a DataContext
 * learns of edits; FindduplicatesforInventoryAlia raises no events. None of the classes derives
 * one value from another, so every total, quantity and flag holds exactly what was loaded or last
 * assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FindduplicatesforInventoryAlias")]
	public partial class FindduplicatesforInventoryAlia
	{
		
		/// <summary>
		/// Like the other four fields of this class, it starts as null until a query or caller
		/// assigns it, even though every column here is mapped NOT NULL.
		/// </summary>
		private string _AliasBarcode;
		
		private string _Itemcode;
		
		private string _Colour;
		
		private string _Size;

		private string _Alias;
		
		/// <summary>
		/// These are partial method declarations, so when no other part of the partial class
		/// supplies a body, the compiler removes each call to them. The setters below then only
		/// compare and store.
		/// </summary>
		partial void OnCreated();
		partial void OnAliasBarcodeChanging(string value);
		partial void OnAliasBarcodeChanged();
		partial void OnItemcodeChanging(string value);
		partial void OnItemcodeChanged();
		partial void OnColourChanging(string value);
		partial void OnColourChanged();
		partial void OnSizeChanging(string value);
		partial void OnSizeChanged();
		partial void OnAliasChanging(string value);
		partial void OnAliasChanged();
		
		/// <summary>
		/// No column of this class is marked IsPrimaryKey, so LINQ to SQL can load its rows but
		/// refuses to insert, update or delete them through a DataContext.
		/// </summary>
		public FindduplicatesforInventoryAlia()
		{
			// OnCreated is the only point where another part of the partial class can give a new
			// instance starting values, including instances LINQ to SQL creates for query rows.
			OnCreated();
		}
		
		/// <summary>
		/// Because Storage names the private field, LINQ to SQL writes loaded column values
		/// straight into _AliasBarcode and skips this setter and its hooks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasBarcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AliasBarcode
		{
			get
			{
				return this._AliasBarcode;
			}
			set
			{
				// The string != operator compares contents ordinally. Assigning an equal string
				// held in a different instance therefore runs no hook, and null against null also
				// counts as equal.
				if ((this._AliasBarcode != value))
				{
					// The Changing hook runs while the field still holds the old value, so an
					// implementation can compare the old value with the incoming one.
					this.OnAliasBarcodeChanging(value);
					this._AliasBarcode = value;
					this.OnAliasBarcodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Itemcode and Alias use NVarChar(MAX), while AliasBarcode, Colour and Size are limited to
		/// 50 characters. None of the setters checks length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Itemcode", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Itemcode
		{
			get
			{
				return this._Itemcode;
			}
			set
			{
				if ((this._Itemcode != value))
				{
					this.OnItemcodeChanging(value);
					this._Itemcode = value;
					this.OnItemcodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Colour", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Colour
		{
			get
			{
				return this._Colour;
			}
			set
			{
				// Comparison is case-sensitive, so changing only the letter case of a colour still
				// counts as a change and runs both hooks.
				if ((this._Colour != value))
				{
					this.OnColourChanging(value);
					this._Colour = value;
					this.OnColourChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Size
		{
			get
			{
				return this._Size;
			}
			set
			{
				if ((this._Size != value))
				{
					this.OnSizeChanging(value);
					this._Size = value;
					this.OnSizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alias", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Alias
		{
			get
			{
				return this._Alias;
			}
			set
			{
				if ((this._Alias != value))
				{
					this.OnAliasChanging(value);
					this._Alias = value;
					this.OnAliasChanged();
				}
			}
		}
	}
}
namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CashUpSR")]
	public partial class CashUpSR : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single args object with an empty property name is shared by every CashUpSR and reused
		/// for each PropertyChanging event. That event therefore never says which property is about
		/// to change, and it allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The identity key stays 0 on a new object until SubmitChanges inserts the row;
		/// AutoSync.OnInsert then reads the generated value back into this field.
		/// </summary>
		private int _id;
		
		private int _BranchId;
		
		/// <summary>
		/// This is mapped to SQL date, which has no time part, so any time of day is lost on a
		/// round trip: 14:30 on a given day comes back as midnight of that day.
		/// </summary>
		private System.DateTime _CUDate;
		
		/// <summary>
		/// Every amount below is a double mapped to SQL float. TotalA, TotalB and Variance are
		/// stored fields like the rest, and they are not recalculated when the neighbouring amounts
		/// change.
		/// </summary>
		private double _Sales;
		
		private double _AccPayments;
		
		private double _RefundAndCredit;
		
		private double _VouchersA;
		
		private double _LoyaltyPaymentsA;
		
		private double _FinPayments;
		
		private double _TotalA;
		
		private double _Cash;
		
		private double _Card;
		
		private double _BankEFT;
		
		private double _Expenses;
		
		private double _LoyaltyPaymentsB;
		
		private double _VouchersB;
		
		private double _TotalB;
		
		private double _Variance;
		
		private bool _Completed;
		
		/// <summary>
		/// Notes and ErrorNotes start as null. The setters accept null, and nothing in this class
		/// enforces the NOT NULL mapping.
		/// </summary>
		private string _Notes;

		private string _ErrorNotes;
		
		/// <summary>
		/// Each column has a Changing hook that receives the incoming value and a Changed hook that
		/// takes none. They exist so another part of the partial class can validate or react
		/// without editing these setters.
		/// </summary>
		partial void OnCreated();
		partial void OnidChanging(int value);
		partial void OnidChanged();
		partial void OnBranchIdChanging(int value);
		partial void OnBranchIdChanged();
		partial void OnCUDateChanging(System.DateTime value);
		partial void OnCUDateChanged();
		partial void OnSalesChanging(double value);
		partial void OnSalesChanged();
		partial void OnAccPaymentsChanging(double value);
		partial void OnAccPaymentsChanged();
		partial void OnRefundAndCreditChanging(double value);
		partial void OnRefundAndCreditChanged();
		partial void OnVouchersAChanging(double value);
		partial void OnVouchersAChanged();
		partial void OnLoyaltyPaymentsAChanging(double value);
		partial void OnLoyaltyPaymentsAChanged();
		partial void OnFinPaymentsChanging(double value);
		partial void OnFinPaymentsChanged();
		partial void OnTotalAChanging(double value);
		partial void OnTotalAChanged();
		partial void OnCashChanging(double value);
		partial void OnCashChanged();
		partial void OnCardChanging(double value);
		partial void OnCardChanged();
		partial void OnBankEFTChanging(double value);
		partial void OnBankEFTChanged();
		partial void OnExpensesChanging(double value);
		partial void OnExpensesChanged();
		partial void OnLoyaltyPaymentsBChanging(double value);
		partial void OnLoyaltyPaymentsBChanged();
		partial void OnVouchersBChanging(double value);
		partial void OnVouchersBChanged();
		partial void OnTotalBChanging(double value);
		partial void OnTotalBChanged();
		partial void OnVarianceChanging(double value);
		partial void OnVarianceChanged();
		partial void OnCompletedChanging(bool value);
		partial void OnCompletedChanged();
		partial void OnNotesChanging(string value);
		partial void OnNotesChanged();
		partial void OnErrorNotesChanging(string value);
		partial void OnErrorNotesChanged();
		
		public CashUpSR()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps id out of the INSERT statement. The setter remains so LINQ to SQL
		/// and callers can assign it, and an assignment raises the same events as any other column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Integer comparison means that assigning the current value again returns without
				// running any hook or raising any event.
				if ((this._id != value))
				{
					// The order is: Changing hook, then PropertyChanging while the old value is
					// still stored, then the write, then PropertyChanged and the Changed hook once
					// the new value is visible.
					this.OnidChanging(value);
					// Raising this before the write lets a listening DataContext mark the entity
					// modified and keep the original values it needs for the UPDATE.
					this.SendPropertyChanging();
					this._id = value;
					// This literal must match the property name exactly, because PropertyChanged
					// listeners such as data bindings match on this string.
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchId", DbType="Int NOT NULL")]
		public int BranchId
		{
			get
			{
				return this._BranchId;
			}
			set
			{
				if ((this._BranchId != value))
				{
					this.OnBranchIdChanging(value);
					this.SendPropertyChanging();
					this._BranchId = value;
					this.SendPropertyChanged("BranchId");
					this.OnBranchIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUDate", DbType="Date NOT NULL")]
		public System.DateTime CUDate
		{
			get
			{
				return this._CUDate;
			}
			set
			{
				// DateTime != compares ticks only and ignores Kind, so replacing a local time with
				// a UTC time that has the same ticks is treated as no change.
				if ((this._CUDate != value))
				{
					this.OnCUDateChanging(value);
					this.SendPropertyChanging();
					this._CUDate = value;
					this.SendPropertyChanged("CUDate");
					this.OnCUDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sales", DbType="Float NOT NULL")]
		public double Sales
		{
			get
			{
				return this._Sales;
			}
			set
			{
				// double != is true whenever either side is NaN, so assigning NaN raises the hooks
				// and events every time, even when the field already holds NaN.
				if ((this._Sales != value))
				{
					this.OnSalesChanging(value);
					this.SendPropertyChanging();
					this._Sales = value;
					this.SendPropertyChanged("Sales");
					this.OnSalesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccPayments", DbType="Float NOT NULL")]
		public double AccPayments
		{
			get
			{
				return this._AccPayments;
			}
			set
			{
				if ((this._AccPayments != value))
				{
					this.OnAccPaymentsChanging(value);
					this.SendPropertyChanging();
					this._AccPayments = value;
					this.SendPropertyChanged("AccPayments");
					this.OnAccPaymentsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefundAndCredit", DbType="Float NOT NULL")]
		public double RefundAndCredit
		{
			get
			{
				return this._RefundAndCredit;
			}
			set
			{
				// 0.0 and -0.0 compare equal, so switching between them raises nothing and the
				// field keeps the earlier sign.
				if ((this._RefundAndCredit != value))
				{
					this.OnRefundAndCreditChanging(value);
					this.SendPropertyChanging();
					this._RefundAndCredit = value;
					this.SendPropertyChanged("RefundAndCredit");
					this.OnRefundAndCreditChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VouchersA", DbType="Float NOT NULL")]
		public double VouchersA
		{
			get
			{
				return this._VouchersA;
			}
			set
			{
				if ((this._VouchersA != value))
				{
					this.OnVouchersAChanging(value);
					this.SendPropertyChanging();
					this._VouchersA = value;
					this.SendPropertyChanged("VouchersA");
					this.OnVouchersAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoyaltyPaymentsA", DbType="Float NOT NULL")]
		public double LoyaltyPaymentsA
		{
			get
			{
				return this._LoyaltyPaymentsA;
			}
			set
			{
				if ((this._LoyaltyPaymentsA != value))
				{
					this.OnLoyaltyPaymentsAChanging(value);
					this.SendPropertyChanging();
					this._LoyaltyPaymentsA = value;
					this.SendPropertyChanged("LoyaltyPaymentsA");
					this.OnLoyaltyPaymentsAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinPayments", DbType="Float NOT NULL")]
		public double FinPayments
		{
			get
			{
				return this._FinPayments;
			}
			set
			{
				if ((this._FinPayments != value))
				{
					this.OnFinPaymentsChanging(value);
					this.SendPropertyChanging();
					this._FinPayments = value;
					this.SendPropertyChanged("FinPayments");
					this.OnFinPaymentsChanged();
				}
			}
		}
		
		/// <summary>
		/// TotalA is set only through this setter. It is not refreshed when Sales, AccPayments or
		/// the other A-side amounts change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalA", DbType="Float NOT NULL")]
		public double TotalA
		{
			get
			{
				return this._TotalA;
			}
			set
			{
				if ((this._TotalA != value))
				{
					this.OnTotalAChanging(value);
					this.SendPropertyChanging();
					this._TotalA = value;
					this.SendPropertyChanged("TotalA");
					this.OnTotalAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash", DbType="Float NOT NULL")]
		public double Cash
		{
			get
			{
				return this._Cash;
			}
			set
			{
				if ((this._Cash != value))
				{
					this.OnCashChanging(value);
					this.SendPropertyChanging();
					this._Cash = value;
					this.SendPropertyChanged("Cash");
					this.OnCashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Card", DbType="Float NOT NULL")]
		public double Card
		{
			get
			{
				return this._Card;
			}
			set
			{
				if ((this._Card != value))
				{
					this.OnCardChanging(value);
					this.SendPropertyChanging();
					this._Card = value;
					this.SendPropertyChanged("Card");
					this.OnCardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankEFT", DbType="Float NOT NULL")]
		public double BankEFT
		{
			get
			{
				return this._BankEFT;
			}
			set
			{
				if ((this._BankEFT != value))
				{
					this.OnBankEFTChanging(value);
					this.SendPropertyChanging();
					this._BankEFT = value;
					this.SendPropertyChanged("BankEFT");
					this.OnBankEFTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Expenses", DbType="Float NOT NULL")]
		public double Expenses
		{
			get
			{
				return this._Expenses;
			}
			set
			{
				if ((this._Expenses != value))
				{
					this.OnExpensesChanging(value);
					this.SendPropertyChanging();
					this._Expenses = value;
					this.SendPropertyChanged("Expenses");
					this.OnExpensesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoyaltyPaymentsB", DbType="Float NOT NULL")]
		public double LoyaltyPaymentsB
		{
			get
			{
				return this._LoyaltyPaymentsB;
			}
			set
			{
				if ((this._LoyaltyPaymentsB != value))
				{
					this.OnLoyaltyPaymentsBChanging(value);
					this.SendPropertyChanging();
					this._LoyaltyPaymentsB = value;
					this.SendPropertyChanged("LoyaltyPaymentsB");
					this.OnLoyaltyPaymentsBChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VouchersB", DbType="Float NOT NULL")]
		public double VouchersB
		{
			get
			{
				return this._VouchersB;
			}
			set
			{
				if ((this._VouchersB != value))
				{
					this.OnVouchersBChanging(value);
					this.SendPropertyChanging();
					this._VouchersB = value;
					this.SendPropertyChanged("VouchersB");
					this.OnVouchersBChanged();
				}
			}
		}
		
		/// <summary>
		/// TotalB, like TotalA, holds only what was last assigned or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalB", DbType="Float NOT NULL")]
		public double TotalB
		{
			get
			{
				return this._TotalB;
			}
			set
			{
				if ((this._TotalB != value))
				{
					this.OnTotalBChanging(value);
					this.SendPropertyChanging();
					this._TotalB = value;
					this.SendPropertyChanged("TotalB");
					this.OnTotalBChanged();
				}
			}
		}
		
		/// <summary>
		/// Variance is stored as given and is not computed from TotalA or TotalB anywhere in this
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Variance", DbType="Float NOT NULL")]
		public double Variance
		{
			get
			{
				return this._Variance;
			}
			set
			{
				if ((this._Variance != value))
				{
					this.OnVarianceChanging(value);
					this.SendPropertyChanging();
					this._Variance = value;
					this.SendPropertyChanged("Variance");
					this.OnVarianceChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit maps false to 0 and true to 1. As with every setter here, assigning the current
		/// value raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Completed", DbType="Bit NOT NULL")]
		public bool Completed
		{
			get
			{
				return this._Completed;
			}
			set
			{
				if ((this._Completed != value))
				{
					this.OnCompletedChanging(value);
					this.SendPropertyChanging();
					this._Completed = value;
					this.SendPropertyChanged("Completed");
					this.OnCompletedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorNotes", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ErrorNotes
		{
			get
			{
				return this._ErrorNotes;
			}
			set
			{
				if ((this._ErrorNotes != value))
				{
					this.OnErrorNotesChanging(value);
					this.SendPropertyChanging();
					this._ErrorNotes = value;
					this.SendPropertyChanged("ErrorNotes");
					this.OnErrorNotesChanged();
				}
			}
		}
		
		/// <summary>
		/// This event is raised with the shared empty-name args before any column changes, so
		/// subscribers learn only that this entity is about to change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// This event is raised after each real change and carries the name of the property that
		/// changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The method is protected virtual so a subclass can intercept or extend the notification.
		/// Every setter calls it before writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null check skips the call when no handler is attached, because invoking a null
			// delegate would throw NullReferenceException.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this builds a new args object for every change,
				// because each change carries a different property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StockTakeQ")]
	public partial class StockTakeQ : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This is the same shared empty-name args as in CashUpSR, but it is a separate static
		/// instance owned by StockTakeQ.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The NChar columns (StockTakePeriod, Barcode, Location, Warehouse and both scan users)
		/// are fixed-width. SQL Server pads shorter values with trailing spaces to the declared
		/// width.
		/// </summary>
		private string _StockTakePeriod;
		
		private string _Barcode;
		
		private double _Qty;
		
		private string _Location;
		
		/// <summary>
		/// Both DateTime fields in this class are nullable, and null maps to SQL NULL. SecCountDate
		/// follows the same rule.
		/// </summary>
		private System.Nullable<System.DateTime> _STDate;
		
		/// <summary>
		/// Warehouse has no CanBeNull setting and its DbType allows NULL, so null is a valid stored
		/// value, unlike for the NOT NULL string columns.
		/// </summary>
		private string _Warehouse;
		
		private bool _IsSecondCount;
		
		/// <summary>
		/// SCQty is nullable while Qty is not, so a row can hold a Qty with SCQty still null.
		/// </summary>
		private System.Nullable<double> _SCQty;
		
		private string _FirstScanUser;
		
		private string _SecondScanUser;
		
		private bool _IsSerialItem;
		
		private string _SerialNumber;
		
		private string _SerialStatus;
		
		/// <summary>
		/// The identity key, like id in CashUpSR, stays 0 until the row is inserted and AutoSync
		/// reads it back.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// MasterID is a plain int column. No association is mapped in this class, so it neither
		/// loads nor checks any related row.
		/// </summary>
		private int _MasterID;
		
		private bool _IsAlias;
		
		private bool _Processed;
		
		private System.Nullable<System.DateTime> _SecCountDate;
		
		private bool _SecCountProcessed;

		/// <summary>
		/// SecCountSerialStatus is mapped NOT NULL, while SerialStatus allows NULL. The two fields
		/// start as null either way.
		/// </summary>
		private string _SecCountSerialStatus;
		
		private string _Description;
		
		private string _Bin;

		private string _ScannedItemcode;

		/// <summary>
		/// LRCost and OnHand are doubles stored as given. Nothing in this class compares them with
		/// Qty or SCQty.
		/// </summary>
		private double _LRCost;

        private double _OnHand;

        private bool _IsImport;

		/// <summary>
		/// Hook pairs for every column follow the same pattern as in CashUpSR. Calls to any hook
		/// without a body are removed by the compiler.
		/// </summary>
		partial void OnCreated();
		partial void OnStockTakePeriodChanging(string value);
		partial void OnStockTakePeriodChanged();
		partial void OnBarcodeChanging(string value);
		partial void OnBarcodeChanged();
		partial void OnQtyChanging(double value);
		partial void OnQtyChanged();
		partial void OnLocationChanging(string value);
		partial void OnLocationChanged();
		partial void OnSTDateChanging(System.Nullable<System.DateTime> value);
		partial void OnSTDateChanged();
		partial void OnWarehouseChanging(string value);
		partial void OnWarehouseChanged();
		partial void OnIsSecondCountChanging(bool value);
		partial void OnIsSecondCountChanged();
		partial void OnSCQtyChanging(System.Nullable<double> value);
		partial void OnSCQtyChanged();
		partial void OnFirstScanUserChanging(string value);
		partial void OnFirstScanUserChanged();
		partial void OnSecondScanUserChanging(string value);
		partial void OnSecondScanUserChanged();
		partial void OnIsSerialItemChanging(bool value);
		partial void OnIsSerialItemChanged();
		partial void OnSerialNumberChanging(string value);
		partial void OnSerialNumberChanged();
		partial void OnSerialStatusChanging(string value);
		partial void OnSerialStatusChanged();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnMasterIDChanging(int value);
		partial void OnMasterIDChanged();
		partial void OnIsAliasChanging(bool value);
		partial void OnIsAliasChanged();
		partial void OnProcessedChanging(bool value);
		partial void OnProcessedChanged();
		partial void OnSecCountDateChanging(System.Nullable<System.DateTime> value);
		partial void OnSecCountDateChanged();
		partial void OnSecCountProcessedChanging(bool value);
		partial void OnSecCountProcessedChanged();
		partial void OnSecCountSerialStatusChanging(string value);
		partial void OnSecCountSerialStatusChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnBinChanging(string value);
		partial void OnBinChanged();
		partial void OnScannedItemcodeChanging(string value);
		partial void OnScannedItemcodeChanged();
		partial void OnLRCostChanging(double value);
		partial void OnLRCostChanged();
		partial void OnOnHandChanging(double value);
		partial void OnOnHandChanged();
		partial void OnIsImportChanging(bool value);
		partial void OnIsImportChanged();

        public StockTakeQ()
		{
			// OnCreated runs for instances built by callers and for instances LINQ to SQL creates
			// for query rows alike.
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockTakePeriod", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string StockTakePeriod
		{
			get
			{
				return this._StockTakePeriod;
			}
			set
			{
				// Because of padding, a value such as AB is read back from NChar(10) as AB
				// followed by eight spaces. Assigning plain AB afterwards differs under this
				// ordinal != and raises change events.
				if ((this._StockTakePeriod != value))
				{
					this.OnStockTakePeriodChanging(value);
					this.SendPropertyChanging();
					this._StockTakePeriod = value;
					this.SendPropertyChanged("StockTakePeriod");
					this.OnStockTakePeriodChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="NChar(30) NOT NULL", CanBeNull=false)]
		public string Barcode
		{
			get
			{
				return this._Barcode;
			}
			set
			{
				if ((this._Barcode != value))
				{
					this.OnBarcodeChanging(value);
					this.SendPropertyChanging();
					this._Barcode = value;
					this.SendPropertyChanged("Barcode");
					this.OnBarcodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Float NOT NULL")]
		public double Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// Qty compares as double, so 0.0 and -0.0 count as equal while NaN never does.
				if ((this._Qty != value))
				{
					this.OnQtyChanging(value);
					this.SendPropertyChanging();
					this._Qty = value;
					this.SendPropertyChanged("Qty");
					this.OnQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NChar(30) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> STDate
		{
			get
			{
				return this._STDate;
			}
			set
			{
				// Lifted != on nullable DateTime treats two nulls as equal and a null against any
				// date as different, so clearing a set date raises the events.
				if ((this._STDate != value))
				{
					this.OnSTDateChanging(value);
					this.SendPropertyChanging();
					this._STDate = value;
					this.SendPropertyChanged("STDate");
					this.OnSTDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NChar(50)")]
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
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSecondCount", DbType="Bit NOT NULL")]
		public bool IsSecondCount
		{
			get
			{
				return this._IsSecondCount;
			}
			set
			{
				if ((this._IsSecondCount != value))
				{
					this.OnIsSecondCountChanging(value);
					this.SendPropertyChanging();
					this._IsSecondCount = value;
					this.SendPropertyChanged("IsSecondCount");
					this.OnIsSecondCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCQty", DbType="Float")]
		public System.Nullable<double> SCQty
		{
			get
			{
				return this._SCQty;
			}
			set
			{
				// Null and 0 are different under lifted !=, so changing SCQty from null to 0
				// raises both hooks and both events.
				if ((this._SCQty != value))
				{
					this.OnSCQtyChanging(value);
					this.SendPropertyChanging();
					this._SCQty = value;
					this.SendPropertyChanged("SCQty");
					this.OnSCQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstScanUser", DbType="NChar(20)")]
		public string FirstScanUser
		{
			get
			{
				return this._FirstScanUser;
			}
			set
			{
				if ((this._FirstScanUser != value))
				{
					this.OnFirstScanUserChanging(value);
					this.SendPropertyChanging();
					this._FirstScanUser = value;
					this.SendPropertyChanged("FirstScanUser");
					this.OnFirstScanUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecondScanUser", DbType="NChar(20)")]
		public string SecondScanUser
		{
			get
			{
				return this._SecondScanUser;
			}
			set
			{
				if ((this._SecondScanUser != value))
				{
					this.OnSecondScanUserChanging(value);
					this.SendPropertyChanging();
					this._SecondScanUser = value;
					this.SendPropertyChanged("SecondScanUser");
					this.OnSecondScanUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSerialItem", DbType="Bit NOT NULL")]
		public bool IsSerialItem
		{
			get
			{
				return this._IsSerialItem;
			}
			set
			{
				if ((this._IsSerialItem != value))
				{
					this.OnIsSerialItemChanging(value);
					this.SendPropertyChanging();
					this._IsSerialItem = value;
					this.SendPropertyChanged("IsSerialItem");
					this.OnIsSerialItemChanged();
				}
			}
		}
		
		/// <summary>
		/// SerialNumber is NVarChar, so unlike the NChar columns it is stored without padding and
		/// reads back exactly as written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialStatus", DbType="NVarChar(50)")]
		public string SerialStatus
		{
			get
			{
				return this._SerialStatus;
			}
			set
			{
				if ((this._SerialStatus != value))
				{
					this.OnSerialStatusChanging(value);
					this.SendPropertyChanging();
					this._SerialStatus = value;
					this.SendPropertyChanged("SerialStatus");
					this.OnSerialStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// Primary key and database-generated. Assigning it on a new object does not put it into
		/// the INSERT, because IsDbGenerated leaves it out.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MasterID", DbType="Int NOT NULL")]
		public int MasterID
		{
			get
			{
				return this._MasterID;
			}
			set
			{
				if ((this._MasterID != value))
				{
					this.OnMasterIDChanging(value);
					this.SendPropertyChanging();
					this._MasterID = value;
					this.SendPropertyChanged("MasterID");
					this.OnMasterIDChanged();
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
		/// Processed and SecCountProcessed are independent flags. Setting one never changes the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Bit NOT NULL")]
		public bool Processed
		{
			get
			{
				return this._Processed;
			}
			set
			{
				if ((this._Processed != value))
				{
					this.OnProcessedChanging(value);
					this.SendPropertyChanging();
					this._Processed = value;
					this.SendPropertyChanged("Processed");
					this.OnProcessedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecCountDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> SecCountDate
		{
			get
			{
				return this._SecCountDate;
			}
			set
			{
				if ((this._SecCountDate != value))
				{
					this.OnSecCountDateChanging(value);
					this.SendPropertyChanging();
					this._SecCountDate = value;
					this.SendPropertyChanged("SecCountDate");
					this.OnSecCountDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecCountProcessed", DbType="Bit NOT NULL")]
		public bool SecCountProcessed
		{
			get
			{
				return this._SecCountProcessed;
			}
			set
			{
				if ((this._SecCountProcessed != value))
				{
					this.OnSecCountProcessedChanging(value);
					this.SendPropertyChanging();
					this._SecCountProcessed = value;
					this.SendPropertyChanged("SecCountProcessed");
					this.OnSecCountProcessedChanged();
				}
			}
		}
		
		/// <summary>
		/// This setter accepts null despite the NOT NULL mapping. The class performs no check of
		/// its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecCountSerialStatus", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SecCountSerialStatus
		{
			get
			{
				return this._SecCountSerialStatus;
			}
			set
			{
				if ((this._SecCountSerialStatus != value))
				{
					this.OnSecCountSerialStatusChanging(value);
					this.SendPropertyChanging();
					this._SecCountSerialStatus = value;
					this.SendPropertyChanged("SecCountSerialStatus");
					this.OnSecCountSerialStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bin", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Bin
		{
			get
			{
				return this._Bin;
			}
			set
			{
				if ((this._Bin != value))
				{
					this.OnBinChanging(value);
					this.SendPropertyChanging();
					this._Bin = value;
					this.SendPropertyChanged("Bin");
					this.OnBinChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScannedItemcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ScannedItemcode
		{
			get
			{
				return this._ScannedItemcode;
			}
			set
			{
				if ((this._ScannedItemcode != value))
				{
					this.OnScannedItemcodeChanging(value);
					this.SendPropertyChanging();
					this._ScannedItemcode = value;
					this.SendPropertyChanged("ScannedItemcode");
					this.OnScannedItemcodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LRCost", DbType="Float NOT NULL")]
		public double LRCost
		{
			get
			{
				return this._LRCost;
			}
			set
			{
				if ((this._LRCost != value))
				{
					this.OnLRCostChanging(value);
					this.SendPropertyChanging();
					this._LRCost = value;
					this.SendPropertyChanged("LRCost");
					this.OnLRCostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnHand", DbType="Float NOT NULL")]
		public double OnHand
		{
			get
			{
				return this._OnHand;
			}
			set
			{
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
		
		/// <summary>
		/// IsImport is a plain bit flag like the others. It starts false on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsImport", DbType="Bit NOT NULL")]
		public bool IsImport
		{
			get
			{
				return this._IsImport;
			}
			set
			{
				if ((this._IsImport != value))
				{
					this.OnIsImportChanging(value);
					this.SendPropertyChanging();
					this._IsImport = value;
					this.SendPropertyChanged("IsImport");
					this.OnIsImportChanged();
				}
			}
		}
		
		/// <summary>
		/// This event is raised before each change with the shared empty-name args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every StockTakeQ setter calls this after its own Changing hook and before writing the
		/// field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each setter calls this after the write, before its Changed hook, passing the property's
		/// own name.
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
