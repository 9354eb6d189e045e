/*
 * Maps a row of dbo.PromotionItems and links it to its parent Promotion. The link is held twice:
 * as the PromId key and as a Promotion reference that is resolved lazily. The Promotion setter
 * keeps the two in step and also updates the parent's PromotionItems collection. Once the
 * reference has been loaded or assigned, PromId can no longer be set directly, and the item is
 * moved by assigning Promotion instead.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.ComponentModel;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PromotionItems")]
	public class PromotionItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
			
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _PromId;
		
		private string _ItemCode;
		
		private string _AliasItemCode;
		
		private string _Description;
		
		private string _Supplier;
		
		private bool _Marketing;
		
		private string _CampaignID;
		
		/// <summary>
		/// Holds the parent object together with whether it has been loaded or assigned, which both
		/// the PromId and Promotion setters test.
		/// </summary>
		private EntityRef<Promotion> _Promotion;
		
    public PromotionItem()
    {
      this._Promotion = default(EntityRef<Promotion>);
    }
		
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
					// Changing the key while a Promotion object is present would leave the key and
					// the object naming different rows, so the setter throws instead; for example,
					// after item.Promotion = p, setting item.PromId = 7 throws.
					if (this._Promotion.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Marketing", DbType="Bit NOT NULL")]
		public bool Marketing
		{
			get
			{
				return this._Marketing;
			}
			set
			{
				if ((this._Marketing != value))
				{
					this.SendPropertyChanging();
					this._Marketing = value;
					this.SendPropertyChanged("Marketing");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CampaignID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CampaignID
		{
			get
			{
				return this._CampaignID;
			}
			set
			{
				if ((this._CampaignID != value))
				{
					this.SendPropertyChanging();
					this._CampaignID = value;
					this.SendPropertyChanged("CampaignID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Promotion_PromotionItem", Storage="_Promotion", ThisKey="PromId", OtherKey="Id", IsForeignKey=true)]
		public Promotion Promotion
		{
			get
			{
				return this._Promotion.Entity;
			}
			set
			{
				Promotion previousValue = this._Promotion.Entity;
				// This also runs when the reference has never been loaded or assigned, so even
				// assigning null marks the reference as assigned and sets PromId to 0.
				if (((previousValue != value) 
							|| (this._Promotion.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the item is removed from the old
						// parent's collection. If that removal sets Promotion back to null, the
						// nested call finds the value already null and assigned, and returns
						// without doing anything.
						this._Promotion.Entity = null;
						previousValue.PromotionItems.Remove(this);
					}
					this._Promotion.Entity = value;
					if ((value != null))
					{
						value.PromotionItems.Add(this);
						// Writes the field rather than the PromId property, because the property
						// would throw now that the reference is assigned. For example, moving an
						// item from promotion 5 to promotion 9 removes it from 5's PromotionItems,
						// adds it to 9's and leaves PromId at 9, raising PropertyChanged for
						// Promotion but not for PromId.
						this._PromId = value.Id;
					}
					else
					{
						this._PromId = default(int);
					}
					this.SendPropertyChanged("Promotion");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Passes the shared empty-name argument, so PropertyChanging listeners get no property name.
    /// </summary>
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
