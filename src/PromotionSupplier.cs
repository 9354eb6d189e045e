/*
 * Maps one row of dbo.PromotionSupplier: item codes and description, a supplier, an invoice number
 * and date, quantity, unit price, total, MBUnits, and the Recon flag with its ReconRef. The
 * properties follow the same pattern as the other entities. LINQ to SQL writes the private fields
 * when loading, and each setter raises PropertyChanging then PropertyChanged only on a real
 * change. Unlike PromotionItem, PromId here is a plain integer column with no association, so it
 * can be set at any time, and nothing in this class checks that a matching promotion exists.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;


namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PromotionSupplier")]
	public class PromotionSupplier : INotifyPropertyChanging, INotifyPropertyChanged
	{
			
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		/// <summary>
		/// Only a number: this class holds no Promotion reference, and no collection is updated
		/// when it changes.
		/// </summary>
		private int _PromId;
		
		private string _ItemCode;
		
		private string _AliasItemCode;
		
		private string _Description;
		

		private string _Supplier;

		private string _InvoiceNumber;
		
		private System.Nullable<System.DateTime> _InvoiceDate;
		
		/// <summary>
		/// Quantity, UnitPrice and Total are nullable to match their Float columns that allow NULL,
		/// so null means no value was stored, which is not the same as 0.
		/// </summary>
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<double> _UnitPrice;
		
		private System.Nullable<double> _Total;
		
		private System.Nullable<int> _MBUnits;
		
		private bool _Recon;
		
		private string _ReconRef;

    public PromotionSupplier()
    {
    }
		
		/// <summary>
		/// Assigned by the database on insert and read back into _Id through AutoSync.OnInsert, so
		/// a new object reports 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromId", DbType="Int NOT NULL")]
		public int PromId
		{
			get
			{
				return this._PromId;
			}
			set
			{
				if ((this._PromId != value))
				{
					this.SendPropertyChanging();
					this._PromId = value;
					this.SendPropertyChanged("PromId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				if ((this._ItemCode != value))
				{
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasItemCode", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string AliasItemCode
		{
			get
			{
				return this._AliasItemCode;
			}
			set
			{
				if ((this._AliasItemCode != value))
				{
					this.SendPropertyChanging();
					this._AliasItemCode = value;
					this.SendPropertyChanged("AliasItemCode");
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Supplier", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Non-nullable like ItemCode, AliasItemCode, Description, Supplier and ReconRef, but the
		/// field starts null, so each of these needs a value before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InvoiceDate
		{
			get
			{
				return this._InvoiceDate;
			}
			set
			{
				if ((this._InvoiceDate != value))
				{
					this.SendPropertyChanging();
					this._InvoiceDate = value;
					this.SendPropertyChanged("InvoiceDate");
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
				// Comparison on nullable doubles: null to 0, or 0 to null, counts as a change and
				// raises both events, while null to null does not.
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
		
		/// <summary>
		/// Not derived from Quantity and UnitPrice here; setting Quantity to 4 and UnitPrice to 2.5
		/// leaves Total as it was until Total itself is assigned.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MBUnits", DbType="Int")]
		public System.Nullable<int> MBUnits
		{
			get
			{
				return this._MBUnits;
			}
			set
			{
				if ((this._MBUnits != value))
				{
					this.SendPropertyChanging();
					this._MBUnits = value;
					this.SendPropertyChanged("MBUnits");
				}
			}
		}
		
		/// <summary>
		/// A Bit NOT NULL column, so unlike the nullable columns it always has a value; a new
		/// object starts with false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recon", DbType="Bit NOT NULL")]
		public bool Recon
		{
			get
			{
				return this._Recon;
			}
			set
			{
				// Assigning the same flag again raises no events, so it does not by itself mark
				// the entity as modified.
				if ((this._Recon != value))
				{
					this.SendPropertyChanging();
					this._Recon = value;
					this.SendPropertyChanged("Recon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconRef", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ReconRef
		{
			get
			{
				return this._ReconRef;
			}
			set
			{
				if ((this._ReconRef != value))
				{
					this.SendPropertyChanging();
					this._ReconRef = value;
					this.SendPropertyChanged("ReconRef");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raised before each write so a DataContext can record the original values; with no
    /// subscribers it does nothing.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
    
    /// <summary>
    /// A new argument is built on each call because each one carries its own property name.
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
