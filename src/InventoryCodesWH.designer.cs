namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryCodesWH")]
	public class InventoryCodesWH
	{
		
		private string _PartNumber;
		
		private string _CodeText;
		
		public InventoryCodesWH()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeText", DbType="NVarChar(50)")]
		public string CodeText
		{
			get
			{
				return this._CodeText;
			}
			set
			{
				if ((this._CodeText != value))
				{
					this._CodeText = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
