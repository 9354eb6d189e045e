namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryBrandsNotInCodes")]
	public class InventoryBrandsNotInCode
	{
		
		private string _InventoryCategory;
		
		public InventoryBrandsNotInCode()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryCategory", DbType="NVarChar(30)")]
		public string InventoryCategory
		{
			get
			{
				return this._InventoryCategory;
			}
			set
			{
				if ((this._InventoryCategory != value))
				{
					this._InventoryCategory = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
