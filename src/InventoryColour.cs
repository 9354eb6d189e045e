/*
 * Maps rows of dbo.InventoryColour to objects for LINQ to SQL, each pairing a colour code and
 * description with one Inventory parent. The Inventory property and the Itemcode column carry the
 * same link: setting Inventory copies the parent's PartNumber into Itemcode and moves this object
 * between parents' InventoryColours collections, and once the reference is loaded or assigned
 * Itemcode can no longer be set directly. Scalar setters skip unchanged values and otherwise wrap
 * the store in the Changing hook, PropertyChanging, PropertyChanged and the Changed hook, in that
 * order.
 */
namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryColour")]
	public partial class InventoryColour : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging event of this class; its empty name tells listeners
		/// only that something on the object will change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Itemcode;
		
		private string _ColourCode;
		
		private string _ColourDesc;
		
		private EntityRef<Inventory> _Inventory;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnItemcodeChanging(string value);
    partial void OnItemcodeChanged();
    partial void OnColourCodeChanging(string value);
    partial void OnColourCodeChanged();
    partial void OnColourDescChanging(string value);
    partial void OnColourDescChanged();
    #endregion
		
		public InventoryColour()
		{
			// An empty, unloaded reference; Itemcode may be set freely until Inventory is assigned
			// or loaded.
			this._Inventory = default(EntityRef<Inventory>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity column: the database picks the value on insert and AutoSync.OnInsert copies it
		/// back into the object.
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
					// After the parent reference is loaded or assigned, Itemcode must stay equal
					// to that parent's PartNumber, so a direct change is refused with
					// ForeignKeyReferenceAlreadyHasValueException; reassign Inventory to move the
					// row.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColourCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ColourCode
		{
			get
			{
				return this._ColourCode;
			}
			set
			{
				if ((this._ColourCode != value))
				{
					this.OnColourCodeChanging(value);
					this.SendPropertyChanging();
					this._ColourCode = value;
					this.SendPropertyChanged("ColourCode");
					this.OnColourCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared NVarChar(50), unlike the NVarChar(MAX) ColourDesc of InvColour, so the database
		/// rejects longer descriptions on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColourDesc", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ColourDesc
		{
			get
			{
				return this._ColourDesc;
			}
			set
			{
				if ((this._ColourDesc != value))
				{
					this.OnColourDescChanging(value);
					this.SendPropertyChanging();
					this._ColourDesc = value;
					this.SendPropertyChanged("ColourDesc");
					this.OnColourDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Inventory_InventoryColour", Storage="_Inventory", ThisKey="Itemcode", OtherKey="PartNumber", IsForeignKey=true)]
		public Inventory Inventory
		{
			get
			{
				return this._Inventory.Entity;
			}
			set
			{
				Inventory previousValue = this._Inventory.Entity;
				// Runs on a real change of parent, or on the first assignment even if it is null,
				// which marks the reference assigned.
				if (((previousValue != value) 
							|| (this._Inventory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Inventory.Entity = null;
						// The reference is nulled first, so if Remove leads back into this setter
						// it sees nothing left to change and stops there.
						previousValue.InventoryColours.Remove(this);
					}
					this._Inventory.Entity = value;
					if ((value != null))
					{
						value.InventoryColours.Add(this);
						// The key goes straight into the field, so the Itemcode lock, hooks and
						// events are bypassed; with a null parent the key becomes null instead.
						this._Itemcode = value.PartNumber;
					}
					else
					{
						this._Itemcode = default(string);
					}
					// Listeners hear only about Inventory, not about the Itemcode rewrite above.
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
