namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoicelinePartNotInInventory")]
	public class InvoicelinePartNotInInventory
	{
		
		private string _PartNumber;
		
		private string _Description;
		
		private string _Warehouse;
		
		private System.Nullable<System.DateTime> _ClosedDate;
		
		public InvoicelinePartNotInInventory()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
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
					this._Description = value;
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
					this._Warehouse = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClosedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ClosedDate
		{
			get
			{
				return this._ClosedDate;
			}
			set
			{
				if ((this._ClosedDate != value))
				{
					this._ClosedDate = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
