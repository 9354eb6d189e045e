/*
 * Maps each row of dbo.CreditNoteLine to an object that LINQ to SQL can track and save. Each
 * property setter compares the new value with the stored one. Only when they differ does it raise
 * PropertyChanging before the write and PropertyChanged, with the property name, after it. That is
 * how change tracking learns the row is dirty. The CreditNoteHeader reference and the
 * CreditNoteNumber column hold the same link in two forms. Assigning a header copies its number
 * into the field and updates the CreditNoteLines sets of both the old and the new header. Once a
 * header is loaded or assigned, the number can no longer be set directly.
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
	/// Each column attribute below names a Storage field, so when LINQ to SQL loads a row it writes
	/// the private fields directly and the setters and their notifications do not run.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CreditNoteLine")]
	public class CreditNoteLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name goes out with every changing
		/// notification. Listeners learn that something is about to change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CNLineID;
		
		private string _CreditNoteNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		private System.Nullable<double> _InvoiceQty;
		
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<double> _Unit_Price;
		
		private System.Nullable<double> _Total;
		
		private System.Nullable<decimal> _CreditQty;
		
		private string _Warehouse;
		
		private string _Serialnumber;
		
		private double _TAX;
		
		private bool _IsAlias;
		
		private string _Colour;
		
		private string _Size;
		
		private string _AliasItemcode;
		
		/// <summary>
		/// Holds the link to the parent header. Its HasLoadedOrAssignedValue flag decides whether
		/// CreditNoteNumber may still be written through its own setter.
		/// </summary>
		private EntityRef<CreditNoteHeader> _CreditNoteHeader;
		
		public CreditNoteLine()
		{
			this._CreditNoteHeader = default(EntityRef<CreditNoteHeader>);
		}
		
		/// <summary>
		/// The database generates this identity key. AutoSync.OnInsert copies the generated value
		/// back into this field after an insert, so a new line reads 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNLineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CNLineID
		{
			get
			{
				return this._CNLineID;
			}
			set
			{
				if ((this._CNLineID != value))
				{
					this.SendPropertyChanging();
					this._CNLineID = value;
					this.SendPropertyChanged("CNLineID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNoteNumber", DbType="NVarChar(50)")]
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
					// Once a header has been loaded or assigned, the key may change only through
					// CreditNoteHeader, so the two forms cannot disagree. Changing it here instead
					// throws.
					if (this._CreditNoteHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CreditNoteNumber = value;
					this.SendPropertyChanged("CreditNoteNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Float")]
		public System.Nullable<double> InvoiceQty
		{
			get
			{
				return this._InvoiceQty;
			}
			set
			{
				// Nullable values are compared with lifted operators. Null against null counts as
				// equal and raises nothing, while null against 0 counts as a change and raises
				// both events.
				if ((this._InvoiceQty != value))
				{
					this.SendPropertyChanging();
					this._InvoiceQty = value;
					this.SendPropertyChanged("InvoiceQty");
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
				if ((this._Quantity != value))
				{
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}
		
		/// <summary>
		/// The database column name contains a space, so it is bracketed here and the property uses
		/// an underscore in its place.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Unit Price]", Storage="_Unit_Price", DbType="Float")]
		public System.Nullable<double> Unit_Price
		{
			get
			{
				return this._Unit_Price;
			}
			set
			{
				if ((this._Unit_Price != value))
				{
					this.SendPropertyChanging();
					this._Unit_Price = value;
					this.SendPropertyChanged("Unit_Price");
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
		
		/// <summary>
		/// Decimal(10,0) keeps no digits after the point, so a value such as 2.5 does not come back
		/// from the database unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditQty", DbType="Decimal(10,0)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serialnumber", DbType="NVarChar(50)")]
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
		/// The column rejects null, but a new instance starts with null here, so this must be set
		/// before the row is inserted.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CreditNoteHeader_CreditNoteLine", Storage="_CreditNoteHeader", ThisKey="CreditNoteNumber", OtherKey="CreditNoteNumber", IsForeignKey=true)]
		public CreditNoteHeader CreditNoteHeader
		{
			get
			{
				return this._CreditNoteHeader.Entity;
			}
			set
			{
				CreditNoteHeader previousValue = this._CreditNoteHeader.Entity;
				// The second test lets the first assignment through even when it equals the
				// current Entity. For example, assigning null to a never-loaded reference still
				// marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._CreditNoteHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this line is removed from the old
						// header's set. If that removal calls back into this setter with null, the
						// test above finds nothing to change, and the call ends there.
						this._CreditNoteHeader.Entity = null;
						previousValue.CreditNoteLines.Remove(this);
					}
					this._CreditNoteHeader.Entity = value;
					if ((value != null))
					{
						// The number is copied straight into the storage field rather than through
						// the CreditNoteNumber setter. That setter would throw now that the
						// reference holds a value. No CreditNoteNumber event is raised for this
						// change.
						value.CreditNoteLines.Add(this);
						this._CreditNoteNumber = value.CreditNoteNumber;
					}
					else
					{
						this._CreditNoteNumber = default(string);
					}
					this.SendPropertyChanged("CreditNoteHeader");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this before it writes. It is virtual, so a subclass can change how
		/// notifications go out.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object carrying the property name is created on each call, unlike the shared
		/// changing args.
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
