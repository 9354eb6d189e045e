namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierJournalStatementFinal")]
	public class SupplierJournalStatementFinal
	{
		
		private string _JournalDesc;
		
		private System.Nullable<double> _DBAmount;
		
		private System.Nullable<double> _CRAmount;
		
		private string _REF;
		
		private System.Nullable<System.DateTime> _SuppInvDate;
		
		private string _Supplier;
		
		public SupplierJournalStatementFinal()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDesc", DbType="NVarChar(100)")]
		public string JournalDesc
		{
			get
			{
				return this._JournalDesc;
			}
			set
			{
				if ((this._JournalDesc != value))
				{
					this._JournalDesc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DBAmount", DbType="Float")]
		public System.Nullable<double> DBAmount
		{
			get
			{
				return this._DBAmount;
			}
			set
			{
				if ((this._DBAmount != value))
				{
					this._DBAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRAmount", DbType="Float")]
		public System.Nullable<double> CRAmount
		{
			get
			{
				return this._CRAmount;
			}
			set
			{
				if ((this._CRAmount != value))
				{
					this._CRAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REF", DbType="NVarChar(50)")]
		public string REF
		{
			get
			{
				return this._REF;
			}
			set
			{
				if ((this._REF != value))
				{
					this._REF = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuppInvDate", DbType="Date")]
		public System.Nullable<System.DateTime> SuppInvDate
		{
			get
			{
				return this._SuppInvDate;
			}
			set
			{
				if ((this._SuppInvDate != value))
				{
					this._SuppInvDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Supplier", DbType="NVarChar(50)")]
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
					this._Supplier = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
