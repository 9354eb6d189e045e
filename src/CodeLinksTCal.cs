/*
 * Maps rows of dbo.CodeLinksTCal for LINQ to SQL as three NVarChar(100) text columns. No column is
 * marked IsPrimaryKey, so rows can be read but LINQ to SQL rejects insert, update and delete
 * through this table. Setters store a value only when it differs from the current one, with
 * partial hooks around the write and no change events.
 */
#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CodeLinksTCal")]
	public partial class CodeLinksTCal
	{
		
		private string _InventoryType;
		
		private string _InventoryCategory;
		
		private string _InventoryCalibre;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnInventoryTypeChanging(string value);
    partial void OnInventoryTypeChanged();
    partial void OnInventoryCategoryChanging(string value);
    partial void OnInventoryCategoryChanged();
    partial void OnInventoryCalibreChanging(string value);
    partial void OnInventoryCalibreChanged();
    #endregion
		
		public CodeLinksTCal()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Storage makes row loading write _InventoryType directly, so the hooks fire only for
		/// assignments made in code. The mapping allows up to 100 characters, but nothing here
		/// checks the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(100)")]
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
					this.OnInventoryTypeChanging(value);
					this._InventoryType = value;
					this.OnInventoryTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryCategory", DbType="NVarChar(100)")]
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
					this.OnInventoryCategoryChanging(value);
					this._InventoryCategory = value;
					this.OnInventoryCategoryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryCalibre", DbType="NVarChar(100)")]
		public string InventoryCalibre
		{
			get
			{
				return this._InventoryCalibre;
			}
			set
			{
				if ((this._InventoryCalibre != value))
				{
					this.OnInventoryCalibreChanging(value);
					this._InventoryCalibre = value;
					this.OnInventoryCalibreChanged();
				}
			}
		}
	}
}
#pragma warning restore 1591
