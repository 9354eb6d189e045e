/*
 * Maps each row of dbo.InvoiceLine to an object that LINQ to SQL can track and save. Each setter
 * writes only when the value actually differs, raising PropertyChanging before the write and
 * PropertyChanged with the property name after it. Those two events are how the change tracker
 * notices edits. InvoiceHeader and InvoiceNumber describe the same parent link. Setting the header
 * moves this line between the headers' InvoiceLines sets and copies the header's number into the
 * key field. After that point, writing InvoiceNumber directly throws. Nullable properties map to
 * nullable Float columns, while non-nullable ones map to NOT NULL columns and start at their type
 * defaults on a new instance.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;
using System.Collections.Generic;
using System.ComponentModel;
#pragma warning disable 1591

namespace EldaRia
{
	/// <summary>
	/// The Storage names in the column attributes let LINQ to SQL fill the private fields directly
	/// when it loads a row, so loading raises no change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceLine")]
	public class InvoiceLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance with an empty property name is reused for every changing
		/// notification. It carries no property name, so handlers cannot tell which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ILineID;
		
		private string _InvoiceNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<double> _UnitPrice;
		
		private System.Nullable<double> _Total;
		
		private System.Nullable<double> _Discount;
		
		private System.Nullable<double> _Discounted_Total;
		
		private System.Nullable<double> _CostPrice;
		
		private System.Nullable<double> _LastReceivedCost;
		
		private string _Warehouse;
		
		private System.Nullable<decimal> _CreditQty;
		
		private string _Serialnumber;
		
		private System.Nullable<double> _IntUnitPrice;
		
		private System.Nullable<double> _IntTotal;
		
		private System.Nullable<double> _IntDiscountedTotal;
		
		private bool _IsConsignment;
		
		private System.Nullable<double> _InvQty;
		
		private System.Nullable<double> _ConsQty;
		
		private double _TAX;
		
		private double _UnitQty;
		
		private double _PriceByUnit;
		
		private double _Units;
		
		private bool _IsAlias;
		
		private string _Colour;
		
		private string _Size;
		
		private string _AliasItemcode;
		
		private bool _IsPromotion;
		
		private double _PromPerc;
		
		private bool _IsLoyaltyDiscount;
		
		private double _LoyaltyDiscountAmount;
		
		private string _AccrualPomotionId;
		
		/// <summary>
		/// Holds the link to the owning header. Until it is loaded or assigned, InvoiceNumber can
		/// still be written through its own setter.
		/// </summary>
		private EntityRef<InvoiceHeader> _InvoiceHeader;
		
		public InvoiceLine()
		{
			// Starts with an empty, unloaded reference, so HasLoadedOrAssignedValue is false and
			// the InvoiceNumber setter is usable.
			this._InvoiceHeader = default(EntityRef<InvoiceHeader>);
		}
		
		/// <summary>
		/// The database generates this identity key. After an insert, AutoSync.OnInsert reads the
		/// generated value back into this field, so a new line shows 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ILineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ILineID
		{
			get
			{
				return this._ILineID;
			}
			set
			{
				if ((this._ILineID != value))
				{
					this.SendPropertyChanging();
					this._ILineID = value;
					this.SendPropertyChanged("ILineID");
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
					// The key belongs to the InvoiceHeader reference once that reference has been
					// loaded or assigned. Changing the number here at that point throws
					// ForeignKeyReferenceAlreadyHasValueException instead of letting the two
					// disagree.
					if (this._InvoiceHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
				}
			}
		}
		
		/// <summary>
		/// This column holds at most 30 characters, shorter than the 50 allowed for Description.
		/// The limit is enforced by the database, not by this setter.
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
				if ((this._PartNumber != value))
				{
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				// Comparison of nullable doubles is lifted. Null against null is equal and raises
				// nothing, while null against 0 is a change and raises both events.
				if ((this._Quantity != value))
				{
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPrice", DbType="Float")]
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
					this.SendPropertyChanging();
					this._Total = value;
					this.SendPropertyChanged("Total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Float")]
		public System.Nullable<double> Discount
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
		/// The database column name contains a space, so it is bracketed in the mapping and spelled
		/// with an underscore on the property.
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
					this.SendPropertyChanging();
					this._Discounted_Total = value;
					this.SendPropertyChanged("Discounted_Total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostPrice", DbType="Float")]
		public System.Nullable<double> CostPrice
		{
			get
			{
				return this._CostPrice;
			}
			set
			{
				if ((this._CostPrice != value))
				{
					this.SendPropertyChanging();
					this._CostPrice = value;
					this.SendPropertyChanged("CostPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReceivedCost", DbType="Float")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(255)")]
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
		
		/// <summary>
		/// Decimal(10,2) keeps two digits after the point. A value of 2.5 comes back as 2.50, but
		/// 2.555 does not come back unchanged.
		/// </summary>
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
					this.SendPropertyChanging();
					this._CreditQty = value;
					this.SendPropertyChanged("CreditQty");
				}
			}
		}
		
		/// <summary>
		/// NChar(50) is fixed length, so values read back from the database are padded with spaces
		/// to 50 characters. Assigning the unpadded string afterwards therefore counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serialnumber", DbType="NChar(50)")]
		public string Serialnumber
		{
			get
			{
				return this._Serialnumber;
			}
			set
			{
				if ((this._Serialnumber != value))
				{
					this.SendPropertyChanging();
					this._Serialnumber = value;
					this.SendPropertyChanged("Serialnumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntUnitPrice", DbType="Float")]
		public System.Nullable<double> IntUnitPrice
		{
			get
			{
				return this._IntUnitPrice;
			}
			set
			{
				if ((this._IntUnitPrice != value))
				{
					this.SendPropertyChanging();
					this._IntUnitPrice = value;
					this.SendPropertyChanged("IntUnitPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntTotal", DbType="Float")]
		public System.Nullable<double> IntTotal
		{
			get
			{
				return this._IntTotal;
			}
			set
			{
				if ((this._IntTotal != value))
				{
					this.SendPropertyChanging();
					this._IntTotal = value;
					this.SendPropertyChanged("IntTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntDiscountedTotal", DbType="Float")]
		public System.Nullable<double> IntDiscountedTotal
		{
			get
			{
				return this._IntDiscountedTotal;
			}
			set
			{
				if ((this._IntDiscountedTotal != value))
				{
					this.SendPropertyChanging();
					this._IntDiscountedTotal = value;
					this.SendPropertyChanged("IntDiscountedTotal");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so the property is a plain bool that starts as false on a new
		/// instance.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvQty", DbType="Float")]
		public System.Nullable<double> InvQty
		{
			get
			{
				return this._InvQty;
			}
			set
			{
				if ((this._InvQty != value))
				{
					this.SendPropertyChanging();
					this._InvQty = value;
					this.SendPropertyChanged("InvQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsQty", DbType="Float")]
		public System.Nullable<double> ConsQty
		{
			get
			{
				return this._ConsQty;
			}
			set
			{
				if ((this._ConsQty != value))
				{
					this.SendPropertyChanging();
					this._ConsQty = value;
					this.SendPropertyChanged("ConsQty");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so the property is a plain double that starts at 0. NaN never
		/// compares equal to itself, so assigning NaN raises both events every time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX", DbType="Float NOT NULL")]
		public double TAX
		{
			get
			{
				return this._TAX;
			}
			set
			{
				if ((this._TAX != value))
				{
					this.SendPropertyChanging();
					this._TAX = value;
					this.SendPropertyChanged("TAX");
				}
			}
		}
		
		/// <summary>
		/// UnitQty, PriceByUnit and Units all map to NOT NULL Float columns. Each is a non-nullable
		/// double that starts at 0 on a new line.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitQty", DbType="Float NOT NULL")]
		public double UnitQty
		{
			get
			{
				return this._UnitQty;
			}
			set
			{
				if ((this._UnitQty != value))
				{
					this.SendPropertyChanging();
					this._UnitQty = value;
					this.SendPropertyChanged("UnitQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceByUnit", DbType="Float NOT NULL")]
		public double PriceByUnit
		{
			get
			{
				return this._PriceByUnit;
			}
			set
			{
				if ((this._PriceByUnit != value))
				{
					this.SendPropertyChanging();
					this._PriceByUnit = value;
					this.SendPropertyChanged("PriceByUnit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="Float NOT NULL")]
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
					this.SendPropertyChanging();
					this._IsAlias = value;
					this.SendPropertyChanged("IsAlias");
				}
			}
		}
		
		/// <summary>
		/// The column rejects null. Because CanBeNull is false, a new instance that still holds
		/// null here must be given a value before it is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Colour", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Size = value;
					this.SendPropertyChanged("Size");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AliasItemcode
		{
			get
			{
				return this._AliasItemcode;
			}
			set
			{
				if ((this._AliasItemcode != value))
				{
					this.SendPropertyChanging();
					this._AliasItemcode = value;
					this.SendPropertyChanged("AliasItemcode");
				}
			}
		}
		
		/// <summary>
		/// Like the other NOT NULL bit columns, this starts as false on a new line.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPromotion", DbType="Bit NOT NULL")]
		public bool IsPromotion
		{
			get
			{
				return this._IsPromotion;
			}
			set
			{
				if ((this._IsPromotion != value))
				{
					this.SendPropertyChanging();
					this._IsPromotion = value;
					this.SendPropertyChanged("IsPromotion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromPerc", DbType="Float NOT NULL")]
		public double PromPerc
		{
			get
			{
				return this._PromPerc;
			}
			set
			{
				if ((this._PromPerc != value))
				{
					this.SendPropertyChanging();
					this._PromPerc = value;
					this.SendPropertyChanged("PromPerc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLoyaltyDiscount", DbType="Bit NOT NULL")]
		public bool IsLoyaltyDiscount
		{
			get
			{
				return this._IsLoyaltyDiscount;
			}
			set
			{
				if ((this._IsLoyaltyDiscount != value))
				{
					this.SendPropertyChanging();
					this._IsLoyaltyDiscount = value;
					this.SendPropertyChanged("IsLoyaltyDiscount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoyaltyDiscountAmount", DbType="Float NOT NULL")]
		public double LoyaltyDiscountAmount
		{
			get
			{
				return this._LoyaltyDiscountAmount;
			}
			set
			{
				if ((this._LoyaltyDiscountAmount != value))
				{
					this.SendPropertyChanging();
					this._LoyaltyDiscountAmount = value;
					this.SendPropertyChanged("LoyaltyDiscountAmount");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most five characters and rejects null. A new line must therefore
		/// have a string of that length or shorter here before it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccrualPomotionId", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string AccrualPomotionId
		{
			get
			{
				return this._AccrualPomotionId;
			}
			set
			{
				if ((this._AccrualPomotionId != value))
				{
					this.SendPropertyChanging();
					this._AccrualPomotionId = value;
					this.SendPropertyChanged("AccrualPomotionId");
				}
			}
		}
		
		/// <summary>
		/// Joins this line's InvoiceNumber to the header's InvoiceNumber. IsForeignKey marks this
		/// side as the one carrying the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InvoiceHeader_InvoiceLine", Storage="_InvoiceHeader", ThisKey="InvoiceNumber", OtherKey="InvoiceNumber", IsForeignKey=true)]
		public InvoiceHeader InvoiceHeader
		{
			get
			{
				return this._InvoiceHeader.Entity;
			}
			set
			{
				InvoiceHeader previousValue = this._InvoiceHeader.Entity;
				// The second condition lets the very first assignment proceed even when the value
				// equals the current Entity. That assignment marks the reference as assigned,
				// which from then on blocks direct writes to InvoiceNumber.
				if (((previousValue != value) 
							|| (this._InvoiceHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this line is taken out of the old
						// header's set. If that removal calls back into this setter with null, the
						// check above sees no change and the call ends there.
						this._InvoiceHeader.Entity = null;
						previousValue.InvoiceLines.Remove(this);
					}
					this._InvoiceHeader.Entity = value;
					if ((value != null))
					{
						// The new header's number is copied straight into the storage field. Going
						// through the InvoiceNumber setter would throw now that the reference is
						// assigned. This also means no InvoiceNumber change event is raised.
						value.InvoiceLines.Add(this);
						this._InvoiceNumber = value.InvoiceNumber;
					}
					else
					{
						// Detaching from every header also clears the foreign key to null.
						this._InvoiceNumber = default(string);
					}
					this.SendPropertyChanged("InvoiceHeader");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this before writing. It is virtual, so a subclass can replace how
		/// notifications are sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object carrying the property name is built on each call, unlike the single
		/// shared changing args.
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
