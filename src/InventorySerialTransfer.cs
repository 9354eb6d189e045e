/*
 * Maps rows of dbo.InventorySerialTransfer, each with a part number, warehouse, serial number and
 * transfer date. No member is marked IsPrimaryKey, so LINQ to SQL can read these rows but refuses
 * to insert, update or delete them through a DataContext. The setters only skip equal values and
 * assign, raising no change events, because the class implements neither notification interface.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventorySerialTransfer")]
	public class InventorySerialTransfer
	{
		private string _PartNumber;
		
		private string _Warehouse;
		
		private string _SerialNumber;
		
		private System.Nullable<System.DateTime> _TransferDate;

		public InventorySerialTransfer()
		{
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
					this._PartNumber = value;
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
					this._Warehouse = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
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
					this._SerialNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransferDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> TransferDate
		{
			get
			{
				return this._TransferDate;
			}
			set
			{
				// The nullable comparison treats two nulls as equal, so the assignment is skipped
				// then.
				if ((this._TransferDate != value))
				{
					this._TransferDate = value;
				}
			}
		}
	}
}
