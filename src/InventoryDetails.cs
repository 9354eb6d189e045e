/*
 * Maps rows of the dbo.Inventory table to InventoryDetails objects through LINQ to SQL attributes.
 * Each column has a private field and a public property over it. Every setter works the same way:
 * it compares the new value with the stored one. Only when they differ does it raise
 * PropertyChanging, store the value, then raise PropertyChanged with the property's name. LINQ to
 * SQL fills the fields named in each Storage setting directly when loading, so loading raises no
 * events. ID is the database-generated key; the class validates none of the other columns.
 */
namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Ties the class to dbo.Inventory. No column attribute below sets a Name, so each property
	/// maps to the column with its own name. The two interfaces are what let a DataContext and
	/// bound views follow edits.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Inventory")]
	public class InventoryDetails : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging event
		/// of every instance. Handlers therefore cannot tell which property is about to change;
		/// only PropertyChanged carries the name. Sharing it saves an allocation on each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Backing fields, one per mapped column. Nullable types match columns that allow NULL,
		/// while plain value types match the NOT NULL columns, so the C# type and the DbType must
		/// be changed together.
		/// </summary>
		private string _PartNumber;
		private string _Description;
		private string _Barcode;
		private string _InventoryGroup;
		private System.Nullable<double> _OnOrderQty;
		private System.Nullable<double> _OnHandQty;
		private System.Nullable<double> _ReOrderPoint;
		private System.Nullable<double> _ReOrderQty;
		private System.Nullable<double> _StandardCost;
		private System.Nullable<double> _UnitPrice;
		private System.Nullable<System.DateTime> _LastReceivedDate;
		private System.Nullable<System.DateTime> _LastSellingDate;
		private string _Location;
		private System.Nullable<bool> _Active;
		private string _Supplier;
		private System.Nullable<bool> _NonStockItem;
		private System.Nullable<double> _LastReceivedCost;
		private System.Nullable<double> _SpecialPrice;
		private System.DateTime _SpecialPriceFromDate;
		private System.DateTime _SpecialPriceToDate;
		private string _Notes;
		private System.Nullable<bool> _LabourItem;
		private System.Nullable<bool> _Alert;
		private string _InventoryType;
		private string _InventoryCategory;
		private System.Nullable<bool> _Serialised;
		private System.Nullable<bool> _Standard;
		private System.Nullable<bool> _Category;
		private System.Nullable<bool> _LotSize;
		private System.Nullable<bool> _Quantity;
		private System.Nullable<bool> _SetAmt;
		private System.Nullable<bool> _Markup;
		private string _InventoryGroupAlt2;
		private string _InventoryGroupAlt3;
		private string _AccountCode;
		private string _AltCode;
		private string _Unit;
		private string _Cloth;
		private string _Sise;
		private string _Colour;
		private System.Nullable<bool> _CoreItem;
		private System.Data.Linq.Binary _BarcodeImage;
		private System.Nullable<bool> _PrintPrice;
		private System.Nullable<int> _WholesalePrice;
		private System.Nullable<bool> _Clearance;
		private System.Data.Linq.Binary _Picture;
		private System.Nullable<bool> _Imported;
		private System.Nullable<double> _InternationalCost;
		private System.Nullable<double> _ImportDutyPercentage;
		private System.Nullable<bool> _BOM;
		private System.Nullable<bool> _Metal;
		private System.Nullable<bool> _Wood;
		private System.Nullable<bool> _Other;
		private System.Nullable<int> _TransportCostPerc;
		private string _Specifications;
		private System.Nullable<short> _LabourTime;
		/// <summary>
		/// Zero on a new instance until the database assigns the key on insert.
		/// </summary>
		private int _ID;
		private System.Data.Linq.Binary _Thumbnail;
		private bool _IsWholesale;
		private System.Nullable<decimal> _MarkUpPerc;
		private System.Nullable<double> _Counted;
		private bool _Deleted;
		private bool _PublishWeb;
		private double _WebPrice;
		private bool _WebUploaded;
		private bool _WebActive;
		private int _LastWebOHQty;
		private System.DateTime _DateFromWeb;
		private System.DateTime _DateFromInv;
		private System.Nullable<int> _Discontinued;
		private System.Nullable<double> _CommissionPerc;
		private System.Nullable<int> _PayComm;
		private System.Nullable<System.DateTime> _CommissionDateFrom;
		private System.Nullable<System.DateTime> _CommissionDateTo;
		private System.Nullable<int> _NotTally;
		private double _ConsOHQty;
		private double _ConsOOQty;
		private bool _Posted;
		private string _TaxType;
		private string _InventoryDivision;

		/// <summary>
		/// Leaves every field at its default: null for strings, Binary and nullable types, and
		/// false, zero or default(DateTime) for the rest. Nothing is read from the database here.
		/// </summary>
		public InventoryDetails() {
		}

		/// <summary>
		/// Pattern for every property below: the getter returns the field, and the setter acts only
		/// on a real change. For strings, != compares content, so assigning an equal but separate
		/// string, or null over null, raises nothing. The 30 in NVarChar(30) is not checked here;
		/// an overlong value goes to the database as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartNumber", DbType = "NVarChar(30)")]
		public string PartNumber {
			get {
				return this._PartNumber;
			}
			set {
				// Returning early on equal values keeps listeners from being told of a change that
				// did not happen.
				if ((this._PartNumber != value)) {
					// PropertyChanging has to fire before the field is written, so listeners can
					// still read the old value. Moving it after the assignment would show them
					// only the new one.
					this.SendPropertyChanging();
					this._PartNumber = value;
					// The string must match the property name exactly, because listeners use it to
					// find what changed. A misspelling still compiles but points them at a
					// property that does not exist.
					this.SendPropertyChanged("PartNumber");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(100)")]
		public string Description {
			get {
				return this._Description;
			}
			set {
				if ((this._Description != value)) {
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// Barcode text and the BarcodeImage column are independent. Setting one leaves the other
		/// as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Barcode", DbType = "NVarChar(30)")]
		public string Barcode {
			get {
				return this._Barcode;
			}
			set {
				if ((this._Barcode != value)) {
					this.SendPropertyChanging();
					this._Barcode = value;
					this.SendPropertyChanged("Barcode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryGroup", DbType = "NVarChar(30)")]
		public string InventoryGroup {
			get {
				return this._InventoryGroup;
			}
			set {
				if ((this._InventoryGroup != value)) {
					this.SendPropertyChanging();
					this._InventoryGroup = value;
					this.SendPropertyChanged("InventoryGroup");
				}
			}
		}

		/// <summary>
		/// For Nullable&lt;double&gt;, the lifted != treats null as equal only to null. Going from
		/// null to 0, or from 0 to null, raises both events, while null to null raises none. Float
		/// columns are 8-byte floating point, matching double.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnOrderQty", DbType = "Float")]
		public System.Nullable<double> OnOrderQty {
			get {
				return this._OnOrderQty;
			}
			set {
				if ((this._OnOrderQty != value)) {
					this.SendPropertyChanging();
					this._OnOrderQty = value;
					this.SendPropertyChanged("OnOrderQty");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnHandQty", DbType = "Float")]
		public System.Nullable<double> OnHandQty {
			get {
				return this._OnHandQty;
			}
			set {
				if ((this._OnHandQty != value)) {
					this.SendPropertyChanging();
					this._OnHandQty = value;
					this.SendPropertyChanged("OnHandQty");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReOrderPoint", DbType = "Float")]
		public System.Nullable<double> ReOrderPoint {
			get {
				return this._ReOrderPoint;
			}
			set {
				if ((this._ReOrderPoint != value)) {
					this.SendPropertyChanging();
					this._ReOrderPoint = value;
					this.SendPropertyChanged("ReOrderPoint");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReOrderQty", DbType = "Float")]
		public System.Nullable<double> ReOrderQty {
			get {
				return this._ReOrderQty;
			}
			set {
				if ((this._ReOrderQty != value)) {
					this.SendPropertyChanging();
					this._ReOrderQty = value;
					this.SendPropertyChanged("ReOrderQty");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StandardCost", DbType = "Float")]
		public System.Nullable<double> StandardCost {
			get {
				return this._StandardCost;
			}
			set {
				if ((this._StandardCost != value)) {
					this.SendPropertyChanging();
					this._StandardCost = value;
					this.SendPropertyChanged("StandardCost");
				}
			}
		}

		/// <summary>
		/// UnitPrice, StandardCost and the other price and cost columns are stored exactly as
		/// assigned. No price in this class is derived from another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitPrice", DbType = "Float")]
		public System.Nullable<double> UnitPrice {
			get {
				return this._UnitPrice;
			}
			set {
				if ((this._UnitPrice != value)) {
					this.SendPropertyChanging();
					this._UnitPrice = value;
					this.SendPropertyChanged("UnitPrice");
				}
			}
		}

		/// <summary>
		/// DateTime comparison looks only at ticks. Assigning the same instant with a different
		/// DateTimeKind counts as no change, and the old Kind stays in the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastReceivedDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> LastReceivedDate {
			get {
				return this._LastReceivedDate;
			}
			set {
				if ((this._LastReceivedDate != value)) {
					this.SendPropertyChanging();
					this._LastReceivedDate = value;
					this.SendPropertyChanged("LastReceivedDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastSellingDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> LastSellingDate {
			get {
				return this._LastSellingDate;
			}
			set {
				if ((this._LastSellingDate != value)) {
					this.SendPropertyChanging();
					this._LastSellingDate = value;
					this.SendPropertyChanged("LastSellingDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Location", DbType = "NVarChar(15)")]
		public string Location {
			get {
				return this._Location;
			}
			set {
				if ((this._Location != value)) {
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
				}
			}
		}

		/// <summary>
		/// A nullable bool has three states, and null, false and true all differ from one another.
		/// Clearing true to null therefore raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Active", DbType = "Bit")]
		public System.Nullable<bool> Active {
			get {
				return this._Active;
			}
			set {
				if ((this._Active != value)) {
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Supplier", DbType = "NVarChar(30)")]
		public string Supplier {
			get {
				return this._Supplier;
			}
			set {
				if ((this._Supplier != value)) {
					this.SendPropertyChanging();
					this._Supplier = value;
					this.SendPropertyChanged("Supplier");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NonStockItem", DbType = "Bit")]
		public System.Nullable<bool> NonStockItem {
			get {
				return this._NonStockItem;
			}
			set {
				if ((this._NonStockItem != value)) {
					this.SendPropertyChanging();
					this._NonStockItem = value;
					this.SendPropertyChanged("NonStockItem");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastReceivedCost", DbType = "Float")]
		public System.Nullable<double> LastReceivedCost {
			get {
				return this._LastReceivedCost;
			}
			set {
				if ((this._LastReceivedCost != value)) {
					this.SendPropertyChanging();
					this._LastReceivedCost = value;
					this.SendPropertyChanged("LastReceivedCost");
				}
			}
		}

		/// <summary>
		/// The special price and its two dates are separate columns. Nothing here checks that
		/// FromDate comes before ToDate or that a date falls inside the range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SpecialPrice", DbType = "Float")]
		public System.Nullable<double> SpecialPrice {
			get {
				return this._SpecialPrice;
			}
			set {
				if ((this._SpecialPrice != value)) {
					this.SendPropertyChanging();
					this._SpecialPrice = value;
					this.SendPropertyChanged("SpecialPrice");
				}
			}
		}

		/// <summary>
		/// DateTime NOT NULL maps to a plain DateTime that can never be null. A new instance
		/// carries default(DateTime), which lies outside the range of the SQL Server datetime type,
		/// so this must be set before the row is inserted. SpecialPriceToDate, DateFromWeb and
		/// DateFromInv follow the same rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SpecialPriceFromDate", DbType = "DateTime NOT NULL")]
		public System.DateTime SpecialPriceFromDate {
			get {
				return this._SpecialPriceFromDate;
			}
			set {
				if ((this._SpecialPriceFromDate != value)) {
					this.SendPropertyChanging();
					this._SpecialPriceFromDate = value;
					this.SendPropertyChanged("SpecialPriceFromDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SpecialPriceToDate", DbType = "DateTime NOT NULL")]
		public System.DateTime SpecialPriceToDate {
			get {
				return this._SpecialPriceToDate;
			}
			set {
				if ((this._SpecialPriceToDate != value)) {
					this.SendPropertyChanging();
					this._SpecialPriceToDate = value;
					this.SendPropertyChanged("SpecialPriceToDate");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic concurrency check. Columns
		/// without the setting keep the default check, so SubmitChanges reports a conflict if any
		/// of them changed in the database since the row was loaded. A change made elsewhere only
		/// to this column goes unnoticed. The other NText and Image columns use the same setting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Notes", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
		public string Notes {
			get {
				return this._Notes;
			}
			set {
				if ((this._Notes != value)) {
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LabourItem", DbType = "Bit")]
		public System.Nullable<bool> LabourItem {
			get {
				return this._LabourItem;
			}
			set {
				if ((this._LabourItem != value)) {
					this.SendPropertyChanging();
					this._LabourItem = value;
					this.SendPropertyChanged("LabourItem");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Alert", DbType = "Bit")]
		public System.Nullable<bool> Alert {
			get {
				return this._Alert;
			}
			set {
				if ((this._Alert != value)) {
					this.SendPropertyChanging();
					this._Alert = value;
					this.SendPropertyChanged("Alert");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryType", DbType = "NVarChar(30)")]
		public string InventoryType {
			get {
				return this._InventoryType;
			}
			set {
				if ((this._InventoryType != value)) {
					this.SendPropertyChanging();
					this._InventoryType = value;
					this.SendPropertyChanged("InventoryType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryCategory", DbType = "NVarChar(30)")]
		public string InventoryCategory {
			get {
				return this._InventoryCategory;
			}
			set {
				if ((this._InventoryCategory != value)) {
					this.SendPropertyChanging();
					this._InventoryCategory = value;
					this.SendPropertyChanged("InventoryCategory");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Serialised", DbType = "Bit")]
		public System.Nullable<bool> Serialised {
			get {
				return this._Serialised;
			}
			set {
				if ((this._Serialised != value)) {
					this.SendPropertyChanging();
					this._Serialised = value;
					this.SendPropertyChanged("Serialised");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Standard", DbType = "Bit")]
		public System.Nullable<bool> Standard {
			get {
				return this._Standard;
			}
			set {
				if ((this._Standard != value)) {
					this.SendPropertyChanging();
					this._Standard = value;
					this.SendPropertyChanged("Standard");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Category", DbType = "Bit")]
		public System.Nullable<bool> Category {
			get {
				return this._Category;
			}
			set {
				if ((this._Category != value)) {
					this.SendPropertyChanging();
					this._Category = value;
					this.SendPropertyChanged("Category");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LotSize", DbType = "Bit")]
		public System.Nullable<bool> LotSize {
			get {
				return this._LotSize;
			}
			set {
				if ((this._LotSize != value)) {
					this.SendPropertyChanging();
					this._LotSize = value;
					this.SendPropertyChanged("LotSize");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Quantity", DbType = "Bit")]
		public System.Nullable<bool> Quantity {
			get {
				return this._Quantity;
			}
			set {
				if ((this._Quantity != value)) {
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SetAmt", DbType = "Bit")]
		public System.Nullable<bool> SetAmt {
			get {
				return this._SetAmt;
			}
			set {
				if ((this._SetAmt != value)) {
					this.SendPropertyChanging();
					this._SetAmt = value;
					this.SendPropertyChanged("SetAmt");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Markup", DbType = "Bit")]
		public System.Nullable<bool> Markup {
			get {
				return this._Markup;
			}
			set {
				if ((this._Markup != value)) {
					this.SendPropertyChanging();
					this._Markup = value;
					this.SendPropertyChanged("Markup");
				}
			}
		}

		/// <summary>
		/// The two alternate group columns are free text alongside InventoryGroup. Nothing here
		/// keeps the three consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryGroupAlt2", DbType = "NVarChar(30)")]
		public string InventoryGroupAlt2 {
			get {
				return this._InventoryGroupAlt2;
			}
			set {
				if ((this._InventoryGroupAlt2 != value)) {
					this.SendPropertyChanging();
					this._InventoryGroupAlt2 = value;
					this.SendPropertyChanged("InventoryGroupAlt2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryGroupAlt3", DbType = "NVarChar(30)")]
		public string InventoryGroupAlt3 {
			get {
				return this._InventoryGroupAlt3;
			}
			set {
				if ((this._InventoryGroupAlt3 != value)) {
					this.SendPropertyChanging();
					this._InventoryGroupAlt3 = value;
					this.SendPropertyChanged("InventoryGroupAlt3");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccountCode", DbType = "NVarChar(30)")]
		public string AccountCode {
			get {
				return this._AccountCode;
			}
			set {
				if ((this._AccountCode != value)) {
					this.SendPropertyChanging();
					this._AccountCode = value;
					this.SendPropertyChanged("AccountCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AltCode", DbType = "NVarChar(30)")]
		public string AltCode {
			get {
				return this._AltCode;
			}
			set {
				if ((this._AltCode != value)) {
					this.SendPropertyChanging();
					this._AltCode = value;
					this.SendPropertyChanged("AltCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Unit", DbType = "NVarChar(30)")]
		public string Unit {
			get {
				return this._Unit;
			}
			set {
				if ((this._Unit != value)) {
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cloth", DbType = "NVarChar(15)")]
		public string Cloth {
			get {
				return this._Cloth;
			}
			set {
				if ((this._Cloth != value)) {
					this.SendPropertyChanging();
					this._Cloth = value;
					this.SendPropertyChanged("Cloth");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Sise", DbType = "NVarChar(15)")]
		public string Sise {
			get {
				return this._Sise;
			}
			set {
				if ((this._Sise != value)) {
					this.SendPropertyChanging();
					this._Sise = value;
					this.SendPropertyChanged("Sise");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Colour", DbType = "NVarChar(15)")]
		public string Colour {
			get {
				return this._Colour;
			}
			set {
				if ((this._Colour != value)) {
					this.SendPropertyChanging();
					this._Colour = value;
					this.SendPropertyChanged("Colour");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CoreItem", DbType = "Bit")]
		public System.Nullable<bool> CoreItem {
			get {
				return this._CoreItem;
			}
			set {
				if ((this._CoreItem != value)) {
					this.SendPropertyChanging();
					this._CoreItem = value;
					this.SendPropertyChanged("CoreItem");
				}
			}
		}

		/// <summary>
		/// Binary wraps a byte array, and its != compares contents. Assigning a new Binary that
		/// holds the same bytes is therefore not a change. An Image column sets no size limit here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BarcodeImage", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
		public System.Data.Linq.Binary BarcodeImage {
			get {
				return this._BarcodeImage;
			}
			set {
				if ((this._BarcodeImage != value)) {
					this.SendPropertyChanging();
					this._BarcodeImage = value;
					this.SendPropertyChanged("BarcodeImage");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PrintPrice", DbType = "Bit")]
		public System.Nullable<bool> PrintPrice {
			get {
				return this._PrintPrice;
			}
			set {
				if ((this._PrintPrice != value)) {
					this.SendPropertyChanging();
					this._PrintPrice = value;
					this.SendPropertyChanged("PrintPrice");
				}
			}
		}

		/// <summary>
		/// An Int column holds whole numbers only. A double needs an explicit cast, which drops the
		/// fraction, so 12.99 becomes 12.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WholesalePrice", DbType = "Int")]
		public System.Nullable<int> WholesalePrice {
			get {
				return this._WholesalePrice;
			}
			set {
				if ((this._WholesalePrice != value)) {
					this.SendPropertyChanging();
					this._WholesalePrice = value;
					this.SendPropertyChanged("WholesalePrice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Clearance", DbType = "Bit")]
		public System.Nullable<bool> Clearance {
			get {
				return this._Clearance;
			}
			set {
				if ((this._Clearance != value)) {
					this.SendPropertyChanging();
					this._Clearance = value;
					this.SendPropertyChanged("Clearance");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Picture", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
		public System.Data.Linq.Binary Picture {
			get {
				return this._Picture;
			}
			set {
				if ((this._Picture != value)) {
					this.SendPropertyChanging();
					this._Picture = value;
					this.SendPropertyChanged("Picture");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Imported", DbType = "Bit")]
		public System.Nullable<bool> Imported {
			get {
				return this._Imported;
			}
			set {
				if ((this._Imported != value)) {
					this.SendPropertyChanging();
					this._Imported = value;
					this.SendPropertyChanged("Imported");
				}
			}
		}

		/// <summary>
		/// InternationalCost and ImportDutyPercentage are kept as given. This class computes no
		/// landed cost from them or from TransportCostPerc.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InternationalCost", DbType = "Float")]
		public System.Nullable<double> InternationalCost {
			get {
				return this._InternationalCost;
			}
			set {
				if ((this._InternationalCost != value)) {
					this.SendPropertyChanging();
					this._InternationalCost = value;
					this.SendPropertyChanged("InternationalCost");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ImportDutyPercentage", DbType = "Float")]
		public System.Nullable<double> ImportDutyPercentage {
			get {
				return this._ImportDutyPercentage;
			}
			set {
				if ((this._ImportDutyPercentage != value)) {
					this.SendPropertyChanging();
					this._ImportDutyPercentage = value;
					this.SendPropertyChanged("ImportDutyPercentage");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BOM", DbType = "Bit")]
		public System.Nullable<bool> BOM {
			get {
				return this._BOM;
			}
			set {
				if ((this._BOM != value)) {
					this.SendPropertyChanging();
					this._BOM = value;
					this.SendPropertyChanged("BOM");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Metal", DbType = "Bit")]
		public System.Nullable<bool> Metal {
			get {
				return this._Metal;
			}
			set {
				if ((this._Metal != value)) {
					this.SendPropertyChanging();
					this._Metal = value;
					this.SendPropertyChanged("Metal");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Wood", DbType = "Bit")]
		public System.Nullable<bool> Wood {
			get {
				return this._Wood;
			}
			set {
				if ((this._Wood != value)) {
					this.SendPropertyChanging();
					this._Wood = value;
					this.SendPropertyChanged("Wood");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Other", DbType = "Bit")]
		public System.Nullable<bool> Other {
			get {
				return this._Other;
			}
			set {
				if ((this._Other != value)) {
					this.SendPropertyChanging();
					this._Other = value;
					this.SendPropertyChanged("Other");
				}
			}
		}

		/// <summary>
		/// An Int column, so percentages here are whole numbers, unlike the Float
		/// ImportDutyPercentage above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransportCostPerc", DbType = "Int")]
		public System.Nullable<int> TransportCostPerc {
			get {
				return this._TransportCostPerc;
			}
			set {
				if ((this._TransportCostPerc != value)) {
					this.SendPropertyChanging();
					this._TransportCostPerc = value;
					this.SendPropertyChanged("TransportCostPerc");
				}
			}
		}

		/// <summary>
		/// Free text with no length limit. Like Notes, it is left out of the concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Specifications", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
		public string Specifications {
			get {
				return this._Specifications;
			}
			set {
				if ((this._Specifications != value)) {
					this.SendPropertyChanging();
					this._Specifications = value;
					this.SendPropertyChanged("Specifications");
				}
			}
		}

		/// <summary>
		/// SmallInt maps to short, so values run from -32768 to 32767. An int needs a cast, and in
		/// an unchecked context 40000 wraps to -25536.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LabourTime", DbType = "SmallInt")]
		public System.Nullable<short> LabourTime {
			get {
				return this._LabourTime;
			}
			set {
				if ((this._LabourTime != value)) {
					this.SendPropertyChanging();
					this._LabourTime = value;
					this.SendPropertyChanged("LabourTime");
				}
			}
		}

		/// <summary>
		/// The primary key, generated by the database as IDENTITY. LINQ to SQL finds the row by
		/// this key for updates and deletes. AutoSync.OnInsert makes it read the new value back
		/// into _ID after an insert, writing the field directly rather than going through the
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int ID {
			get {
				return this._ID;
			}
			set {
				if ((this._ID != value)) {
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Thumbnail is stored apart from Picture. Setting one does not produce or change the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Thumbnail", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
		public System.Data.Linq.Binary Thumbnail {
			get {
				return this._Thumbnail;
			}
			set {
				if ((this._Thumbnail != value)) {
					this.SendPropertyChanging();
					this._Thumbnail = value;
					this.SendPropertyChanged("Thumbnail");
				}
			}
		}

		/// <summary>
		/// Bit NOT NULL maps to a plain bool. A new instance starts at false, and an insert writes
		/// false unless the value is set. Deleted, PublishWeb, WebUploaded, WebActive and Posted
		/// behave the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsWholesale", DbType = "Bit NOT NULL")]
		public bool IsWholesale {
			get {
				return this._IsWholesale;
			}
			set {
				if ((this._IsWholesale != value)) {
					this.SendPropertyChanging();
					this._IsWholesale = value;
					this.SendPropertyChanged("IsWholesale");
				}
			}
		}

		/// <summary>
		/// Decimal != compares numeric value, not scale. Replacing 1.5 with 1.50 counts as no
		/// change, and the field keeps the old scale. The column itself stores two decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MarkUpPerc", DbType = "Decimal(18,2)")]
		public System.Nullable<decimal> MarkUpPerc {
			get {
				return this._MarkUpPerc;
			}
			set {
				if ((this._MarkUpPerc != value)) {
					this.SendPropertyChanging();
					this._MarkUpPerc = value;
					this.SendPropertyChanged("MarkUpPerc");
				}
			}
		}

		/// <summary>
		/// Counted is nullable, so null can stand apart from a count of 0. The setter treats moving
		/// between them as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Counted", DbType = "Float")]
		public System.Nullable<double> Counted {
			get {
				return this._Counted;
			}
			set {
				if ((this._Counted != value)) {
					this.SendPropertyChanging();
					this._Counted = value;
					this.SendPropertyChanged("Counted");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Deleted", DbType = "Bit NOT NULL")]
		public bool Deleted {
			get {
				return this._Deleted;
			}
			set {
				if ((this._Deleted != value)) {
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PublishWeb", DbType = "Bit NOT NULL")]
		public bool PublishWeb {
			get {
				return this._PublishWeb;
			}
			set {
				if ((this._PublishWeb != value)) {
					this.SendPropertyChanging();
					this._PublishWeb = value;
					this.SendPropertyChanged("PublishWeb");
				}
			}
		}

		/// <summary>
		/// A plain double starting at 0. NaN never equals itself, so assigning double.NaN raises
		/// both events every time, even when NaN is already stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebPrice", DbType = "Float NOT NULL")]
		public double WebPrice {
			get {
				return this._WebPrice;
			}
			set {
				if ((this._WebPrice != value)) {
					this.SendPropertyChanging();
					this._WebPrice = value;
					this.SendPropertyChanged("WebPrice");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebUploaded", DbType = "Bit NOT NULL")]
		public bool WebUploaded {
			get {
				return this._WebUploaded;
			}
			set {
				if ((this._WebUploaded != value)) {
					this.SendPropertyChanging();
					this._WebUploaded = value;
					this.SendPropertyChanged("WebUploaded");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebActive", DbType = "Bit NOT NULL")]
		public bool WebActive {
			get {
				return this._WebActive;
			}
			set {
				if ((this._WebActive != value)) {
					this.SendPropertyChanging();
					this._WebActive = value;
					this.SendPropertyChanged("WebActive");
				}
			}
		}

		/// <summary>
		/// An Int column, unlike the Float quantity columns, so fractional quantities cannot be
		/// stored here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastWebOHQty", DbType = "Int NOT NULL")]
		public int LastWebOHQty {
			get {
				return this._LastWebOHQty;
			}
			set {
				if ((this._LastWebOHQty != value)) {
					this.SendPropertyChanging();
					this._LastWebOHQty = value;
					this.SendPropertyChanged("LastWebOHQty");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateFromWeb", DbType = "DateTime NOT NULL")]
		public System.DateTime DateFromWeb {
			get {
				return this._DateFromWeb;
			}
			set {
				if ((this._DateFromWeb != value)) {
					this.SendPropertyChanging();
					this._DateFromWeb = value;
					this.SendPropertyChanged("DateFromWeb");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateFromInv", DbType = "DateTime NOT NULL")]
		public System.DateTime DateFromInv {
			get {
				return this._DateFromInv;
			}
			set {
				if ((this._DateFromInv != value)) {
					this.SendPropertyChanging();
					this._DateFromInv = value;
					this.SendPropertyChanged("DateFromInv");
				}
			}
		}

		/// <summary>
		/// A nullable int rather than a Bit, so it can hold any whole number or null. This class
		/// gives no meaning to the values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Discontinued", DbType = "Int")]
		public System.Nullable<int> Discontinued {
			get {
				return this._Discontinued;
			}
			set {
				if ((this._Discontinued != value)) {
					this.SendPropertyChanging();
					this._Discontinued = value;
					this.SendPropertyChanged("Discontinued");
				}
			}
		}

		/// <summary>
		/// CommissionPerc is a Float, while PayComm below is a nullable Int. The class links
		/// neither to the commission dates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CommissionPerc", DbType = "Float")]
		public System.Nullable<double> CommissionPerc {
			get {
				return this._CommissionPerc;
			}
			set {
				if ((this._CommissionPerc != value)) {
					this.SendPropertyChanging();
					this._CommissionPerc = value;
					this.SendPropertyChanged("CommissionPerc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PayComm", DbType = "Int")]
		public System.Nullable<int> PayComm {
			get {
				return this._PayComm;
			}
			set {
				if ((this._PayComm != value)) {
					this.SendPropertyChanging();
					this._PayComm = value;
					this.SendPropertyChanged("PayComm");
				}
			}
		}

		/// <summary>
		/// Mapped to the SQL Date type, which keeps no time of day. A time part set here does not
		/// survive saving, so a value read back can differ from the one assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CommissionDateFrom", DbType = "Date")]
		public System.Nullable<System.DateTime> CommissionDateFrom {
			get {
				return this._CommissionDateFrom;
			}
			set {
				if ((this._CommissionDateFrom != value)) {
					this.SendPropertyChanging();
					this._CommissionDateFrom = value;
					this.SendPropertyChanged("CommissionDateFrom");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CommissionDateTo", DbType = "Date")]
		public System.Nullable<System.DateTime> CommissionDateTo {
			get {
				return this._CommissionDateTo;
			}
			set {
				if ((this._CommissionDateTo != value)) {
					this.SendPropertyChanging();
					this._CommissionDateTo = value;
					this.SendPropertyChanged("CommissionDateTo");
				}
			}
		}

		/// <summary>
		/// A nullable Int, stored as assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NotTally", DbType = "Int")]
		public System.Nullable<int> NotTally {
			get {
				return this._NotTally;
			}
			set {
				if ((this._NotTally != value)) {
					this.SendPropertyChanging();
					this._NotTally = value;
					this.SendPropertyChanged("NotTally");
				}
			}
		}

		/// <summary>
		/// Float NOT NULL maps to a plain double starting at 0, unlike the nullable OnHandQty and
		/// OnOrderQty. ConsOOQty below is the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConsOHQty", DbType = "Float NOT NULL")]
		public double ConsOHQty {
			get {
				return this._ConsOHQty;
			}
			set {
				if ((this._ConsOHQty != value)) {
					this.SendPropertyChanging();
					this._ConsOHQty = value;
					this.SendPropertyChanged("ConsOHQty");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ConsOOQty", DbType = "Float NOT NULL")]
		public double ConsOOQty {
			get {
				return this._ConsOOQty;
			}
			set {
				if ((this._ConsOOQty != value)) {
					this.SendPropertyChanging();
					this._ConsOOQty = value;
					this.SendPropertyChanged("ConsOOQty");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Posted", DbType = "Bit NOT NULL")]
		public bool Posted {
			get {
				return this._Posted;
			}
			set {
				if ((this._Posted != value)) {
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
				}
			}
		}

		/// <summary>
		/// CanBeNull = false marks the column as refusing NULL, yet the field starts as null on a
		/// new instance. A string must be assigned before the row is inserted. Lengths beyond 20
		/// characters are left for the database to deal with.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TaxType", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
		public string TaxType {
			get {
				return this._TaxType;
			}
			set {
				if ((this._TaxType != value)) {
					this.SendPropertyChanging();
					this._TaxType = value;
					this.SendPropertyChanged("TaxType");
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) has no practical length limit. Since UpdateCheck is not set, it still
		/// takes part in the concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryDivision", DbType = "NVarChar(MAX)")]
		public string InventoryDivision {
			get {
				return this._InventoryDivision;
			}
			set {
				if ((this._InventoryDivision != value)) {
					this.SendPropertyChanging();
					this._InventoryDivision = value;
					this.SendPropertyChanged("InventoryDivision");
				}
			}
		}

		/// <summary>
		/// Raised before a field changes, always with the shared empty-name args. A DataContext
		/// tracking this object subscribes here to learn that it is about to be modified.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after the field holds the new value, with the property's name, so a bound view
		/// can refresh just that property.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanging with the shared args only when something is subscribed. With no
		/// subscribers it does nothing. Since it is protected virtual, a subclass can override it,
		/// and every setter then goes through the override.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds a new args object on each call carrying propertyName, then raises
		/// PropertyChanged. Like SendPropertyChanging, it is skipped when nothing is subscribed. A
		/// set on an unobserved object then costs only the comparison and the assignment.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
