/*
 * Maps rows of dbo.CCVSerials for LINQ to SQL, and a row is identified by SerialNumber and FARegID
 * together because both carry IsPrimaryKey. Each setter returns at once when the new value equals
 * the stored one. Otherwise it runs the Changing hook, raises PropertyChanging, writes the field,
 * raises PropertyChanged with the property name, and then runs the Changed hook. Because the
 * events come in this order, a DataContext hears about an edit before the old value is
 * overwritten.
 */
#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CCVSerials")]
	public partial class CCVSerial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise. The event therefore never says which member is changing, and no allocation
		/// happens per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _PartNumber;
		
		private string _Warehouse;
		
		private string _SerialNumber;
		
		private string _CCVNumber;
		
		private int _FARegID;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnSerialNumberChanging(string value);
    partial void OnSerialNumberChanged();
    partial void OnCCVNumberChanging(string value);
    partial void OnCCVNumberChanged();
    partial void OnFARegIDChanging(int value);
    partial void OnFARegIDChanged();
    #endregion
		
		public CCVSerial()
		{
			OnCreated();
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
				// String != compares by value. Assigning an equal string, or null when null is
				// stored, returns with no hooks or events, so setting "A1" twice raises them only
				// the first time.
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					// This is raised before the field is written so that listeners can still read
					// the old value.
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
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
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		/// <summary>
		/// SerialNumber and FARegID form the key together. LINQ to SQL does not let the key members
		/// of a tracked entity change, so set them before the object is attached or inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVNumber", DbType="NVarChar(50)", CanBeNull=false)]
		public string CCVNumber
		{
			get
			{
				return this._CCVNumber;
			}
			set
			{
				if ((this._CCVNumber != value))
				{
					this.OnCCVNumberChanging(value);
					this.SendPropertyChanging();
					this._CCVNumber = value;
					this.SendPropertyChanged("CCVNumber");
					this.OnCCVNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FARegID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int FARegID
		{
			get
			{
				return this._FARegID;
			}
			set
			{
				if ((this._FARegID != value))
				{
					this.OnFARegIDChanging(value);
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
					this.OnFARegIDChanged();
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
#pragma warning restore 1591
