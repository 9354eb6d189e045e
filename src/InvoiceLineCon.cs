/*
 * Maps one row of dbo.InvoiceLineCons, a line that belongs to an InvoiceHeaderCon through their
 * shared ConsInvoiceNumber value. Column properties follow the same guarded changing/changed
 * pattern as the header, so a DataContext can track edits. The InvoiceHeaderCon reference is the
 * way to move a line between headers. Its setter removes the line from the old header's set, adds
 * it to the new one and copies the key, while the ConsInvoiceNumber setter refuses direct changes
 * once a header is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceLineCons")]
	public class InvoiceLineCon : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _LineID;
		
		private string _ConsInvoiceNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		/// <summary>
		/// Quantity, UnitPrice, Total and LastReceivedCost are nullable doubles, not decimals like
		/// the header's totals. Nothing here recomputes Total from Quantity and UnitPrice.
		/// </summary>
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<double> _UnitPrice;
		
		private System.Nullable<double> _Total;
		
		private System.Nullable<double> _LastReceivedCost;
		
		private string _Warehouse;
		
		private System.Nullable<decimal> _CreditQty;
		
		private double _TAX;
		
		private bool _IsAlias;
		
		private string _Colour;
		
		private string _Size;
		
		private string _AliasItemcode;
		
		/// <summary>
		/// Reference to the parent header. HasLoadedOrAssignedValue stays false until a header is
		/// loaded or assigned, and both the key setter and the reference setter test it.
		/// </summary>
		private EntityRef<InvoiceHeaderCon> _InvoiceHeaderCon;
		
		public InvoiceLineCon()
		{
			// The default value is an empty reference with no entity and nothing loaded or
			// assigned.
			this._InvoiceHeaderCon = default(EntityRef<InvoiceHeaderCon>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int LineID
		{
			get
			{
				return this._LineID;
			}
			set
			{
				if ((this._LineID != value))
				{
					this.SendPropertyChanging();
					this._LineID = value;
					this.SendPropertyChanged("LineID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsInvoiceNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ConsInvoiceNumber
		{
			get
			{
				return this._ConsInvoiceNumber;
			}
			set
			{
				if ((this._ConsInvoiceNumber != value))
				{
					// Once a header is loaded or assigned, that reference owns the key, and
					// writing the key directly would disagree with the parent, so the setter
					// throws. To move the line, assign InvoiceHeaderCon instead, which writes the
					// backing field itself.
					if (this._InvoiceHeaderCon.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ConsInvoiceNumber = value;
					this.SendPropertyChanged("ConsInvoiceNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
				// The lifted comparison on double? treats null as equal only to null. NaN never
				// equals itself, so assigning NaN over NaN still raises both events.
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
		/// CreditQty is a decimal stored with two decimal places, while Quantity is a double.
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
		/// Foreign-key side of the header association: this line's ConsInvoiceNumber points at the
		/// header's ConsInvoiceNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InvoiceHeaderCon_InvoiceLineCon", Storage="_InvoiceHeaderCon", ThisKey="ConsInvoiceNumber", OtherKey="ConsInvoiceNumber", IsForeignKey=true)]
		public InvoiceHeaderCon InvoiceHeaderCon
		{
			get
			{
				return this._InvoiceHeaderCon.Entity;
			}
			set
			{
				InvoiceHeaderCon previousValue = this._InvoiceHeaderCon.Entity;
				// Proceeds when the header really changes, or when nothing has been loaded or
				// assigned yet. In the second case, even a first assignment of null is recorded as
				// an assigned value.
				if (((previousValue != value) 
							|| (this._InvoiceHeaderCon.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that the old header's detach
						// callback, which sets this property to null again, finds null already
						// stored and returns without repeating the work.
						this._InvoiceHeaderCon.Entity = null;
						previousValue.InvoiceLineCons.Remove(this);
					}
					// Stored before Add for the same reason: the new header's attach callback
					// assigns this property again, finds the same header already held, and
					// returns.
					this._InvoiceHeaderCon.Entity = value;
					if ((value != null))
					{
						value.InvoiceLineCons.Add(this);
						// The key is written to the field directly, bypassing the
						// ConsInvoiceNumber setter's guard, which would throw now that a header is
						// assigned. No separate changed event is raised for ConsInvoiceNumber. For
						// example, moving a line from header A to header B leaves it in B's set
						// carrying B's number.
						this._ConsInvoiceNumber = value.ConsInvoiceNumber;
					}
					else
					{
						// Detaching from every header sets the key to null.
						this._ConsInvoiceNumber = default(string);
					}
					this.SendPropertyChanged("InvoiceHeaderCon");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
