#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The Table attribute binds this class to dbo.InventoryWarehouse, so each instance a
	/// DataContext returns or inserts stands for exactly one row there. Implementing both
	/// notification interfaces lets the DataContext's change tracker learn of edits from events
	/// rather than by comparing every column against a saved copy at submit time.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryWarehouse")]
	public class InventoryWarehouse : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing field for the PartNumber column and also the foreign key value named by the
		/// association on Inventory. Two code paths write it: the PartNumber setter, and the
		/// Inventory setter, which assigns it directly and raises no PartNumber notification.
		/// </summary>
		private string _PartNumber;
		
		/// <summary>
		/// Backing field for the WareHouse column; nothing in this class checks or normalises the
		/// text stored here.
		/// </summary>
		private string _WareHouse;
		
		/// <summary>
		/// Nullable because the Float column allows NULL; null here means the row holds NULL, which
		/// is distinct from a stored 0.0.
		/// </summary>
		private System.Nullable<double> _OnHandQty;
		
		private System.Nullable<double> _OnOrderQty;
		
		private System.Nullable<double> _LastReceivedCost;
		
		private string _Location;
		
		/// <summary>
		/// A smallint column mapped as a nullable short, so it carries three states: null, zero and
		/// any non-zero value; this class gives none of them a meaning.
		/// </summary>
		private System.Nullable<short> _Active;
		
		/// <summary>
		/// Primary key storage. For a new object it stays 0 until the row is inserted and the
		/// database's identity value is read back into it.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// First of thirteen non-nullable double fields, _CostThis01 through _CostThis13. On a new
		/// object they all start at 0.0, so an insert writes zeros to every NOT NULL Float column
		/// the caller leaves unset.
		/// </summary>
		private double _CostThis01;
		
		private double _CostThis02;
		
		private double _CostThis03;
		
		private double _CostThis04;
		
		private double _CostThis05;
		
		private double _CostThis06;
		
		private double _CostThis07;
		
		private double _CostThis08;
		
		private double _CostThis09;
		
		private double _CostThis10;
		
		private double _CostThis11;
		
		private double _CostThis12;
		
		private double _CostThis13;
		
		/// <summary>
		/// Thirteen non-nullable double fields, _QtyBuyThis01 through _QtyBuyThis13, numbered the
		/// same way as the _CostThis group.
		/// </summary>
		private double _QtyBuyThis01;
		
		private double _QtyBuyThis02;
		
		private double _QtyBuyThis03;
		
		private double _QtyBuyThis04;
		
		private double _QtyBuyThis05;
		
		private double _QtyBuyThis06;
		
		private double _QtyBuyThis07;
		
		private double _QtyBuyThis08;
		
		private double _QtyBuyThis09;
		
		private double _QtyBuyThis10;
		
		private double _QtyBuyThis11;
		
		private double _QtyBuyThis12;
		
		private double _QtyBuyThis13;
		
		/// <summary>
		/// Thirteen non-nullable double fields, _QtyAdjustThis01 through _QtyAdjustThis13; nothing
		/// here requires them to be positive, so negative values pass straight through to the
		/// column.
		/// </summary>
		private double _QtyAdjustThis01;
		
		private double _QtyAdjustThis02;
		
		private double _QtyAdjustThis03;
		
		private double _QtyAdjustThis04;
		
		private double _QtyAdjustThis05;
		
		private double _QtyAdjustThis06;
		
		private double _QtyAdjustThis07;
		
		private double _QtyAdjustThis08;
		
		private double _QtyAdjustThis09;
		
		private double _QtyAdjustThis10;
		
		private double _QtyAdjustThis11;
		
		private double _QtyAdjustThis12;
		
		private double _QtyAdjustThis13;
		
		/// <summary>
		/// Thirteen non-nullable double fields, _QtySellThis01 through _QtySellThis13, each backing
		/// one NOT NULL Float column.
		/// </summary>
		private double _QtySellThis01;
		
		private double _QtySellThis02;
		
		private double _QtySellThis03;
		
		private double _QtySellThis04;
		
		private double _QtySellThis05;
		
		private double _QtySellThis06;
		
		private double _QtySellThis07;
		
		private double _QtySellThis08;
		
		private double _QtySellThis09;
		
		private double _QtySellThis10;
		
		private double _QtySellThis11;
		
		private double _QtySellThis12;
		
		private double _QtySellThis13;
		
		/// <summary>
		/// Thirteen non-nullable double fields, _AmtSellThis01 through _AmtSellThis13; they share
		/// the numbering of the other "This" groups but are separate columns, and no code here
		/// keeps any group in step with another.
		/// </summary>
		private double _AmtSellThis01;
		
		private double _AmtSellThis02;
		
		private double _AmtSellThis03;
		
		private double _AmtSellThis04;
		
		private double _AmtSellThis05;
		
		private double _AmtSellThis06;
		
		private double _AmtSellThis07;
		
		private double _AmtSellThis08;
		
		private double _AmtSellThis09;
		
		private double _AmtSellThis10;
		
		private double _AmtSellThis11;
		
		private double _AmtSellThis12;
		
		private double _AmtSellThis13;
		
		/// <summary>
		/// Five single non-nullable fields, _CostLast through _AmtSellLast, carry no numeric
		/// suffix. They are distinct from the suffixed _QtyBuyLast01 and _QtySellLast01 series
		/// declared further down.
		/// </summary>
		private double _CostLast;
		
		private double _QtyBuyLast;
		
		private double _QtyAdjustLast;
		
		private double _QtySellLast;
		
		private double _AmtSellLast;
		
		/// <summary>
		/// Backing field for a NOT NULL bit column. Setting it only changes the stored value; this
		/// class does not hide, filter or remove rows where it is true.
		/// </summary>
		private bool _Deleted;
		
		/// <summary>
		/// First of twelve nullable double fields, _ReceivedLast01 through _ReceivedLast12. Unlike
		/// the thirteen-member "This" groups above, this group and the next three have twelve
		/// members and allow NULL.
		/// </summary>
		private System.Nullable<double> _ReceivedLast01;
		
		private System.Nullable<double> _ReceivedLast02;
		
		private System.Nullable<double> _ReceivedLast03;
		
		private System.Nullable<double> _ReceivedLast04;
		
		private System.Nullable<double> _ReceivedLast05;
		
		private System.Nullable<double> _ReceivedLast06;
		
		private System.Nullable<double> _ReceivedLast07;
		
		private System.Nullable<double> _ReceivedLast08;
		
		private System.Nullable<double> _ReceivedLast09;
		
		private System.Nullable<double> _ReceivedLast10;
		
		private System.Nullable<double> _ReceivedLast11;
		
		private System.Nullable<double> _ReceivedLast12;
		
		/// <summary>
		/// Twelve nullable double fields, _ReceivedThis01 through _ReceivedThis12; a new object
		/// leaves them all null, so an insert writes NULL unless the caller sets them.
		/// </summary>
		private System.Nullable<double> _ReceivedThis01;
		
		private System.Nullable<double> _ReceivedThis02;
		
		private System.Nullable<double> _ReceivedThis03;
		
		private System.Nullable<double> _ReceivedThis04;
		
		private System.Nullable<double> _ReceivedThis05;
		
		private System.Nullable<double> _ReceivedThis06;
		
		private System.Nullable<double> _ReceivedThis07;
		
		private System.Nullable<double> _ReceivedThis08;
		
		private System.Nullable<double> _ReceivedThis09;
		
		private System.Nullable<double> _ReceivedThis10;
		
		private System.Nullable<double> _ReceivedThis11;
		
		private System.Nullable<double> _ReceivedThis12;
		
		/// <summary>
		/// Twelve nullable double fields, _SalesLast01 through _SalesLast12, backing nullable Float
		/// columns.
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
		
		/// <summary>
		/// Twelve nullable double fields, _SalesThis01 through _SalesThis12; these columns are
		/// separate from the non-nullable _QtySellThis and _AmtSellThis series.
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
		
		/// <summary>
		/// Nullable date and time for the DateOHUpdated column; it stays null on a new object and
		/// nothing in this class updates it when OnHandQty changes.
		/// </summary>
		private System.Nullable<System.DateTime> _DateOHUpdated;
		
		/// <summary>
		/// Twelve non-nullable double fields, _QtyBuyLast01 through _QtyBuyLast12. These are
		/// separate columns from the unsuffixed _QtyBuyLast field, so code that writes one does not
		/// affect the other.
		/// </summary>
		private double _QtyBuyLast01;
		
		private double _QtyBuyLast02;
		
		private double _QtyBuyLast03;
		
		private double _QtyBuyLast04;
		
		private double _QtyBuyLast05;
		
		private double _QtyBuyLast06;
		
		private double _QtyBuyLast07;
		
		private double _QtyBuyLast08;
		
		private double _QtyBuyLast09;
		
		private double _QtyBuyLast10;
		
		private double _QtyBuyLast11;
		
		private double _QtyBuyLast12;
		
		/// <summary>
		/// Twelve non-nullable double fields, _QtySellLast01 through _QtySellLast12, also separate
		/// from the unsuffixed _QtySellLast.
		/// </summary>
		private double _QtySellLast01;
		
		private double _QtySellLast02;
		
		private double _QtySellLast03;
		
		private double _QtySellLast04;
		
		private double _QtySellLast05;
		
		private double _QtySellLast06;
		
		private double _QtySellLast07;
		
		private double _QtySellLast08;
		
		private double _QtySellLast09;
		
		private double _QtySellLast10;
		
		private double _QtySellLast11;
		
		private double _QtySellLast12;
		
		/// <summary>
		/// Backing field for the NOT NULL ConsOHQty column; it is a separate column from the
		/// nullable _OnHandQty, and no code here derives one from the other.
		/// </summary>
		private double _ConsOHQty;
		
		/// <summary>
		/// Holds the link to the parent Inventory row. Its HasLoadedOrAssignedValue flag drives
		/// both the PartNumber setter's exception and the Inventory setter's guard.
		/// </summary>
		private EntityRef<Inventory> _Inventory;
		
		/// <summary>
		/// Parameterless constructor, needed so that LINQ to SQL can create instances when it
		/// materialises query results.
		/// </summary>
		public InventoryWarehouse()
		{
			// Starts the reference in its default state, with no entity loaded or assigned.
			// HasLoadedOrAssignedValue is therefore false, so PartNumber can be set freely until
			// the link is loaded or assigned.
			this._Inventory = default(EntityRef<Inventory>);
		}
		
		/// <summary>
		/// Maps to an NVarChar(30) column with no NOT NULL, so null is a legal value. The setter
		/// does not check length; only the database enforces the 30-character limit when changes
		/// are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				// String inequality compares contents ordinally and is case-sensitive. Changing
				// "ab1" to "AB1" counts as a change and raises both notifications; assigning an
				// equal string does nothing.
				if ((this._PartNumber != value))
				{
					// After the Inventory link has been loaded or assigned, changing the key
					// directly would leave _PartNumber and the linked Inventory's PartNumber out
					// of step. The setter throws instead, and the key has to be changed by
					// assigning a different Inventory.
					if (this._Inventory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging must come before the write so that the change tracker still
					// sees the old value when it records the object as modified; raising it after
					// the assignment would lose the original.
					this.SendPropertyChanging();
					this._PartNumber = value;
					// The name passed here must match the property name exactly, because listeners
					// such as bindings filter on it; a mismatch would leave them showing stale
					// values.
					this.SendPropertyChanged("PartNumber");
				}
			}
		}
		
		/// <summary>
		/// Also an NVarChar(30) column that allows null. Unlike PartNumber, it takes no part in the
		/// association, so it can change at any time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WareHouse", DbType="NVarChar(30)")]
		public string WareHouse
		{
			get
			{
				return this._WareHouse;
			}
			set
			{
				// An equal string assigned again raises no events. A null replaced by an empty
				// string, or the other way round, counts as a change.
				if ((this._WareHouse != value))
				{
					this.SendPropertyChanging();
					this._WareHouse = value;
					this.SendPropertyChanged("WareHouse");
				}
			}
		}
		
		/// <summary>
		/// Nullable Float column. A DataContext writes this value back only when the setter below
		/// has reported a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnHandQty", DbType="Float")]
		public System.Nullable<double> OnHandQty
		{
			get
			{
				return this._OnHandQty;
			}
			set
			{
				// Lifted comparison on nullable doubles: null against null counts as equal, and
				// null against any number, even 0.0, counts as different. Changing 5.0 to null
				// therefore raises both events.
				if ((this._OnHandQty != value))
				{
					this.SendPropertyChanging();
					this._OnHandQty = value;
					this.SendPropertyChanged("OnHandQty");
				}
			}
		}
		
		/// <summary>
		/// Nullable Float column with the same setter rules as OnHandQty; this class does not
		/// relate it to the on-hand figure.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnOrderQty", DbType="Float")]
		public System.Nullable<double> OnOrderQty
		{
			get
			{
				return this._OnOrderQty;
			}
			set
			{
				// No range check applies, so negative quantities are stored as given.
				if ((this._OnOrderQty != value))
				{
					this.SendPropertyChanging();
					this._OnOrderQty = value;
					this.SendPropertyChanged("OnOrderQty");
				}
			}
		}
		
		/// <summary>
		/// Nullable Float column; a double is binary floating point, so a cost such as 0.1 is
		/// stored as the nearest double and not exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReceivedCost", DbType="Float")]
		public System.Nullable<double> LastReceivedCost
		{
			get
			{
				return this._LastReceivedCost;
			}
			set
			{
				// Assigning a value that differs only in its last binary digits still counts as a
				// change, because the comparison is exact.
				if ((this._LastReceivedCost != value))
				{
					this.SendPropertyChanging();
					this._LastReceivedCost = value;
					this.SendPropertyChanged("LastReceivedCost");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(30) column that allows null; as with the other strings, the length is not
		/// checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NVarChar(30)")]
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
		
		/// <summary>
		/// Nullable SmallInt column. The value is stored as given; any value the short type can
		/// hold is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="SmallInt")]
		public System.Nullable<short> Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				// Lifted short comparison: setting 1 when the field already holds 1 does nothing,
				// while setting null over 0 raises both events.
				if ((this._Active != value))
				{
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
				}
			}
		}
		
		/// <summary>
		/// Identity primary key. IsDbGenerated makes the database supply the value on insert, and
		/// AutoSync.OnInsert reads it back into _ID after the insert, so after SubmitChanges a new
		/// object holds its real key instead of 0.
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
				// The setter goes through change notification like the others. Because
				// IsDbGenerated hands the value to the database, a number set here before insert
				// is replaced by the identity value read back afterwards.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// First property of the thirteen-member CostThis group; all thirteen map to Float NOT NULL
		/// columns, so a NULL in any of them cannot be read into a non-nullable double.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis01", DbType="Float NOT NULL")]
		public double CostThis01
		{
			get
			{
				return this._CostThis01;
			}
			set
			{
				// For doubles, NaN never equals NaN, so assigning NaN when the field already holds
				// NaN still passes this test and raises both events; every other repeated value is
				// skipped.
				if ((this._CostThis01 != value))
				{
					// One PropertyChanging and one PropertyChanged are raised per changed
					// property, so setting all thirteen CostThis values in turn raises thirteen
					// pairs.
					this.SendPropertyChanging();
					this._CostThis01 = value;
					this.SendPropertyChanged("CostThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis02", DbType="Float NOT NULL")]
		public double CostThis02
		{
			get
			{
				return this._CostThis02;
			}
			set
			{
				if ((this._CostThis02 != value))
				{
					this.SendPropertyChanging();
					this._CostThis02 = value;
					this.SendPropertyChanged("CostThis02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis03", DbType="Float NOT NULL")]
		public double CostThis03
		{
			get
			{
				return this._CostThis03;
			}
			set
			{
				if ((this._CostThis03 != value))
				{
					this.SendPropertyChanging();
					this._CostThis03 = value;
					this.SendPropertyChanged("CostThis03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis04", DbType="Float NOT NULL")]
		public double CostThis04
		{
			get
			{
				return this._CostThis04;
			}
			set
			{
				if ((this._CostThis04 != value))
				{
					this.SendPropertyChanging();
					this._CostThis04 = value;
					this.SendPropertyChanged("CostThis04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis05", DbType="Float NOT NULL")]
		public double CostThis05
		{
			get
			{
				return this._CostThis05;
			}
			set
			{
				if ((this._CostThis05 != value))
				{
					this.SendPropertyChanging();
					this._CostThis05 = value;
					this.SendPropertyChanged("CostThis05");
				}
			}
		}
		
		/// <summary>
		/// CostThis06, like every member of the group, is independent; writing it does not
		/// recompute or check the other twelve.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis06", DbType="Float NOT NULL")]
		public double CostThis06
		{
			get
			{
				return this._CostThis06;
			}
			set
			{
				if ((this._CostThis06 != value))
				{
					this.SendPropertyChanging();
					this._CostThis06 = value;
					this.SendPropertyChanged("CostThis06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis07", DbType="Float NOT NULL")]
		public double CostThis07
		{
			get
			{
				return this._CostThis07;
			}
			set
			{
				if ((this._CostThis07 != value))
				{
					this.SendPropertyChanging();
					this._CostThis07 = value;
					this.SendPropertyChanged("CostThis07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis08", DbType="Float NOT NULL")]
		public double CostThis08
		{
			get
			{
				return this._CostThis08;
			}
			set
			{
				if ((this._CostThis08 != value))
				{
					this.SendPropertyChanging();
					this._CostThis08 = value;
					this.SendPropertyChanged("CostThis08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis09", DbType="Float NOT NULL")]
		public double CostThis09
		{
			get
			{
				return this._CostThis09;
			}
			set
			{
				if ((this._CostThis09 != value))
				{
					this.SendPropertyChanging();
					this._CostThis09 = value;
					this.SendPropertyChanged("CostThis09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis10", DbType="Float NOT NULL")]
		public double CostThis10
		{
			get
			{
				return this._CostThis10;
			}
			set
			{
				if ((this._CostThis10 != value))
				{
					this.SendPropertyChanging();
					this._CostThis10 = value;
					this.SendPropertyChanged("CostThis10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis11", DbType="Float NOT NULL")]
		public double CostThis11
		{
			get
			{
				return this._CostThis11;
			}
			set
			{
				if ((this._CostThis11 != value))
				{
					this.SendPropertyChanging();
					this._CostThis11 = value;
					this.SendPropertyChanged("CostThis11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis12", DbType="Float NOT NULL")]
		public double CostThis12
		{
			get
			{
				return this._CostThis12;
			}
			set
			{
				if ((this._CostThis12 != value))
				{
					this.SendPropertyChanging();
					this._CostThis12 = value;
					this.SendPropertyChanged("CostThis12");
				}
			}
		}
		
		/// <summary>
		/// Last member of the CostThis group; the thirteenth slot has no partner in the
		/// twelve-member Received and Sales groups.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostThis13", DbType="Float NOT NULL")]
		public double CostThis13
		{
			get
			{
				return this._CostThis13;
			}
			set
			{
				if ((this._CostThis13 != value))
				{
					this.SendPropertyChanging();
					this._CostThis13 = value;
					this.SendPropertyChanged("CostThis13");
				}
			}
		}
		
		/// <summary>
		/// First of the thirteen QtyBuyThis properties, each mapped to a Float NOT NULL column and
		/// backed by the field with the same name plus a leading underscore.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis01", DbType="Float NOT NULL")]
		public double QtyBuyThis01
		{
			get
			{
				return this._QtyBuyThis01;
			}
			set
			{
				// The comparison is exact double inequality, so 0.0 and -0.0 count as equal and
				// assigning one over the other raises no events.
				if ((this._QtyBuyThis01 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis01 = value;
					this.SendPropertyChanged("QtyBuyThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis02", DbType="Float NOT NULL")]
		public double QtyBuyThis02
		{
			get
			{
				return this._QtyBuyThis02;
			}
			set
			{
				if ((this._QtyBuyThis02 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis02 = value;
					this.SendPropertyChanged("QtyBuyThis02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis03", DbType="Float NOT NULL")]
		public double QtyBuyThis03
		{
			get
			{
				return this._QtyBuyThis03;
			}
			set
			{
				if ((this._QtyBuyThis03 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis03 = value;
					this.SendPropertyChanged("QtyBuyThis03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis04", DbType="Float NOT NULL")]
		public double QtyBuyThis04
		{
			get
			{
				return this._QtyBuyThis04;
			}
			set
			{
				if ((this._QtyBuyThis04 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis04 = value;
					this.SendPropertyChanged("QtyBuyThis04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis05", DbType="Float NOT NULL")]
		public double QtyBuyThis05
		{
			get
			{
				return this._QtyBuyThis05;
			}
			set
			{
				if ((this._QtyBuyThis05 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis05 = value;
					this.SendPropertyChanged("QtyBuyThis05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis06", DbType="Float NOT NULL")]
		public double QtyBuyThis06
		{
			get
			{
				return this._QtyBuyThis06;
			}
			set
			{
				if ((this._QtyBuyThis06 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis06 = value;
					this.SendPropertyChanged("QtyBuyThis06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis07", DbType="Float NOT NULL")]
		public double QtyBuyThis07
		{
			get
			{
				return this._QtyBuyThis07;
			}
			set
			{
				if ((this._QtyBuyThis07 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis07 = value;
					this.SendPropertyChanged("QtyBuyThis07");
				}
			}
		}
		
		/// <summary>
		/// QtyBuyThis08 follows the same exact-comparison setter; nothing links it to QtyBuyThis07
		/// or QtyBuyThis09.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis08", DbType="Float NOT NULL")]
		public double QtyBuyThis08
		{
			get
			{
				return this._QtyBuyThis08;
			}
			set
			{
				if ((this._QtyBuyThis08 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis08 = value;
					this.SendPropertyChanged("QtyBuyThis08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis09", DbType="Float NOT NULL")]
		public double QtyBuyThis09
		{
			get
			{
				return this._QtyBuyThis09;
			}
			set
			{
				if ((this._QtyBuyThis09 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis09 = value;
					this.SendPropertyChanged("QtyBuyThis09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis10", DbType="Float NOT NULL")]
		public double QtyBuyThis10
		{
			get
			{
				return this._QtyBuyThis10;
			}
			set
			{
				if ((this._QtyBuyThis10 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis10 = value;
					this.SendPropertyChanged("QtyBuyThis10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis11", DbType="Float NOT NULL")]
		public double QtyBuyThis11
		{
			get
			{
				return this._QtyBuyThis11;
			}
			set
			{
				if ((this._QtyBuyThis11 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis11 = value;
					this.SendPropertyChanged("QtyBuyThis11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis12", DbType="Float NOT NULL")]
		public double QtyBuyThis12
		{
			get
			{
				return this._QtyBuyThis12;
			}
			set
			{
				if ((this._QtyBuyThis12 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis12 = value;
					this.SendPropertyChanged("QtyBuyThis12");
				}
			}
		}
		
		/// <summary>
		/// Last of the QtyBuyThis group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyThis13", DbType="Float NOT NULL")]
		public double QtyBuyThis13
		{
			get
			{
				return this._QtyBuyThis13;
			}
			set
			{
				if ((this._QtyBuyThis13 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyThis13 = value;
					this.SendPropertyChanged("QtyBuyThis13");
				}
			}
		}
		
		/// <summary>
		/// First of the thirteen QtyAdjustThis properties; they map to NOT NULL Float columns and
		/// accept any double, including negative values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis01", DbType="Float NOT NULL")]
		public double QtyAdjustThis01
		{
			get
			{
				return this._QtyAdjustThis01;
			}
			set
			{
				if ((this._QtyAdjustThis01 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis01 = value;
					this.SendPropertyChanged("QtyAdjustThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis02", DbType="Float NOT NULL")]
		public double QtyAdjustThis02
		{
			get
			{
				return this._QtyAdjustThis02;
			}
			set
			{
				if ((this._QtyAdjustThis02 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis02 = value;
					this.SendPropertyChanged("QtyAdjustThis02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis03", DbType="Float NOT NULL")]
		public double QtyAdjustThis03
		{
			get
			{
				return this._QtyAdjustThis03;
			}
			set
			{
				if ((this._QtyAdjustThis03 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis03 = value;
					this.SendPropertyChanged("QtyAdjustThis03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis04", DbType="Float NOT NULL")]
		public double QtyAdjustThis04
		{
			get
			{
				return this._QtyAdjustThis04;
			}
			set
			{
				if ((this._QtyAdjustThis04 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis04 = value;
					this.SendPropertyChanged("QtyAdjustThis04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis05", DbType="Float NOT NULL")]
		public double QtyAdjustThis05
		{
			get
			{
				return this._QtyAdjustThis05;
			}
			set
			{
				if ((this._QtyAdjustThis05 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis05 = value;
					this.SendPropertyChanged("QtyAdjustThis05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis06", DbType="Float NOT NULL")]
		public double QtyAdjustThis06
		{
			get
			{
				return this._QtyAdjustThis06;
			}
			set
			{
				if ((this._QtyAdjustThis06 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis06 = value;
					this.SendPropertyChanged("QtyAdjustThis06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis07", DbType="Float NOT NULL")]
		public double QtyAdjustThis07
		{
			get
			{
				return this._QtyAdjustThis07;
			}
			set
			{
				if ((this._QtyAdjustThis07 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis07 = value;
					this.SendPropertyChanged("QtyAdjustThis07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis08", DbType="Float NOT NULL")]
		public double QtyAdjustThis08
		{
			get
			{
				return this._QtyAdjustThis08;
			}
			set
			{
				if ((this._QtyAdjustThis08 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis08 = value;
					this.SendPropertyChanged("QtyAdjustThis08");
				}
			}
		}
		
		/// <summary>
		/// QtyAdjustThis09, mapped to its own NOT NULL Float column with the shared setter pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis09", DbType="Float NOT NULL")]
		public double QtyAdjustThis09
		{
			get
			{
				return this._QtyAdjustThis09;
			}
			set
			{
				if ((this._QtyAdjustThis09 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis09 = value;
					this.SendPropertyChanged("QtyAdjustThis09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis10", DbType="Float NOT NULL")]
		public double QtyAdjustThis10
		{
			get
			{
				return this._QtyAdjustThis10;
			}
			set
			{
				if ((this._QtyAdjustThis10 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis10 = value;
					this.SendPropertyChanged("QtyAdjustThis10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis11", DbType="Float NOT NULL")]
		public double QtyAdjustThis11
		{
			get
			{
				return this._QtyAdjustThis11;
			}
			set
			{
				if ((this._QtyAdjustThis11 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis11 = value;
					this.SendPropertyChanged("QtyAdjustThis11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis12", DbType="Float NOT NULL")]
		public double QtyAdjustThis12
		{
			get
			{
				return this._QtyAdjustThis12;
			}
			set
			{
				if ((this._QtyAdjustThis12 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis12 = value;
					this.SendPropertyChanged("QtyAdjustThis12");
				}
			}
		}
		
		/// <summary>
		/// Last of the QtyAdjustThis group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustThis13", DbType="Float NOT NULL")]
		public double QtyAdjustThis13
		{
			get
			{
				return this._QtyAdjustThis13;
			}
			set
			{
				if ((this._QtyAdjustThis13 != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustThis13 = value;
					this.SendPropertyChanged("QtyAdjustThis13");
				}
			}
		}
		
		/// <summary>
		/// First of the thirteen QtySellThis properties; the DataContext includes each one in an
		/// update only when its setter has reported a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis01", DbType="Float NOT NULL")]
		public double QtySellThis01
		{
			get
			{
				return this._QtySellThis01;
			}
			set
			{
				// An unchanged assignment returns here without touching the field, so a value read
				// from the database and written back unchanged leaves the row unmodified.
				if ((this._QtySellThis01 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis01 = value;
					this.SendPropertyChanged("QtySellThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis02", DbType="Float NOT NULL")]
		public double QtySellThis02
		{
			get
			{
				return this._QtySellThis02;
			}
			set
			{
				if ((this._QtySellThis02 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis02 = value;
					this.SendPropertyChanged("QtySellThis02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis03", DbType="Float NOT NULL")]
		public double QtySellThis03
		{
			get
			{
				return this._QtySellThis03;
			}
			set
			{
				if ((this._QtySellThis03 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis03 = value;
					this.SendPropertyChanged("QtySellThis03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis04", DbType="Float NOT NULL")]
		public double QtySellThis04
		{
			get
			{
				return this._QtySellThis04;
			}
			set
			{
				if ((this._QtySellThis04 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis04 = value;
					this.SendPropertyChanged("QtySellThis04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis05", DbType="Float NOT NULL")]
		public double QtySellThis05
		{
			get
			{
				return this._QtySellThis05;
			}
			set
			{
				if ((this._QtySellThis05 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis05 = value;
					this.SendPropertyChanged("QtySellThis05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis06", DbType="Float NOT NULL")]
		public double QtySellThis06
		{
			get
			{
				return this._QtySellThis06;
			}
			set
			{
				if ((this._QtySellThis06 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis06 = value;
					this.SendPropertyChanged("QtySellThis06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis07", DbType="Float NOT NULL")]
		public double QtySellThis07
		{
			get
			{
				return this._QtySellThis07;
			}
			set
			{
				if ((this._QtySellThis07 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis07 = value;
					this.SendPropertyChanged("QtySellThis07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis08", DbType="Float NOT NULL")]
		public double QtySellThis08
		{
			get
			{
				return this._QtySellThis08;
			}
			set
			{
				if ((this._QtySellThis08 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis08 = value;
					this.SendPropertyChanged("QtySellThis08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis09", DbType="Float NOT NULL")]
		public double QtySellThis09
		{
			get
			{
				return this._QtySellThis09;
			}
			set
			{
				if ((this._QtySellThis09 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis09 = value;
					this.SendPropertyChanged("QtySellThis09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis10", DbType="Float NOT NULL")]
		public double QtySellThis10
		{
			get
			{
				return this._QtySellThis10;
			}
			set
			{
				if ((this._QtySellThis10 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis10 = value;
					this.SendPropertyChanged("QtySellThis10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis11", DbType="Float NOT NULL")]
		public double QtySellThis11
		{
			get
			{
				return this._QtySellThis11;
			}
			set
			{
				if ((this._QtySellThis11 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis11 = value;
					this.SendPropertyChanged("QtySellThis11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis12", DbType="Float NOT NULL")]
		public double QtySellThis12
		{
			get
			{
				return this._QtySellThis12;
			}
			set
			{
				if ((this._QtySellThis12 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis12 = value;
					this.SendPropertyChanged("QtySellThis12");
				}
			}
		}
		
		/// <summary>
		/// Last of the QtySellThis group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellThis13", DbType="Float NOT NULL")]
		public double QtySellThis13
		{
			get
			{
				return this._QtySellThis13;
			}
			set
			{
				if ((this._QtySellThis13 != value))
				{
					this.SendPropertyChanging();
					this._QtySellThis13 = value;
					this.SendPropertyChanged("QtySellThis13");
				}
			}
		}
		
		/// <summary>
		/// First of the thirteen AmtSellThis properties. Nothing here ties an amount to the
		/// QtySellThis quantity with the same number; the two are written separately.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis01", DbType="Float NOT NULL")]
		public double AmtSellThis01
		{
			get
			{
				return this._AmtSellThis01;
			}
			set
			{
				if ((this._AmtSellThis01 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis01 = value;
					this.SendPropertyChanged("AmtSellThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis02", DbType="Float NOT NULL")]
		public double AmtSellThis02
		{
			get
			{
				return this._AmtSellThis02;
			}
			set
			{
				if ((this._AmtSellThis02 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis02 = value;
					this.SendPropertyChanged("AmtSellThis02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis03", DbType="Float NOT NULL")]
		public double AmtSellThis03
		{
			get
			{
				return this._AmtSellThis03;
			}
			set
			{
				if ((this._AmtSellThis03 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis03 = value;
					this.SendPropertyChanged("AmtSellThis03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis04", DbType="Float NOT NULL")]
		public double AmtSellThis04
		{
			get
			{
				return this._AmtSellThis04;
			}
			set
			{
				if ((this._AmtSellThis04 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis04 = value;
					this.SendPropertyChanged("AmtSellThis04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis05", DbType="Float NOT NULL")]
		public double AmtSellThis05
		{
			get
			{
				return this._AmtSellThis05;
			}
			set
			{
				if ((this._AmtSellThis05 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis05 = value;
					this.SendPropertyChanged("AmtSellThis05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis06", DbType="Float NOT NULL")]
		public double AmtSellThis06
		{
			get
			{
				return this._AmtSellThis06;
			}
			set
			{
				if ((this._AmtSellThis06 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis06 = value;
					this.SendPropertyChanged("AmtSellThis06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis07", DbType="Float NOT NULL")]
		public double AmtSellThis07
		{
			get
			{
				return this._AmtSellThis07;
			}
			set
			{
				if ((this._AmtSellThis07 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis07 = value;
					this.SendPropertyChanged("AmtSellThis07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis08", DbType="Float NOT NULL")]
		public double AmtSellThis08
		{
			get
			{
				return this._AmtSellThis08;
			}
			set
			{
				if ((this._AmtSellThis08 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis08 = value;
					this.SendPropertyChanged("AmtSellThis08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis09", DbType="Float NOT NULL")]
		public double AmtSellThis09
		{
			get
			{
				return this._AmtSellThis09;
			}
			set
			{
				if ((this._AmtSellThis09 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis09 = value;
					this.SendPropertyChanged("AmtSellThis09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis10", DbType="Float NOT NULL")]
		public double AmtSellThis10
		{
			get
			{
				return this._AmtSellThis10;
			}
			set
			{
				if ((this._AmtSellThis10 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis10 = value;
					this.SendPropertyChanged("AmtSellThis10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis11", DbType="Float NOT NULL")]
		public double AmtSellThis11
		{
			get
			{
				return this._AmtSellThis11;
			}
			set
			{
				if ((this._AmtSellThis11 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis11 = value;
					this.SendPropertyChanged("AmtSellThis11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis12", DbType="Float NOT NULL")]
		public double AmtSellThis12
		{
			get
			{
				return this._AmtSellThis12;
			}
			set
			{
				if ((this._AmtSellThis12 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis12 = value;
					this.SendPropertyChanged("AmtSellThis12");
				}
			}
		}
		
		/// <summary>
		/// Last of the AmtSellThis group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellThis13", DbType="Float NOT NULL")]
		public double AmtSellThis13
		{
			get
			{
				return this._AmtSellThis13;
			}
			set
			{
				if ((this._AmtSellThis13 != value))
				{
					this.SendPropertyChanging();
					this._AmtSellThis13 = value;
					this.SendPropertyChanged("AmtSellThis13");
				}
			}
		}
		
		/// <summary>
		/// Unsuffixed CostLast column; it has no numbered counterpart in the Last groups declared
		/// below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostLast", DbType="Float NOT NULL")]
		public double CostLast
		{
			get
			{
				return this._CostLast;
			}
			set
			{
				if ((this._CostLast != value))
				{
					this.SendPropertyChanging();
					this._CostLast = value;
					this.SendPropertyChanged("CostLast");
				}
			}
		}
		
		/// <summary>
		/// Unsuffixed QtyBuyLast column. It is a different column from QtyBuyLast01 through
		/// QtyBuyLast12 further down, and editing either leaves the other unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast", DbType="Float NOT NULL")]
		public double QtyBuyLast
		{
			get
			{
				return this._QtyBuyLast;
			}
			set
			{
				if ((this._QtyBuyLast != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast = value;
					this.SendPropertyChanged("QtyBuyLast");
				}
			}
		}
		
		/// <summary>
		/// Unsuffixed QtyAdjustLast column; unlike buys and sells, adjustments have no numbered
		/// Last series in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyAdjustLast", DbType="Float NOT NULL")]
		public double QtyAdjustLast
		{
			get
			{
				return this._QtyAdjustLast;
			}
			set
			{
				if ((this._QtyAdjustLast != value))
				{
					this.SendPropertyChanging();
					this._QtyAdjustLast = value;
					this.SendPropertyChanged("QtyAdjustLast");
				}
			}
		}
		
		/// <summary>
		/// Unsuffixed QtySellLast column, separate from QtySellLast01 through QtySellLast12.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast", DbType="Float NOT NULL")]
		public double QtySellLast
		{
			get
			{
				return this._QtySellLast;
			}
			set
			{
				if ((this._QtySellLast != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast = value;
					this.SendPropertyChanged("QtySellLast");
				}
			}
		}
		
		/// <summary>
		/// Unsuffixed AmtSellLast column; amounts have no numbered Last series.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmtSellLast", DbType="Float NOT NULL")]
		public double AmtSellLast
		{
			get
			{
				return this._AmtSellLast;
			}
			set
			{
				if ((this._AmtSellLast != value))
				{
					this.SendPropertyChanging();
					this._AmtSellLast = value;
					this.SendPropertyChanged("AmtSellLast");
				}
			}
		}
		
		/// <summary>
		/// Maps the NOT NULL bit column to bool; false is the default on a new object, so an insert
		/// writes 0 unless the caller sets it.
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
				// Setting true when the field already holds true does nothing; only a real flip is
				// tracked and submitted.
				if ((this._Deleted != value))
				{
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		
		/// <summary>
		/// First of the twelve ReceivedLast properties, each a nullable Float column, so null
		/// passes through to a database NULL on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast01", DbType="Float")]
		public System.Nullable<double> ReceivedLast01
		{
			get
			{
				return this._ReceivedLast01;
			}
			set
			{
				// Lifted comparison: switching between null and 0.0 counts as a change in either
				// direction, so code that treats the two alike must still expect notifications.
				if ((this._ReceivedLast01 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast01 = value;
					this.SendPropertyChanged("ReceivedLast01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast02", DbType="Float")]
		public System.Nullable<double> ReceivedLast02
		{
			get
			{
				return this._ReceivedLast02;
			}
			set
			{
				if ((this._ReceivedLast02 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast02 = value;
					this.SendPropertyChanged("ReceivedLast02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast03", DbType="Float")]
		public System.Nullable<double> ReceivedLast03
		{
			get
			{
				return this._ReceivedLast03;
			}
			set
			{
				if ((this._ReceivedLast03 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast03 = value;
					this.SendPropertyChanged("ReceivedLast03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast04", DbType="Float")]
		public System.Nullable<double> ReceivedLast04
		{
			get
			{
				return this._ReceivedLast04;
			}
			set
			{
				if ((this._ReceivedLast04 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast04 = value;
					this.SendPropertyChanged("ReceivedLast04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast05", DbType="Float")]
		public System.Nullable<double> ReceivedLast05
		{
			get
			{
				return this._ReceivedLast05;
			}
			set
			{
				if ((this._ReceivedLast05 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast05 = value;
					this.SendPropertyChanged("ReceivedLast05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast06", DbType="Float")]
		public System.Nullable<double> ReceivedLast06
		{
			get
			{
				return this._ReceivedLast06;
			}
			set
			{
				if ((this._ReceivedLast06 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast06 = value;
					this.SendPropertyChanged("ReceivedLast06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast07", DbType="Float")]
		public System.Nullable<double> ReceivedLast07
		{
			get
			{
				return this._ReceivedLast07;
			}
			set
			{
				if ((this._ReceivedLast07 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast07 = value;
					this.SendPropertyChanged("ReceivedLast07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast08", DbType="Float")]
		public System.Nullable<double> ReceivedLast08
		{
			get
			{
				return this._ReceivedLast08;
			}
			set
			{
				if ((this._ReceivedLast08 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast08 = value;
					this.SendPropertyChanged("ReceivedLast08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast09", DbType="Float")]
		public System.Nullable<double> ReceivedLast09
		{
			get
			{
				return this._ReceivedLast09;
			}
			set
			{
				if ((this._ReceivedLast09 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast09 = value;
					this.SendPropertyChanged("ReceivedLast09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast10", DbType="Float")]
		public System.Nullable<double> ReceivedLast10
		{
			get
			{
				return this._ReceivedLast10;
			}
			set
			{
				if ((this._ReceivedLast10 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast10 = value;
					this.SendPropertyChanged("ReceivedLast10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast11", DbType="Float")]
		public System.Nullable<double> ReceivedLast11
		{
			get
			{
				return this._ReceivedLast11;
			}
			set
			{
				if ((this._ReceivedLast11 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast11 = value;
					this.SendPropertyChanged("ReceivedLast11");
				}
			}
		}
		
		/// <summary>
		/// Last of the twelve ReceivedLast properties; no thirteenth slot exists in this group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedLast12", DbType="Float")]
		public System.Nullable<double> ReceivedLast12
		{
			get
			{
				return this._ReceivedLast12;
			}
			set
			{
				if ((this._ReceivedLast12 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedLast12 = value;
					this.SendPropertyChanged("ReceivedLast12");
				}
			}
		}
		
		/// <summary>
		/// First of the twelve ReceivedThis properties, nullable Float columns with the same
		/// null-aware setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis01", DbType="Float")]
		public System.Nullable<double> ReceivedThis01
		{
			get
			{
				return this._ReceivedThis01;
			}
			set
			{
				if ((this._ReceivedThis01 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis01 = value;
					this.SendPropertyChanged("ReceivedThis01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis02", DbType="Float")]
		public System.Nullable<double> ReceivedThis02
		{
			get
			{
				return this._ReceivedThis02;
			}
			set
			{
				if ((this._ReceivedThis02 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis02 = value;
					this.SendPropertyChanged("ReceivedThis02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis03", DbType="Float")]
		public System.Nullable<double> ReceivedThis03
		{
			get
			{
				return this._ReceivedThis03;
			}
			set
			{
				if ((this._ReceivedThis03 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis03 = value;
					this.SendPropertyChanged("ReceivedThis03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis04", DbType="Float")]
		public System.Nullable<double> ReceivedThis04
		{
			get
			{
				return this._ReceivedThis04;
			}
			set
			{
				if ((this._ReceivedThis04 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis04 = value;
					this.SendPropertyChanged("ReceivedThis04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis05", DbType="Float")]
		public System.Nullable<double> ReceivedThis05
		{
			get
			{
				return this._ReceivedThis05;
			}
			set
			{
				if ((this._ReceivedThis05 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis05 = value;
					this.SendPropertyChanged("ReceivedThis05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis06", DbType="Float")]
		public System.Nullable<double> ReceivedThis06
		{
			get
			{
				return this._ReceivedThis06;
			}
			set
			{
				if ((this._ReceivedThis06 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis06 = value;
					this.SendPropertyChanged("ReceivedThis06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis07", DbType="Float")]
		public System.Nullable<double> ReceivedThis07
		{
			get
			{
				return this._ReceivedThis07;
			}
			set
			{
				if ((this._ReceivedThis07 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis07 = value;
					this.SendPropertyChanged("ReceivedThis07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis08", DbType="Float")]
		public System.Nullable<double> ReceivedThis08
		{
			get
			{
				return this._ReceivedThis08;
			}
			set
			{
				if ((this._ReceivedThis08 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis08 = value;
					this.SendPropertyChanged("ReceivedThis08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis09", DbType="Float")]
		public System.Nullable<double> ReceivedThis09
		{
			get
			{
				return this._ReceivedThis09;
			}
			set
			{
				if ((this._ReceivedThis09 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis09 = value;
					this.SendPropertyChanged("ReceivedThis09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis10", DbType="Float")]
		public System.Nullable<double> ReceivedThis10
		{
			get
			{
				return this._ReceivedThis10;
			}
			set
			{
				if ((this._ReceivedThis10 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis10 = value;
					this.SendPropertyChanged("ReceivedThis10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis11", DbType="Float")]
		public System.Nullable<double> ReceivedThis11
		{
			get
			{
				return this._ReceivedThis11;
			}
			set
			{
				if ((this._ReceivedThis11 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis11 = value;
					this.SendPropertyChanged("ReceivedThis11");
				}
			}
		}
		
		/// <summary>
		/// Last of the ReceivedThis group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivedThis12", DbType="Float")]
		public System.Nullable<double> ReceivedThis12
		{
			get
			{
				return this._ReceivedThis12;
			}
			set
			{
				if ((this._ReceivedThis12 != value))
				{
					this.SendPropertyChanging();
					this._ReceivedThis12 = value;
					this.SendPropertyChanged("ReceivedThis12");
				}
			}
		}
		
		/// <summary>
		/// First of the twelve SalesLast properties; these nullable columns are separate from the
		/// non-nullable QtySellLast and AmtSellLast series.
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
		
		/// <summary>
		/// Last of the SalesLast group.
		/// </summary>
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
		
		/// <summary>
		/// First of the twelve SalesThis properties; writing one does not update the QtySellThis or
		/// AmtSellThis property with the same number.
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
		
		/// <summary>
		/// Last of the SalesThis group.
		/// </summary>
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
		
		/// <summary>
		/// Nullable SQL datetime column. That type cannot hold dates before the year 1753, so a
		/// DateTime such as DateTime.MinValue is accepted by this setter but fails when the change
		/// is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOHUpdated", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateOHUpdated
		{
			get
			{
				return this._DateOHUpdated;
			}
			set
			{
				// DateTime equality compares only ticks and ignores Kind, so replacing a Local
				// value with a Utc value holding the same ticks is not seen as a change.
				if ((this._DateOHUpdated != value))
				{
					this.SendPropertyChanging();
					this._DateOHUpdated = value;
					this.SendPropertyChanged("DateOHUpdated");
				}
			}
		}
		
		/// <summary>
		/// First of the twelve QtyBuyLast01 to QtyBuyLast12 properties, mapped to non-nullable
		/// Float columns; their names differ from the unsuffixed QtyBuyLast only by the number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast01", DbType="Float NOT NULL")]
		public double QtyBuyLast01
		{
			get
			{
				return this._QtyBuyLast01;
			}
			set
			{
				if ((this._QtyBuyLast01 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast01 = value;
					this.SendPropertyChanged("QtyBuyLast01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast02", DbType="Float NOT NULL")]
		public double QtyBuyLast02
		{
			get
			{
				return this._QtyBuyLast02;
			}
			set
			{
				if ((this._QtyBuyLast02 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast02 = value;
					this.SendPropertyChanged("QtyBuyLast02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast03", DbType="Float NOT NULL")]
		public double QtyBuyLast03
		{
			get
			{
				return this._QtyBuyLast03;
			}
			set
			{
				if ((this._QtyBuyLast03 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast03 = value;
					this.SendPropertyChanged("QtyBuyLast03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast04", DbType="Float NOT NULL")]
		public double QtyBuyLast04
		{
			get
			{
				return this._QtyBuyLast04;
			}
			set
			{
				if ((this._QtyBuyLast04 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast04 = value;
					this.SendPropertyChanged("QtyBuyLast04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast05", DbType="Float NOT NULL")]
		public double QtyBuyLast05
		{
			get
			{
				return this._QtyBuyLast05;
			}
			set
			{
				if ((this._QtyBuyLast05 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast05 = value;
					this.SendPropertyChanged("QtyBuyLast05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast06", DbType="Float NOT NULL")]
		public double QtyBuyLast06
		{
			get
			{
				return this._QtyBuyLast06;
			}
			set
			{
				if ((this._QtyBuyLast06 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast06 = value;
					this.SendPropertyChanged("QtyBuyLast06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast07", DbType="Float NOT NULL")]
		public double QtyBuyLast07
		{
			get
			{
				return this._QtyBuyLast07;
			}
			set
			{
				if ((this._QtyBuyLast07 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast07 = value;
					this.SendPropertyChanged("QtyBuyLast07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast08", DbType="Float NOT NULL")]
		public double QtyBuyLast08
		{
			get
			{
				return this._QtyBuyLast08;
			}
			set
			{
				if ((this._QtyBuyLast08 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast08 = value;
					this.SendPropertyChanged("QtyBuyLast08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast09", DbType="Float NOT NULL")]
		public double QtyBuyLast09
		{
			get
			{
				return this._QtyBuyLast09;
			}
			set
			{
				if ((this._QtyBuyLast09 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast09 = value;
					this.SendPropertyChanged("QtyBuyLast09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast10", DbType="Float NOT NULL")]
		public double QtyBuyLast10
		{
			get
			{
				return this._QtyBuyLast10;
			}
			set
			{
				if ((this._QtyBuyLast10 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast10 = value;
					this.SendPropertyChanged("QtyBuyLast10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast11", DbType="Float NOT NULL")]
		public double QtyBuyLast11
		{
			get
			{
				return this._QtyBuyLast11;
			}
			set
			{
				if ((this._QtyBuyLast11 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast11 = value;
					this.SendPropertyChanged("QtyBuyLast11");
				}
			}
		}
		
		/// <summary>
		/// Last of the numbered QtyBuyLast series.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyBuyLast12", DbType="Float NOT NULL")]
		public double QtyBuyLast12
		{
			get
			{
				return this._QtyBuyLast12;
			}
			set
			{
				if ((this._QtyBuyLast12 != value))
				{
					this.SendPropertyChanging();
					this._QtyBuyLast12 = value;
					this.SendPropertyChanged("QtyBuyLast12");
				}
			}
		}
		
		/// <summary>
		/// First of the twelve QtySellLast01 to QtySellLast12 properties, non-nullable and separate
		/// from the unsuffixed QtySellLast column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast01", DbType="Float NOT NULL")]
		public double QtySellLast01
		{
			get
			{
				return this._QtySellLast01;
			}
			set
			{
				if ((this._QtySellLast01 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast01 = value;
					this.SendPropertyChanged("QtySellLast01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast02", DbType="Float NOT NULL")]
		public double QtySellLast02
		{
			get
			{
				return this._QtySellLast02;
			}
			set
			{
				if ((this._QtySellLast02 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast02 = value;
					this.SendPropertyChanged("QtySellLast02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast03", DbType="Float NOT NULL")]
		public double QtySellLast03
		{
			get
			{
				return this._QtySellLast03;
			}
			set
			{
				if ((this._QtySellLast03 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast03 = value;
					this.SendPropertyChanged("QtySellLast03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast04", DbType="Float NOT NULL")]
		public double QtySellLast04
		{
			get
			{
				return this._QtySellLast04;
			}
			set
			{
				if ((this._QtySellLast04 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast04 = value;
					this.SendPropertyChanged("QtySellLast04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast05", DbType="Float NOT NULL")]
		public double QtySellLast05
		{
			get
			{
				return this._QtySellLast05;
			}
			set
			{
				if ((this._QtySellLast05 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast05 = value;
					this.SendPropertyChanged("QtySellLast05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast06", DbType="Float NOT NULL")]
		public double QtySellLast06
		{
			get
			{
				return this._QtySellLast06;
			}
			set
			{
				if ((this._QtySellLast06 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast06 = value;
					this.SendPropertyChanged("QtySellLast06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast07", DbType="Float NOT NULL")]
		public double QtySellLast07
		{
			get
			{
				return this._QtySellLast07;
			}
			set
			{
				if ((this._QtySellLast07 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast07 = value;
					this.SendPropertyChanged("QtySellLast07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast08", DbType="Float NOT NULL")]
		public double QtySellLast08
		{
			get
			{
				return this._QtySellLast08;
			}
			set
			{
				if ((this._QtySellLast08 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast08 = value;
					this.SendPropertyChanged("QtySellLast08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast09", DbType="Float NOT NULL")]
		public double QtySellLast09
		{
			get
			{
				return this._QtySellLast09;
			}
			set
			{
				if ((this._QtySellLast09 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast09 = value;
					this.SendPropertyChanged("QtySellLast09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast10", DbType="Float NOT NULL")]
		public double QtySellLast10
		{
			get
			{
				return this._QtySellLast10;
			}
			set
			{
				if ((this._QtySellLast10 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast10 = value;
					this.SendPropertyChanged("QtySellLast10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast11", DbType="Float NOT NULL")]
		public double QtySellLast11
		{
			get
			{
				return this._QtySellLast11;
			}
			set
			{
				if ((this._QtySellLast11 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast11 = value;
					this.SendPropertyChanged("QtySellLast11");
				}
			}
		}
		
		/// <summary>
		/// Last of the numbered QtySellLast series.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtySellLast12", DbType="Float NOT NULL")]
		public double QtySellLast12
		{
			get
			{
				return this._QtySellLast12;
			}
			set
			{
				if ((this._QtySellLast12 != value))
				{
					this.SendPropertyChanging();
					this._QtySellLast12 = value;
					this.SendPropertyChanged("QtySellLast12");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable Float column with the usual setter. It is independent of OnHandQty;
		/// changing one does not update the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsOHQty", DbType="Float NOT NULL")]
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
		
		/// <summary>
		/// Declares the Inventory_InventoryWarehouse link: this row's PartNumber matches
		/// Inventory.PartNumber, and IsForeignKey marks this side as the one that holds the key, so
		/// this class keeps _PartNumber in step with the linked entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inventory_InventoryWarehouse", Storage="_Inventory", ThisKey="PartNumber", OtherKey="PartNumber", IsForeignKey=true)]
		public Inventory Inventory
		{
			get
			{
				// Reading Entity returns the linked Inventory; when the object is attached to a
				// DataContext with deferred loading, this read can run a query to fetch it.
				return this._Inventory.Entity;
			}
			set
			{
				// The old parent is captured first because the steps below need it to take this
				// object out of that parent's collection.
				Inventory previousValue = this._Inventory.Entity;
				// Skips all work when the same Inventory is assigned again and the link is already
				// loaded or assigned, which also means a repeated assignment from elsewhere ends
				// here without another round of collection changes. If nothing has been loaded or
				// assigned yet, assigning null still goes through, so the link becomes marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._Inventory.HasLoadedOrAssignedValue == false)))
				{
					// Raised before any field changes, so the change tracker records the old
					// state, including the old _PartNumber, before the link moves.
					this.SendPropertyChanging();
					// Detaching happens only when a parent was linked; for a new object with no
					// parent this block is skipped.
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is touched,
						// so that anything the Remove call does that reads this property already
						// sees no parent.
						this._Inventory.Entity = null;
						// Removes this object from the old parent's child collection so that the
						// old Inventory no longer lists it.
						previousValue.InventoryWarehouses.Remove(this);
					}
					// From here on, HasLoadedOrAssignedValue is true, which is what makes later
					// direct PartNumber assignments throw.
					this._Inventory.Entity = value;
					if ((value != null))
					{
						// Adds this object to the new parent's child collection so that both sides
						// of the link agree; for example, moving a row from part "A1" to part "B2"
						// takes it out of A1's collection above and puts it into B2's here.
						value.InventoryWarehouses.Add(this);
						// The key is copied into the field directly and not through the PartNumber
						// property, whose setter would now throw because the link is assigned. No
						// PartNumber event is raised; listeners get only the "Inventory"
						// notification.
						this._PartNumber = value.PartNumber;
					}
					else
					{
						// With no parent, the foreign key field is set to null, the default for
						// string, so a later submit writes NULL to PartNumber.
						this._PartNumber = default(string);
					}
					// A single PropertyChanged covers the whole move, although _PartNumber may
					// also have changed.
					this.SendPropertyChanged("Inventory");
				}
			}
		}
		
		/// <summary>
		/// Raised before a property value changes; the change tracker and any other subscriber read
		/// the object's old state during this event.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a property changes, carrying that property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add work before every change; an override that does not call
		/// this base version stops PropertyChanging from being raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Every call passes the same shared args object with an empty property name, so
				// subscribers learn only that something on this object is about to change, not
				// which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Virtual so a subclass can react after each change; the name passed in comes from each
		/// setter's string literal.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created on each call, since its name differs from one
				// property to the next; no event is raised when nobody has subscribed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// A single static instance reused by every SendPropertyChanging call on every object, so
		/// raising PropertyChanging creates no new args object; the empty name is why the event
		/// does not say which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
