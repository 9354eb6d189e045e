/*
 * Adds six LINQ to SQL tables to the partial data context, for transfer requests, the IWT lines
 * and serials, and voucher settings. Each getter asks the context for the table of its entity
 * type, so queries and submitted changes go through this context's connection.
 */
#pragma warning disable 1591
// The tables of MelvinixDataContext that its callers use and the designer file lacks.

namespace EldaRia
{
	public partial class MelvinixDataContext
	{
		/// <summary>
		/// No field holds a table. GetTable needs its entity type to be mapped to a database table,
		/// or it throws.
		/// </summary>
		public System.Data.Linq.Table<TransferRequestHeader> TransferRequestHeaders
		{
			get
			{
				return this.GetTable<TransferRequestHeader>();
			}
		}

		public System.Data.Linq.Table<TransferRequestLine> TransferRequestLines
		{
			get
			{
				return this.GetTable<TransferRequestLine>();
			}
		}

		public System.Data.Linq.Table<IWTHeader> IWTHeaders
		{
			get
			{
				return this.GetTable<IWTHeader>();
			}
		}

		public System.Data.Linq.Table<IWTLine> IWTLines
		{
			get
			{
				return this.GetTable<IWTLine>();
			}
		}

		public System.Data.Linq.Table<IWTSerial> IWTSerials
		{
			get
			{
				return this.GetTable<IWTSerial>();
			}
		}

		public System.Data.Linq.Table<VoucherConfig> VoucherConfigs
		{
			get
			{
				return this.GetTable<VoucherConfig>();
			}
		}
	}
}
#pragma warning restore 1591
