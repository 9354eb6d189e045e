namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransferRequestLines")]
	public class TransferRequestLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _ID;
		
		private string _TRNumber;
		
		private string _BranchCode;
		
		private string _PartNumber;
		
		private string _Description;
		
		private double _QTyRequest;
		
		private double _QtyIBTransfered;
		
		private double _UnitCost;
		
		private double _Total;
		
		private bool _SerialItem;
		
		private string _Warehouse;
		
		private double _TAX;
		
		private bool _IsAlias;
		
		private string _Colour;
		
		private string _Size;
		
		private string _AliasItemcode;
		
		private EntityRef<TransferRequestHeader> _TransferRequestHeader;

        public TransferRequestLine()
		{
			this._TransferRequestHeader = default(EntityRef<TransferRequestHeader>);
		}

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TRNumber
		{
			get
			{
				return this._TRNumber;
			}
			set
			{
				if ((this._TRNumber != value))
				{
					if (this._TransferRequestHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TRNumber = value;
					this.SendPropertyChanged("TRNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if ((this._BranchCode != value))
				{
					if (this._TransferRequestHeader.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BranchCode = value;
					this.SendPropertyChanged("BranchCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QTyRequest", DbType="Float NOT NULL")]
		public double QTyRequest
		{
			get
			{
				return this._QTyRequest;
			}
			set
			{
				if ((this._QTyRequest != value))
				{
					this.SendPropertyChanging();
					this._QTyRequest = value;
					this.SendPropertyChanged("QTyRequest");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyIBTransfered", DbType="Float NOT NULL")]
		public double QtyIBTransfered
		{
			get
			{
				return this._QtyIBTransfered;
			}
			set
			{
				if ((this._QtyIBTransfered != value))
				{
					this.SendPropertyChanging();
					this._QtyIBTransfered = value;
					this.SendPropertyChanged("QtyIBTransfered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCost", DbType="Float NOT NULL")]
		public double UnitCost
		{
			get
			{
				return this._UnitCost;
			}
			set
			{
				if ((this._UnitCost != value))
				{
					this.SendPropertyChanging();
					this._UnitCost = value;
					this.SendPropertyChanged("UnitCost");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float NOT NULL")]
		public double Total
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialItem", DbType="Bit NOT NULL")]
		public bool SerialItem
		{
			get
			{
				return this._SerialItem;
			}
			set
			{
				if ((this._SerialItem != value))
				{
					this.SendPropertyChanging();
					this._SerialItem = value;
					this.SendPropertyChanged("SerialItem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TransferRequestHeader_TransferRequestLine", Storage="_TransferRequestHeader", ThisKey="TRNumber,BranchCode", OtherKey="TRNumber,FromBranchCode", IsForeignKey=true)]
		public TransferRequestHeader TransferRequestHeader
		{
			get
			{
				return this._TransferRequestHeader.Entity;
			}
			set
			{
				TransferRequestHeader previousValue = this._TransferRequestHeader.Entity;
				if (((previousValue != value) 
							|| (this._TransferRequestHeader.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TransferRequestHeader.Entity = null;
						previousValue.TransferRequestLines.Remove(this);
					}
					this._TransferRequestHeader.Entity = value;
					if ((value != null))
					{
						value.TransferRequestLines.Add(this);
						this._TRNumber = value.TRNumber;
						this._BranchCode = value.FromBranchCode;
					}
					else
					{
						this._TRNumber = default(string);
						this._BranchCode = default(string);
					}
					this.SendPropertyChanged("TransferRequestHeader");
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
