/*
 * Maps one row of the dbo.Inventory table to an object for LINQ to SQL, with a private field per
 * column and a public property over each field that carries the column's mapping. Every column
 * setter uses the same order: compare the new value with the stored one, and only when they differ
 * raise PropertyChanging, write the field, then raise PropertyChanged with the property's name.
 * PropertyChanging comes before the write so a listener, such as a DataContext tracking the
 * entity, still sees the old value and can record the original state. Six EntitySet collections
 * hold child rows joined on PartNumber. The constructor wires each set to an attach and a detach
 * handler, which raise PropertyChanging and then point the child's Inventory reference at this
 * object or clear it.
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
	/// The Table attribute binds the class to dbo.Inventory. LINQ to SQL builds its SELECT, INSERT
	/// and UPDATE statements only from the Column attributes on the properties below, so a property
	/// without one is never read from or written to the table.
	/// </summary>
	[Table(Name="dbo.Inventory")]
	public class Inventory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance with an empty property name serves every PropertyChanging event
		/// from every Inventory object, so raising the event allocates nothing. The cost is that a
		/// listener learns only that this entity is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Holds the value that all six child associations join on (ThisKey="PartNumber"); the
		/// identity column _ID takes no part in those joins.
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

		/// <summary>
		/// Non-nullable DateTime fields start at DateTime.MinValue in a new instance. That value is
		/// below the range the SQL Server DateTime type accepts, so each of these needs a real
		/// value before the row is inserted.
		/// </summary>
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

		/// <summary>
		/// Binary fields back the Image columns and stay null in a new instance until a picture is
		/// assigned.
		/// </summary>
		private Binary _BarcodeImage;

		private System.Nullable<bool> _PrintPrice;

		/// <summary>
		/// An int, so only whole numbers can be held here; a price of 12.5 has no exact
		/// representation in this field.
		/// </summary>
		private System.Nullable<int> _WholesalePrice;

		private System.Nullable<bool> _Clearance;

		private Binary _Picture;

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
		/// Filled by the database when the row is inserted; in an object that has not yet been
		/// submitted it holds 0.
		/// </summary>
		private int _ID;

		private Binary _Thumbnail;

		private bool _IsWholesale;

		/// <summary>
		/// A decimal rather than a double, matching the Decimal(18,2) column, which keeps two
		/// places after the point.
		/// </summary>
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

		private System.Nullable<bool> _Discontinued;

		private System.Nullable<double> _CommissionPerc;

		private System.Nullable<int> _PayComm;

		private System.Nullable<System.DateTime> _CommissionDateFrom;

		private System.Nullable<System.DateTime> _CommissionDateTo;

		private System.Nullable<bool> _NotTally;

		private double _ConsOHQty;

		private double _ConsOOQty;

		private bool _Posted;

		private string _TaxType;

		private double _Units;

		private string _FAAction;

		private string _FAType;

		private int _FACalibreCode;

		private string _FAModel;

		private System.Nullable<System.DateTime> _LastActionDate;

		private bool _MasterAction;

		private bool _BarcodeChanged;

		private bool _SellingChanged;

		private bool _ItemcodeChanged;

		private string _ItemcodeFrom;

		/// <summary>
		/// Each EntitySet holds child rows whose key column matches this row's PartNumber. The sets
		/// are created once in the constructor and never replaced, because the association setters
		/// copy into them with Assign.
		/// </summary>
		private EntitySet<InventoryAssembly> _InventoryAssemblies;

		private EntitySet<InventoryWarehouse> _InventoryWarehouses;

		private EntitySet<InventoryAlia> _InventoryAlias;

		private EntitySet<InventoryColour> _InventoryColours;

		private EntitySet<InventorySize> _InventorySizes;

		private EntitySet<InventoryVarCost> _InventoryVarCosts;

		/// <summary>
		/// Creates the six child collections before any property is used, passing each the pair of
		/// handlers that EntitySet calls when an item is added or removed. The association getters
		/// return these fields directly, so without this step every one of them would return null.
		/// </summary>
		public Inventory()
		{
			this._InventoryAssemblies = new EntitySet<InventoryAssembly>(new Action<InventoryAssembly>(this.attach_InventoryAssemblies), new Action<InventoryAssembly>(this.detach_InventoryAssemblies));
			this._InventoryWarehouses = new EntitySet<InventoryWarehouse>(new Action<InventoryWarehouse>(this.attach_InventoryWarehouses), new Action<InventoryWarehouse>(this.detach_InventoryWarehouses));
			this._InventoryAlias = new EntitySet<InventoryAlia>(new Action<InventoryAlia>(this.attach_InventoryAlias), new Action<InventoryAlia>(this.detach_InventoryAlias));
			this._InventoryColours = new EntitySet<InventoryColour>(new Action<InventoryColour>(this.attach_InventoryColours), new Action<InventoryColour>(this.detach_InventoryColours));
			this._InventorySizes = new EntitySet<InventorySize>(new Action<InventorySize>(this.attach_InventorySizes), new Action<InventorySize>(this.detach_InventorySizes));
			this._InventoryVarCosts = new EntitySet<InventoryVarCost>(new Action<InventoryVarCost>(this.attach_InventoryVarCosts), new Action<InventoryVarCost>(this.detach_InventoryVarCosts));
		}

		/// <summary>
		/// CanBeNull=false marks the column non-nullable in the mapping, while a new Inventory
		/// starts with this field null, so it must be set before the row is inserted. Children are
		/// matched on this value: an InventoryWarehouse whose PartNumber is "A1" belongs to the
		/// Inventory whose PartNumber is "A1".
		/// </summary>
		[Column(Storage="_PartNumber", DbType="NVarChar(30)", CanBeNull=false)]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				// String != compares the characters ordinally. Assigning an equal string therefore
				// raises no events and leaves the entity unmodified, while "abc" against "ABC"
				// counts as a change.
				if ((this._PartNumber != value))
				{
					// Raised before the write so that listeners still find the old value in the
					// field.
					this.SendPropertyChanging();
					this._PartNumber = value;
					// Raised after the write, carrying the property's name so bound controls can
					// refresh just this one value.
					this.SendPropertyChanged("PartNumber");
				}
			}
		}

		/// <summary>
		/// Nullable NVarChar(100); null is allowed and is stored as NULL.
		/// </summary>
		[Column(Storage="_Description", DbType="NVarChar(100)")]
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// At most 30 characters fit the column. Change notification works the same as for
		/// PartNumber.
		/// </summary>
		[Column(Storage="_Barcode", DbType="NVarChar(30)")]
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
					this.SendPropertyChanging();
					this._Barcode = value;
					this.SendPropertyChanged("Barcode");
				}
			}
		}

		[Column(Storage="_InventoryGroup", DbType="NVarChar(150)")]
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
					this.SendPropertyChanging();
					this._InventoryGroup = value;
					this.SendPropertyChanged("InventoryGroup");
				}
			}
		}

		[Column(Storage="_OnOrderQty", DbType="Float")]
		public System.Nullable<double> OnOrderQty
		{
			get
			{
				return this._OnOrderQty;
			}
			set
			{
				// For Nullable<double> the lifted != treats two nulls as equal and a null against
				// 0 as different. So clearing a quantity of 0 to null counts as a change, while
				// null to null does not.
				if ((this._OnOrderQty != value))
				{
					this.SendPropertyChanging();
					this._OnOrderQty = value;
					this.SendPropertyChanged("OnOrderQty");
				}
			}
		}

		[Column(Storage="_OnHandQty", DbType="Float")]
		public System.Nullable<double> OnHandQty
		{
			get
			{
				return this._OnHandQty;
			}
			set
			{
				// Same rules as OnOrderQty: a value equal to the stored one, null included, is
				// ignored without notifying anyone.
				if ((this._OnHandQty != value))
				{
					this.SendPropertyChanging();
					this._OnHandQty = value;
					this.SendPropertyChanged("OnHandQty");
				}
			}
		}

		[Column(Storage="_ReOrderPoint", DbType="Float")]
		public System.Nullable<double> ReOrderPoint
		{
			get
			{
				return this._ReOrderPoint;
			}
			set
			{
				if ((this._ReOrderPoint != value))
				{
					this.SendPropertyChanging();
					this._ReOrderPoint = value;
					this.SendPropertyChanged("ReOrderPoint");
				}
			}
		}

		[Column(Storage="_ReOrderQty", DbType="Float")]
		public System.Nullable<double> ReOrderQty
		{
			get
			{
				return this._ReOrderQty;
			}
			set
			{
				if ((this._ReOrderQty != value))
				{
					this.SendPropertyChanging();
					this._ReOrderQty = value;
					this.SendPropertyChanged("ReOrderQty");
				}
			}
		}

		[Column(Storage="_StandardCost", DbType="Float")]
		public System.Nullable<double> StandardCost
		{
			get
			{
				return this._StandardCost;
			}
			set
			{
				// A double compared with !=, so 10.0 replacing 10.0 raises nothing, while 10.0
				// replacing 10.000001 counts as a change.
				if ((this._StandardCost != value))
				{
					this.SendPropertyChanging();
					this._StandardCost = value;
					this.SendPropertyChanged("StandardCost");
				}
			}
		}

		[Column(Storage="_UnitPrice", DbType="Float")]
		public System.Nullable<double> UnitPrice
		{
			get
			{
				return this._UnitPrice;
			}
			set
			{
				if ((this._UnitPrice != value))
				{
					this.SendPropertyChanging();
					this._UnitPrice = value;
					this.SendPropertyChanged("UnitPrice");
				}
			}
		}

		[Column(Storage="_LastReceivedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastReceivedDate
		{
			get
			{
				return this._LastReceivedDate;
			}
			set
			{
				// Nullable<DateTime> values compare by exact ticks, so two times only a fraction
				// of a second apart still count as different.
				if ((this._LastReceivedDate != value))
				{
					this.SendPropertyChanging();
					this._LastReceivedDate = value;
					this.SendPropertyChanged("LastReceivedDate");
				}
			}
		}

		[Column(Storage="_LastSellingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastSellingDate
		{
			get
			{
				return this._LastSellingDate;
			}
			set
			{
				if ((this._LastSellingDate != value))
				{
					this.SendPropertyChanging();
					this._LastSellingDate = value;
					this.SendPropertyChanged("LastSellingDate");
				}
			}
		}

		/// <summary>
		/// The column holds at most 15 characters.
		/// </summary>
		[Column(Storage="_Location", DbType="NVarChar(15)")]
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
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
				}
			}
		}

		[Column(Storage="_Active", DbType="Bit")]
		public System.Nullable<bool> Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				if ((this._Active != value))
				{
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
				}
			}
		}

		[Column(Storage="_Supplier", DbType="NVarChar(30)")]
		public string Supplier
		{
			get
			{
				return this._Supplier;
			}
			set
			{
				if ((this._Supplier != value))
				{
					this.SendPropertyChanging();
					this._Supplier = value;
					this.SendPropertyChanged("Supplier");
				}
			}
		}

		[Column(Storage="_NonStockItem", DbType="Bit")]
		public System.Nullable<bool> NonStockItem
		{
			get
			{
				return this._NonStockItem;
			}
			set
			{
				if ((this._NonStockItem != value))
				{
					this.SendPropertyChanging();
					this._NonStockItem = value;
					this.SendPropertyChanged("NonStockItem");
				}
			}
		}

		[Column(Storage="_LastReceivedCost", DbType="Float")]
		public System.Nullable<double> LastReceivedCost
		{
			get
			{
				return this._LastReceivedCost;
			}
			set
			{
				if ((this._LastReceivedCost != value))
				{
					this.SendPropertyChanging();
					this._LastReceivedCost = value;
					this.SendPropertyChanged("LastReceivedCost");
				}
			}
		}

		[Column(Storage="_SpecialPrice", DbType="Float")]
		public System.Nullable<double> SpecialPrice
		{
			get
			{
				return this._SpecialPrice;
			}
			set
			{
				if ((this._SpecialPrice != value))
				{
					this.SendPropertyChanging();
					this._SpecialPrice = value;
					this.SendPropertyChanged("SpecialPrice");
				}
			}
		}

		/// <summary>
		/// The DbType is DateTime NOT NULL, so the property is a plain DateTime and cannot express
		/// a missing start; the note on the field describes its initial value.
		/// </summary>
		[Column(Storage="_SpecialPriceFromDate", DbType="DateTime NOT NULL")]
		public System.DateTime SpecialPriceFromDate
		{
			get
			{
				return this._SpecialPriceFromDate;
			}
			set
			{
				if ((this._SpecialPriceFromDate != value))
				{
					this.SendPropertyChanging();
					this._SpecialPriceFromDate = value;
					this.SendPropertyChanged("SpecialPriceFromDate");
				}
			}
		}

		/// <summary>
		/// The same non-null rule and initial value apply here as for SpecialPriceFromDate.
		/// </summary>
		[Column(Storage="_SpecialPriceToDate", DbType="DateTime NOT NULL")]
		public System.DateTime SpecialPriceToDate
		{
			get
			{
				return this._SpecialPriceToDate;
			}
			set
			{
				if ((this._SpecialPriceToDate != value))
				{
					this.SendPropertyChanging();
					this._SpecialPriceToDate = value;
					this.SendPropertyChanged("SpecialPriceToDate");
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the WHERE clause LINQ to SQL uses to
		/// detect conflicting updates, because SQL Server cannot compare NText values with =. As a
		/// result, an edit by someone else that touches only the notes raises no change conflict.
		/// </summary>
		[Column(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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

		[Column(Storage="_LabourItem", DbType="Bit")]
		public System.Nullable<bool> LabourItem
		{
			get
			{
				return this._LabourItem;
			}
			set
			{
				if ((this._LabourItem != value))
				{
					this.SendPropertyChanging();
					this._LabourItem = value;
					this.SendPropertyChanged("LabourItem");
				}
			}
		}

		[Column(Storage="_Alert", DbType="Bit")]
		public System.Nullable<bool> Alert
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

		[Column(Storage="_InventoryType", DbType="NVarChar(150)")]
		public string InventoryType
		{
			get
			{
				return this._InventoryType;
			}
			set
			{
				if ((this._InventoryType != value))
				{
					this.SendPropertyChanging();
					this._InventoryType = value;
					this.SendPropertyChanged("InventoryType");
				}
			}
		}

		[Column(Storage="_InventoryCategory", DbType="NVarChar(150)")]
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
					this.SendPropertyChanging();
					this._InventoryCategory = value;
					this.SendPropertyChanged("InventoryCategory");
				}
			}
		}

		[Column(Storage="_Serialised", DbType="Bit")]
		public System.Nullable<bool> Serialised
		{
			get
			{
				return this._Serialised;
			}
			set
			{
				if ((this._Serialised != value))
				{
					this.SendPropertyChanging();
					this._Serialised = value;
					this.SendPropertyChanged("Serialised");
				}
			}
		}

		[Column(Storage="_Standard", DbType="Bit")]
		public System.Nullable<bool> Standard
		{
			get
			{
				return this._Standard;
			}
			set
			{
				if ((this._Standard != value))
				{
					this.SendPropertyChanging();
					this._Standard = value;
					this.SendPropertyChanged("Standard");
				}
			}
		}

		[Column(Storage="_Category", DbType="Bit")]
		public System.Nullable<bool> Category
		{
			get
			{
				return this._Category;
			}
			set
			{
				if ((this._Category != value))
				{
					this.SendPropertyChanging();
					this._Category = value;
					this.SendPropertyChanged("Category");
				}
			}
		}

		[Column(Storage="_LotSize", DbType="Bit")]
		public System.Nullable<bool> LotSize
		{
			get
			{
				return this._LotSize;
			}
			set
			{
				if ((this._LotSize != value))
				{
					this.SendPropertyChanging();
					this._LotSize = value;
					this.SendPropertyChanged("LotSize");
				}
			}
		}

		
		/// <summary>
		/// A nullable Bit mapped to bool?, like the other flag columns, so each flag has three
		/// states: true, false and null.
		/// </summary>
		[Column(Storage="_Quantity", DbType="Bit")]
		public System.Nullable<bool> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}

		[Column(Storage="_SetAmt", DbType="Bit")]
		public System.Nullable<bool> SetAmt
		{
			get
			{
				return this._SetAmt;
			}
			set
			{
				if ((this._SetAmt != value))
				{
					this.SendPropertyChanging();
					this._SetAmt = value;
					this.SendPropertyChanged("SetAmt");
				}
			}
		}

		[Column(Storage="_Markup", DbType="Bit")]
		public System.Nullable<bool> Markup
		{
			get
			{
				return this._Markup;
			}
			set
			{
				if ((this._Markup != value))
				{
					this.SendPropertyChanging();
					this._Markup = value;
					this.SendPropertyChanged("Markup");
				}
			}
		}

		/// <summary>
		/// Limited to 30 characters, whereas InventoryGroup allows 150.
		/// </summary>
		[Column(Storage="_InventoryGroupAlt2", DbType="NVarChar(30)")]
		public string InventoryGroupAlt2
		{
			get
			{
				return this._InventoryGroupAlt2;
			}
			set
			{
				if ((this._InventoryGroupAlt2 != value))
				{
					this.SendPropertyChanging();
					this._InventoryGroupAlt2 = value;
					this.SendPropertyChanged("InventoryGroupAlt2");
				}
			}
		}

		[Column(Storage="_InventoryGroupAlt3", DbType="NVarChar(30)")]
		public string InventoryGroupAlt3
		{
			get
			{
				return this._InventoryGroupAlt3;
			}
			set
			{
				if ((this._InventoryGroupAlt3 != value))
				{
					this.SendPropertyChanging();
					this._InventoryGroupAlt3 = value;
					this.SendPropertyChanged("InventoryGroupAlt3");
				}
			}
		}

		[Column(Storage="_AccountCode", DbType="NVarChar(30)")]
		public string AccountCode
		{
			get
			{
				return this._AccountCode;
			}
			set
			{
				if ((this._AccountCode != value))
				{
					this.SendPropertyChanging();
					this._AccountCode = value;
					this.SendPropertyChanged("AccountCode");
				}
			}
		}

		[Column(Storage="_AltCode", DbType="NVarChar(30)")]
		public string AltCode
		{
			get
			{
				return this._AltCode;
			}
			set
			{
				if ((this._AltCode != value))
				{
					this.SendPropertyChanging();
					this._AltCode = value;
					this.SendPropertyChanged("AltCode");
				}
			}
		}

		[Column(Storage="_Unit", DbType="NVarChar(30)")]
		public string Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				if ((this._Unit != value))
				{
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
				}
			}
		}

		[Column(Storage="_Cloth", DbType="NVarChar(15)")]
		public string Cloth
		{
			get
			{
				return this._Cloth;
			}
			set
			{
				if ((this._Cloth != value))
				{
					this.SendPropertyChanging();
					this._Cloth = value;
					this.SendPropertyChanged("Cloth");
				}
			}
		}

		/// <summary>
		/// The name stays as it is in the mapping, and it must match the Storage field name for
		/// LINQ to SQL to bind it.
		/// </summary>
		[Column(Storage="_Sise", DbType="NVarChar(15)")]
		public string Sise
		{
			get
			{
				return this._Sise;
			}
			set
			{
				if ((this._Sise != value))
				{
					this.SendPropertyChanging();
					this._Sise = value;
					this.SendPropertyChanged("Sise");
				}
			}
		}

		[Column(Storage="_Colour", DbType="NVarChar(15)")]
		public string Colour
		{
			get
			{
				return this._Colour;
			}
			set
			{
				if ((this._Colour != value))
				{
					this.SendPropertyChanging();
					this._Colour = value;
					this.SendPropertyChanged("Colour");
				}
			}
		}

		[Column(Storage="_CoreItem", DbType="Bit")]
		public System.Nullable<bool> CoreItem
		{
			get
			{
				return this._CoreItem;
			}
			set
			{
				if ((this._CoreItem != value))
				{
					this.SendPropertyChanging();
					this._CoreItem = value;
					this.SendPropertyChanged("CoreItem");
				}
			}
		}

		/// <summary>
		/// Binary defines == and != over its bytes. Assigning a new Binary that holds the same
		/// bytes as the stored one therefore raises no events. UpdateCheck.Never keeps the Image
		/// column out of conflict checks, as with the NText columns.
		/// </summary>
		[Column(Storage="_BarcodeImage", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public Binary BarcodeImage
		{
			get
			{
				return this._BarcodeImage;
			}
			set
			{
				if ((this._BarcodeImage != value))
				{
					this.SendPropertyChanging();
					this._BarcodeImage = value;
					this.SendPropertyChanged("BarcodeImage");
				}
			}
		}

		[Column(Storage="_PrintPrice", DbType="Bit")]
		public System.Nullable<bool> PrintPrice
		{
			get
			{
				return this._PrintPrice;
			}
			set
			{
				if ((this._PrintPrice != value))
				{
					this.SendPropertyChanging();
					this._PrintPrice = value;
					this.SendPropertyChanged("PrintPrice");
				}
			}
		}

		/// <summary>
		/// Stored as Int, so the property is int? and accepts only whole numbers, or null.
		/// </summary>
		[Column(Storage="_WholesalePrice", DbType="Int")]
		public System.Nullable<int> WholesalePrice
		{
			get
			{
				return this._WholesalePrice;
			}
			set
			{
				if ((this._WholesalePrice != value))
				{
					this.SendPropertyChanging();
					this._WholesalePrice = value;
					this.SendPropertyChanged("WholesalePrice");
				}
			}
		}
		
		[Column(Storage="_Clearance", DbType="Bit")]
		public System.Nullable<bool> Clearance
		{
			get
			{
				return this._Clearance;
			}
			set
			{
				if ((this._Clearance != value))
				{
					this.SendPropertyChanging();
					this._Clearance = value;
					this.SendPropertyChanged("Clearance");
				}
			}
		}

		/// <summary>
		/// Same handling as BarcodeImage: the bytes are compared, and the column is excluded from
		/// conflict checks.
		/// </summary>
		[Column(Storage="_Picture", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public Binary Picture
		{
			get
			{
				return this._Picture;
			}
			set
			{
				if ((this._Picture != value))
				{
					this.SendPropertyChanging();
					this._Picture = value;
					this.SendPropertyChanged("Picture");
				}
			}
		}

		[Column(Storage="_Imported", DbType="Bit")]
		public System.Nullable<bool> Imported
		{
			get
			{
				return this._Imported;
			}
			set
			{
				if ((this._Imported != value))
				{
					this.SendPropertyChanging();
					this._Imported = value;
					this.SendPropertyChanged("Imported");
				}
			}
		}

		[Column(Storage="_InternationalCost", DbType="Float")]
		public System.Nullable<double> InternationalCost
		{
			get
			{
				return this._InternationalCost;
			}
			set
			{
				if ((this._InternationalCost != value))
				{
					this.SendPropertyChanging();
					this._InternationalCost = value;
					this.SendPropertyChanged("InternationalCost");
				}
			}
		}

		/// <summary>
		/// A double with no range check, so any value, including a negative one, is stored as
		/// given.
		/// </summary>
		[Column(Storage="_ImportDutyPercentage", DbType="Float")]
		public System.Nullable<double> ImportDutyPercentage
		{
			get
			{
				return this._ImportDutyPercentage;
			}
			set
			{
				if ((this._ImportDutyPercentage != value))
				{
					this.SendPropertyChanging();
					this._ImportDutyPercentage = value;
					this.SendPropertyChanged("ImportDutyPercentage");
				}
			}
		}

		[Column(Storage="_BOM", DbType="Bit")]
		public System.Nullable<bool> BOM
		{
			get
			{
				return this._BOM;
			}
			set
			{
				if ((this._BOM != value))
				{
					this.SendPropertyChanging();
					this._BOM = value;
					this.SendPropertyChanged("BOM");
				}
			}
		}

		[Column(Storage="_Metal", DbType="Bit")]
		public System.Nullable<bool> Metal
		{
			get
			{
				return this._Metal;
			}
			set
			{
				if ((this._Metal != value))
				{
					this.SendPropertyChanging();
					this._Metal = value;
					this.SendPropertyChanged("Metal");
				}
			}
		}

		[Column(Storage="_Wood", DbType="Bit")]
		public System.Nullable<bool> Wood
		{
			get
			{
				return this._Wood;
			}
			set
			{
				if ((this._Wood != value))
				{
					this.SendPropertyChanging();
					this._Wood = value;
					this.SendPropertyChanged("Wood");
				}
			}
		}

		[Column(Storage="_Other", DbType="Bit")]
		public System.Nullable<bool> Other
		{
			get
			{
				return this._Other;
			}
			set
			{
				if ((this._Other != value))
				{
					this.SendPropertyChanging();
					this._Other = value;
					this.SendPropertyChanged("Other");
				}
			}
		}

		/// <summary>
		/// An int percentage, so 7.5 cannot be stored; only whole percentages or null.
		/// </summary>
		[Column(Storage="_TransportCostPerc", DbType="Int")]
		public System.Nullable<int> TransportCostPerc
		{
			get
			{
				return this._TransportCostPerc;
			}
			set
			{
				if ((this._TransportCostPerc != value))
				{
					this.SendPropertyChanging();
					this._TransportCostPerc = value;
					this.SendPropertyChanged("TransportCostPerc");
				}
			}
		}

		/// <summary>
		/// Another NText column kept out of conflict checks through UpdateCheck.Never.
		/// </summary>
		[Column(Storage="_Specifications", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Specifications
		{
			get
			{
				return this._Specifications;
			}
			set
			{
				if ((this._Specifications != value))
				{
					this.SendPropertyChanging();
					this._Specifications = value;
					this.SendPropertyChanged("Specifications");
				}
			}
		}

		/// <summary>
		/// SmallInt maps to short?, so the value must lie between -32768 and 32767.
		/// </summary>
		[Column(Storage="_LabourTime", DbType="SmallInt")]
		public System.Nullable<short> LabourTime
		{
			get
			{
				return this._LabourTime;
			}
			set
			{
				if ((this._LabourTime != value))
				{
					this.SendPropertyChanging();
					this._LabourTime = value;
					this.SendPropertyChanged("LabourTime");
				}
			}
		}

		/// <summary>
		/// IsDbGenerated with IDENTITY makes LINQ to SQL leave this column out of the INSERT, and
		/// AutoSync.OnInsert reads the new identity back into _ID afterwards, so a new object
		/// reports 0 until SubmitChanges. IsPrimaryKey makes this the value the DataContext uses to
		/// identify the row in its identity cache and in UPDATE and DELETE statements.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The equality check still applies here; assigning the current ID raises nothing.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Same byte-wise comparison and conflict-check exclusion as the other Image columns.
		/// </summary>
		[Column(Storage="_Thumbnail", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public Binary Thumbnail
		{
			get
			{
				return this._Thumbnail;
			}
			set
			{
				if ((this._Thumbnail != value))
				{
					this.SendPropertyChanging();
					this._Thumbnail = value;
					this.SendPropertyChanged("Thumbnail");
				}
			}
		}

		/// <summary>
		/// Bit NOT NULL maps to a plain bool, which is false in a new instance and is stored that
		/// way unless it is set.
		/// </summary>
		[Column(Storage="_IsWholesale", DbType="Bit NOT NULL")]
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

		/// <summary>
		/// Decimal(18,2) keeps two places after the point, so a markup held here reads back with at
		/// most two decimals.
		/// </summary>
		[Column(Storage="_MarkUpPerc", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> MarkUpPerc
		{
			get
			{
				return this._MarkUpPerc;
			}
			set
			{
				if ((this._MarkUpPerc != value))
				{
					this.SendPropertyChanging();
					this._MarkUpPerc = value;
					this.SendPropertyChanged("MarkUpPerc");
				}
			}
		}
		
		/// <summary>
		/// A nullable double, so null and 0 are different states for this count.
		/// </summary>
		[Column(Storage="_Counted", DbType="Float")]
		public System.Nullable<double> Counted
		{
			get
			{
				return this._Counted;
			}
			set
			{
				if ((this._Counted != value))
				{
					this.SendPropertyChanging();
					this._Counted = value;
					this.SendPropertyChanged("Counted");
				}
			}
		}

		[Column(Storage="_Deleted", DbType="Bit NOT NULL")]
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

		[Column(Storage="_PublishWeb", DbType="Bit NOT NULL")]
		public bool PublishWeb
		{
			get
			{
				return this._PublishWeb;
			}
			set
			{
				if ((this._PublishWeb != value))
				{
					this.SendPropertyChanging();
					this._PublishWeb = value;
					this.SendPropertyChanged("PublishWeb");
				}
			}
		}

		/// <summary>
		/// Float NOT NULL maps to a plain double, which starts at 0 in a new instance.
		/// </summary>
		[Column(Storage="_WebPrice", DbType="Float NOT NULL")]
		public double WebPrice
		{
			get
			{
				return this._WebPrice;
			}
			set
			{
				// For a plain double, NaN != NaN is true, so storing NaN again raises both events
				// each time. In contrast, 0.0 and -0.0 compare equal, so switching between them
				// raises none.
				if ((this._WebPrice != value))
				{
					this.SendPropertyChanging();
					this._WebPrice = value;
					this.SendPropertyChanged("WebPrice");
				}
			}
		}

		[Column(Storage="_WebUploaded", DbType="Bit NOT NULL")]
		public bool WebUploaded
		{
			get
			{
				return this._WebUploaded;
			}
			set
			{
				if ((this._WebUploaded != value))
				{
					this.SendPropertyChanging();
					this._WebUploaded = value;
					this.SendPropertyChanged("WebUploaded");
				}
			}
		}

		[Column(Storage="_WebActive", DbType="Bit NOT NULL")]
		public bool WebActive
		{
			get
			{
				return this._WebActive;
			}
			set
			{
				if ((this._WebActive != value))
				{
					this.SendPropertyChanging();
					this._WebActive = value;
					this.SendPropertyChanged("WebActive");
				}
			}
		}

		/// <summary>
		/// An int, while OnHandQty is a double? column, so only whole quantities fit here.
		/// </summary>
		[Column(Storage="_LastWebOHQty", DbType="Int NOT NULL")]
		public int LastWebOHQty
		{
			get
			{
				return this._LastWebOHQty;
			}
			set
			{
				if ((this._LastWebOHQty != value))
				{
					this.SendPropertyChanging();
					this._LastWebOHQty = value;
					this.SendPropertyChanged("LastWebOHQty");
				}
			}
		}

		/// <summary>
		/// Another non-nullable DateTime; see the note on the DateTime fields about the value a new
		/// instance starts with.
		/// </summary>
		[Column(Storage="_DateFromWeb", DbType="DateTime NOT NULL")]
		public System.DateTime DateFromWeb
		{
			get
			{
				return this._DateFromWeb;
			}
			set
			{
				if ((this._DateFromWeb != value))
				{
					this.SendPropertyChanging();
					this._DateFromWeb = value;
					this.SendPropertyChanged("DateFromWeb");
				}
			}
		}

		[Column(Storage="_DateFromInv", DbType="DateTime NOT NULL")]
		public System.DateTime DateFromInv
		{
			get
			{
				return this._DateFromInv;
			}
			set
			{
				if ((this._DateFromInv != value))
				{
					this.SendPropertyChanging();
					this._DateFromInv = value;
					this.SendPropertyChanged("DateFromInv");
				}
			}
		}

		[Column(Storage="_Discontinued", DbType="Bit")]
		public System.Nullable<bool> Discontinued
		{
			get
			{
				return this._Discontinued;
			}
			set
			{
				if ((this._Discontinued != value))
				{
					this.SendPropertyChanging();
					this._Discontinued = value;
					this.SendPropertyChanged("Discontinued");
				}
			}
		}

		[Column(Storage="_CommissionPerc", DbType="Float")]
		public System.Nullable<double> CommissionPerc
		{
			get
			{
				return this._CommissionPerc;
			}
			set
			{
				if ((this._CommissionPerc != value))
				{
					this.SendPropertyChanging();
					this._CommissionPerc = value;
					this.SendPropertyChanged("CommissionPerc");
				}
			}
		}

		[Column(Storage="_PayComm", DbType="Int")]
		public System.Nullable<int> PayComm
		{
			get
			{
				return this._PayComm;
			}
			set
			{
				if ((this._PayComm != value))
				{
					this.SendPropertyChanging();
					this._PayComm = value;
					this.SendPropertyChanged("PayComm");
				}
			}
		}

		/// <summary>
		/// The SQL Date type stores no time of day, so a value set with a time part reads back from
		/// the database as midnight of that date.
		/// </summary>
		[Column(Storage="_CommissionDateFrom", DbType="Date")]
		public System.Nullable<System.DateTime> CommissionDateFrom
		{
			get
			{
				return this._CommissionDateFrom;
			}
			set
			{
				if ((this._CommissionDateFrom != value))
				{
					this.SendPropertyChanging();
					this._CommissionDateFrom = value;
					this.SendPropertyChanged("CommissionDateFrom");
				}
			}
		}

		/// <summary>
		/// Uses the same Date column type as CommissionDateFrom, with the time part dropped on
		/// storage.
		/// </summary>
		[Column(Storage="_CommissionDateTo", DbType="Date")]
		public System.Nullable<System.DateTime> CommissionDateTo
		{
			get
			{
				return this._CommissionDateTo;
			}
			set
			{
				if ((this._CommissionDateTo != value))
				{
					this.SendPropertyChanging();
					this._CommissionDateTo = value;
					this.SendPropertyChanged("CommissionDateTo");
				}
			}
		}

		[Column(Storage="_NotTally", DbType="Bit")]
		public System.Nullable<bool> NotTally
		{
			get
			{
				return this._NotTally;
			}
			set
			{
				if ((this._NotTally != value))
				{
					this.SendPropertyChanging();
					this._NotTally = value;
					this.SendPropertyChanged("NotTally");
				}
			}
		}

		/// <summary>
		/// Float NOT NULL, so unlike OnHandQty this quantity cannot be null and starts at 0.
		/// </summary>
		[Column(Storage="_ConsOHQty", DbType="Float NOT NULL")]
		public double ConsOHQty
		{
			get
			{
				return this._ConsOHQty;
			}
			set
			{
				if ((this._ConsOHQty != value))
				{
					this.SendPropertyChanging();
					this._ConsOHQty = value;
					this.SendPropertyChanged("ConsOHQty");
				}
			}
		}

		[Column(Storage="_ConsOOQty", DbType="Float NOT NULL")]
		public double ConsOOQty
		{
			get
			{
				return this._ConsOOQty;
			}
			set
			{
				if ((this._ConsOOQty != value))
				{
					this.SendPropertyChanging();
					this._ConsOOQty = value;
					this.SendPropertyChanged("ConsOOQty");
				}
			}
		}

		[Column(Storage="_Posted", DbType="Bit NOT NULL")]
		public bool Posted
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

		/// <summary>
		/// The DbType carries NOT NULL and CanBeNull=false, and a new instance starts with this
		/// field null, so TaxType must be set before the row can be inserted.
		/// </summary>
		[Column(Storage="_TaxType", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string TaxType
		{
			get
			{
				return this._TaxType;
			}
			set
			{
				if ((this._TaxType != value))
				{
					this.SendPropertyChanging();
					this._TaxType = value;
					this.SendPropertyChanged("TaxType");
				}
			}
		}

		[Column(Storage="_Units", DbType="Float NOT NULL")]
		public double Units
		{
			get
			{
				return this._Units;
			}
			set
			{
				if ((this._Units != value))
				{
					this.SendPropertyChanging();
					this._Units = value;
					this.SendPropertyChanged("Units");
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) has no length limit, and unlike the NText columns it keeps the default
		/// update check, so its loaded value takes part in conflict detection.
		/// </summary>
		[Column(Storage="_FAAction", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._FAAction = value;
					this.SendPropertyChanged("FAAction");
				}
			}
		}

		/// <summary>
		/// Non-nullable like FAAction; the value must be set before insert and may be at most 150
		/// characters.
		/// </summary>
		[Column(Storage="_FAType", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string FAType
		{
			get
			{
				return this._FAType;
			}
			set
			{
				if ((this._FAType != value))
				{
					this.SendPropertyChanging();
					this._FAType = value;
					this.SendPropertyChanged("FAType");
				}
			}
		}

		/// <summary>
		/// Int NOT NULL maps to a plain int, which starts at 0.
		/// </summary>
		[Column(Storage="_FACalibreCode", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._FACalibreCode = value;
					this.SendPropertyChanged("FACalibreCode");
				}
			}
		}

		/// <summary>
		/// Same non-null rule as FAType, also limited to 150 characters.
		/// </summary>
		[Column(Storage="_FAModel", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string FAModel
		{
			get
			{
				return this._FAModel;
			}
			set
			{
				if ((this._FAModel != value))
				{
					this.SendPropertyChanging();
					this._FAModel = value;
					this.SendPropertyChanged("FAModel");
				}
			}
		}

		[Column(Storage="_LastActionDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastActionDate
		{
			get
			{
				return this._LastActionDate;
			}
			set
			{
				if ((this._LastActionDate != value))
				{
					this.SendPropertyChanging();
					this._LastActionDate = value;
					this.SendPropertyChanged("LastActionDate");
				}
			}
		}

		/// <summary>
		/// A plain bool over a Bit NOT NULL column, false until it is set.
		/// </summary>
		[Column(Storage="_MasterAction", DbType="Bit NOT NULL")]
		public bool MasterAction
		{
			get
			{
				return this._MasterAction;
			}
			set
			{
				if ((this._MasterAction != value))
				{
					this.SendPropertyChanging();
					this._MasterAction = value;
					this.SendPropertyChanged("MasterAction");
				}
			}
		}

		[Column(Storage="_BarcodeChanged", DbType="Bit NOT NULL")]
		public bool BarcodeChanged
		{
			get
			{
				return this._BarcodeChanged;
			}
			set
			{
				if ((this._BarcodeChanged != value))
				{
					this.SendPropertyChanging();
					this._BarcodeChanged = value;
					this.SendPropertyChanged("BarcodeChanged");
				}
			}
		}

		[Column(Storage="_SellingChanged", DbType="Bit NOT NULL")]
		public bool SellingChanged
		{
			get
			{
				return this._SellingChanged;
			}
			set
			{
				if ((this._SellingChanged != value))
				{
					this.SendPropertyChanging();
					this._SellingChanged = value;
					this.SendPropertyChanged("SellingChanged");
				}
			}
		}

		[Column(Storage="_ItemcodeChanged", DbType="Bit NOT NULL")]
		public bool ItemcodeChanged
		{
			get
			{
				return this._ItemcodeChanged;
			}
			set
			{
				if ((this._ItemcodeChanged != value))
				{
					this.SendPropertyChanging();
					this._ItemcodeChanged = value;
					this.SendPropertyChanged("ItemcodeChanged");
				}
			}
		}

		/// <summary>
		/// NOT NULL with CanBeNull=false, and null in a new instance, so it needs a value before
		/// insert; at most 100 characters.
		/// </summary>
		[Column(Storage="_ItemcodeFrom", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ItemcodeFrom
		{
			get
			{
				return this._ItemcodeFrom;
			}
			set
			{
				if ((this._ItemcodeFrom != value))
				{
					this.SendPropertyChanging();
					this._ItemcodeFrom = value;
					this.SendPropertyChanged("ItemcodeFrom");
				}
			}
		}

		/// <summary>
		/// Joins this row's PartNumber to InventoryAssembly.AssPartNumber. An EntitySet loads its
		/// rows when first enumerated if the object came from a DataContext with deferred loading
		/// enabled.
		/// </summary>
		[Association(Name="Inventory_InventoryAssembly", Storage="_InventoryAssemblies", ThisKey="PartNumber", OtherKey="AssPartNumber")]
		public EntitySet<InventoryAssembly> InventoryAssemblies
		{
			get
			{
				return this._InventoryAssemblies;
			}
			set
			{
				// Assign replaces the set's contents with the given items while keeping the same
				// EntitySet object, so the attach and detach handlers run for the items that come
				// and go.
				this._InventoryAssemblies.Assign(value);
			}
		}

		/// <summary>
		/// Joins PartNumber to InventoryWarehouse.PartNumber, one set entry per matching warehouse
		/// row.
		/// </summary>
		[Association(Name="Inventory_InventoryWarehouse", Storage="_InventoryWarehouses", ThisKey="PartNumber", OtherKey="PartNumber")]
		public EntitySet<InventoryWarehouse> InventoryWarehouses
		{
			get
			{
				return this._InventoryWarehouses;
			}
			set
			{
				// Copies into the existing set through Assign, like the other association setters.
				this._InventoryWarehouses.Assign(value);
			}
		}

		/// <summary>
		/// Joins PartNumber to InventoryAlia.Itemcode.
		/// </summary>
		[Association(Name="Inventory_InventoryAlia", Storage="_InventoryAlias", ThisKey="PartNumber", OtherKey="Itemcode")]
		public EntitySet<InventoryAlia> InventoryAlias
		{
			get
			{
				return this._InventoryAlias;
			}
			set
			{
				this._InventoryAlias.Assign(value);
			}
		}

		/// <summary>
		/// Joins PartNumber to InventoryColour.Itemcode.
		/// </summary>
		[Association(Name="Inventory_InventoryColour", Storage="_InventoryColours", ThisKey="PartNumber", OtherKey="Itemcode")]
		public EntitySet<InventoryColour> InventoryColours
		{
			get
			{
				return this._InventoryColours;
			}
			set
			{
				this._InventoryColours.Assign(value);
			}
		}

		/// <summary>
		/// Joins PartNumber to InventorySize.Itemcode.
		/// </summary>
		[Association(Name="Inventory_InventorySize", Storage="_InventorySizes", ThisKey="PartNumber", OtherKey="Itemcode")]
		public EntitySet<InventorySize> InventorySizes
		{
			get
			{
				return this._InventorySizes;
			}
			set
			{
				this._InventorySizes.Assign(value);
			}
		}

		/// <summary>
		/// Joins PartNumber to InventoryVarCost.PartNumber.
		/// </summary>
		[Association(Name="Inventory_InventoryVarCost", Storage="_InventoryVarCosts", ThisKey="PartNumber", OtherKey="PartNumber")]
		public EntitySet<InventoryVarCost> InventoryVarCosts
		{
			get
			{
				return this._InventoryVarCosts;
			}
			set
			{
				// Replaces the contents through Assign so the varcost handlers run for each item
				// added or removed.
				this._InventoryVarCosts.Assign(value);
			}
		}

		/// <summary>
		/// Raised with the shared empty-name arguments before any column write or any change to a
		/// child collection.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after a column write, with the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

	
		/// <summary>
		/// Does nothing when no handler is subscribed. It is virtual, so a subclass can change how
		/// the notice is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments on each call because the property name differs each time, unlike
		/// the shared PropertyChanging arguments.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Called by the EntitySet when an item is added. PropertyChanging first marks this entity
		/// as about to change, and then the child's back reference is pointed here; what the
		/// child's Inventory setter does with that reference is defined in its own class.
		/// </summary>
		private void attach_InventoryAssemblies(InventoryAssembly entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when an item is removed. It notifies first, then clears the
		/// child's back reference.
		/// </summary>
		private void detach_InventoryAssemblies(InventoryAssembly entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = null;
		}

		/// <summary>
		/// Same two steps as attach_InventoryAssemblies, applied to warehouse rows.
		/// </summary>
		private void attach_InventoryWarehouses(InventoryWarehouse entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = this;
		}
		
		/// <summary>
		/// Clears the warehouse row's back reference after the change notice.
		/// </summary>
		private void detach_InventoryWarehouses(InventoryWarehouse entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = null;
		}

		/// <summary>
		/// Points an added alias row at this Inventory after the change notice.
		/// </summary>
		private void attach_InventoryAlias(InventoryAlia entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = this;
		}
		
		/// <summary>
		/// Clears a removed alias row's back reference after the change notice.
		/// </summary>
		private void detach_InventoryAlias(InventoryAlia entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = null;
		}

		/// <summary>
		/// Points an added colour row at this Inventory after the change notice.
		/// </summary>
		private void attach_InventoryColours(InventoryColour entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = this;
		}
		
		/// <summary>
		/// Clears a removed colour row's back reference after the change notice.
		/// </summary>
		private void detach_InventoryColours(InventoryColour entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = null;
		}

		/// <summary>
		/// Points an added size row at this Inventory after the change notice.
		/// </summary>
		private void attach_InventorySizes(InventorySize entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = this;
		}
		
		/// <summary>
		/// Clears a removed size row's back reference after the change notice.
		/// </summary>
		private void detach_InventorySizes(InventorySize entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = null;
		}

		/// <summary>
		/// Points an added varcost row at this Inventory after the change notice.
		/// </summary>
		private void attach_InventoryVarCosts(InventoryVarCost entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = this;
		}
		
		/// <summary>
		/// Clears a removed varcost row's back reference after the change notice, which ends the
		/// last of the six handler pairs the constructor registers.
		/// </summary>
		private void detach_InventoryVarCosts(InventoryVarCost entity)
		{
			this.SendPropertyChanging();
			entity.Inventory = null;
		}
	}
}
