/*
 * Maps rows of dbo.InventorySize to objects for LINQ to SQL, each holding a size code and
 * description for one Inventory parent. Itemcode is the stored key of that parent: assigning
 * Inventory copies the parent's PartNumber into it and moves this object from the old parent's
 * InventorySizes collection to the new one's, and after the reference is loaded or assigned
 * Itemcode can't be set on its own. Every scalar setter skips equal values, then calls the
 * Changing hook, raises PropertyChanging, stores, raises PropertyChanged and calls the Changed
 * hook.
 */
namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventorySize")]
	public partial class InventorySize : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for all PropertyChanging events; the empty name means no specific property is
		/// reported.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Itemcode;
		
		private string _Size;
		
		private string _SizeDesc;
		
		private EntityRef<Inventory> _Inventory;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnItemcodeChanging(string value);
    partial void OnItemcodeChanged();
    partial void OnSizeChanging(string value);
    partial void OnSizeChanged();
    partial void OnSizeDescChanging(string value);
    partial void OnSizeDescChanged();
    #endregion
		
		public InventorySize()
		{
			// No parent yet and nothing loaded, so the Itemcode setter still accepts values.
			this._Inventory = default(EntityRef<Inventory>);
			OnCreated();
		}
		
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
					// A loaded or assigned parent fixes the key; changing Itemcode here would
					// disagree with Inventory.PartNumber, so this throws and the parent must be
					// reassigned instead.
					if (this._Inventory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnItemcodeChanging(value);
					this.SendPropertyChanging();
					this._Itemcode = value;
					this.SendPropertyChanged("Itemcode");
					this.OnItemcodeChanged();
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
					this.SendPropertyChanging();
					this._Size = value;
					this.SendPropertyChanged("Size");
					this.OnSizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeDesc", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SizeDesc
		{
			get
			{
				return this._SizeDesc;
			}
			set
			{
				if ((this._SizeDesc != value))
				{
					this.OnSizeDescChanging(value);
					this.SendPropertyChanging();
					this._SizeDesc = value;
					this.SendPropertyChanged("SizeDesc");
					this.OnSizeDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inventory_InventorySize", Storage="_Inventory", ThisKey="Itemcode", OtherKey="PartNumber", IsForeignKey=true)]
		public Inventory Inventory
		{
			get
			{
				return this._Inventory.Entity;
			}
			set
			{
				Inventory previousValue = this._Inventory.Entity;
				// The body runs for a different parent, and also on the first assignment when the
				// reference was never loaded, so setting null on a fresh object still marks it
				// assigned and clears Itemcode.
				if (((previousValue != value) 
							|| (this._Inventory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that any nested set of this property during
						// removal finds it already null and does nothing further.
						this._Inventory.Entity = null;
						previousValue.InventorySizes.Remove(this);
					}
					this._Inventory.Entity = value;
					if ((value != null))
					{
						value.InventorySizes.Add(this);
						// Written to the field, not through the Itemcode setter, so its lock does
						// not throw and no Itemcode events fire; a parent with PartNumber "S-10"
						// sets Itemcode to "S-10".
						this._Itemcode = value.PartNumber;
					}
					else
					{
						this._Itemcode = default(string);
					}
					// Only Inventory is reported to PropertyChanged listeners.
					this.SendPropertyChanged("Inventory");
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
