namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryTypesNotInCodes")]
	public class InventoryTypesNotInCode
	{
		
		private string _InventoryType;
		
		public InventoryTypesNotInCode()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(30)")]
		public string InventoryType
		{
			get
			{
				return this._InventoryType;
			}
			set
			{
				if ((this._InventoryType != value))
				{
					this._InventoryType = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
