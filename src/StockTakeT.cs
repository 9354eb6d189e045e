/*
 * Maps rows of dbo.StockTakeT for LINQ to SQL; each row holds a quantity recorded against a
 * barcode at a location, with a date, a warehouse and a Transfered flag. Properties raise
 * PropertyChanging and PropertyChanged only on real changes, like the other stock-take entities.
 */
namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StockTakeT")]
	public class StockTakeT : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Barcode;
		
		private int _Qty;
		
		private string _Location;
		
		private System.Nullable<System.DateTime> _STDate;
		
		private string _Warehouse;
		
		private bool _Transfered;

		public StockTakeT()
		{
		}

		/// <summary>
		/// Barcode and Location together form the primary key. Both are NChar(30), so the database
		/// pads values with spaces to 30 characters, and a key read back differs from the unpadded
		/// string it was saved with.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="NChar(30) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Int NOT NULL")]
		public int Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				if ((this._Qty != value))
				{
					this.SendPropertyChanging();
					this._Qty = value;
					this.SendPropertyChanged("Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NChar(30) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> STDate
		{
			get
			{
				return this._STDate;
			}
			set
			{
				if ((this._STDate != value))
				{
					this.SendPropertyChanging();
					this._STDate = value;
					this.SendPropertyChanged("STDate");
				}
			}
		}
		
		/// <summary>
		/// Fixed-width NChar(50), unlike the NVarChar Warehouse columns of the other tables, so
		/// stored values are space-padded to 50 characters. It may also be null.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
				}
			}
		}
		
		/// <summary>
		/// A bit column that is false on a new object. This class only stores the flag; a change
		/// does nothing beyond raising the two events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Transfered", DbType="Bit NOT NULL")]
		public bool Transfered
		{
			get
			{
				return this._Transfered;
			}
			set
			{
				if ((this._Transfered != value))
				{
					this.SendPropertyChanging();
					this._Transfered = value;
					this.SendPropertyChanged("Transfered");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Like the other entities, passes one shared empty-named arguments object and skips the
		/// call when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
