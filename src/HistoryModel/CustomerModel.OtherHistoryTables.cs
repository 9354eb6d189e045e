#pragma warning disable 1591
// LINQ to SQL entities for the further history tables that HistoryDCDataContext maps.
// Each class maps only the columns its callers use.

namespace EldaRia.HistoryModel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CCVHeader")]
	public partial class CCVHeaderHist
	{

		/// <summary>
		/// Holds the column value as loaded; a NULL in the nvarchar column arrives here as null.
		/// </summary>
		private string _CCVNumber;

		/// <summary>
		/// LINQ to SQL creates each entity through this parameterless constructor before it fills
		/// the storage field, so the constructor must stay parameterless.
		/// </summary>
		public CCVHeaderHist()
		{
		}

		/// <summary>
		/// No column in this file is marked IsPrimaryKey, so LINQ to SQL can query these types but
		/// refuses to insert, update or delete them through SubmitChanges. NVarChar(50) without NOT
		/// NULL leaves the column nullable, which a string property can carry.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVNumber", DbType="NVarChar(50)")]
		public string CCVNumber
		{
			get
			{
				return this._CCVNumber;
			}
			set
			{
				// String != compares contents, so assigning an equal string leaves the field as it
				// is; with no change notification, this check only skips a redundant write.
				if ((this._CCVNumber != value))
				{
					this._CCVNumber = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryBackOrder")]
	public partial class CustBackOrderHist
	{

		/// <summary>
		/// The class name and the mapped table differ; it reads dbo.InventoryBackOrder, so trace
		/// its rows by the table name.
		/// </summary>
		private string _BONumber;

		public CustBackOrderHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BONumber", DbType="NVarChar(50)")]
		public string BONumber
		{
			get
			{
				return this._BONumber;
			}
			set
			{
				if ((this._BONumber != value))
				{
					this._BONumber = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GRVHeader")]
	public partial class GRVHeaderHist
	{

		/// <summary>
		/// GRVHeaderHist and GRVLineHist each map only GRVNumber, so in a query that column is the
		/// only way to match header rows to line rows.
		/// </summary>
		private string _GRVNumber;

		public GRVHeaderHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(50)")]
		public string GRVNumber
		{
			get
			{
				return this._GRVNumber;
			}
			set
			{
				if ((this._GRVNumber != value))
				{
					this._GRVNumber = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GRVLine")]
	public partial class GRVLineHist
	{

		private string _GRVNumber;

		public GRVLineHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(50)")]
		public string GRVNumber
		{
			get
			{
				return this._GRVNumber;
			}
			set
			{
				if ((this._GRVNumber != value))
				{
					this._GRVNumber = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.JobCardGeneralRepair")]
	public partial class JobCardGeneralRepair
	{

		/// <summary>
		/// A new instance holds 0 here until a row is loaded; the NOT NULL DbType fits the
		/// non-nullable int, which could not take a NULL column value.
		/// </summary>
		private int _ID;

		public JobCardGeneralRepair()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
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
					this._ID = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.JobCard")]
	public partial class JobCardHist
	{

		private string _JobNumber;

		public JobCardHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="NVarChar(50)")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				if ((this._JobNumber != value))
				{
					this._JobNumber = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Job_Card_Product")]
	public partial class JobCardProductHist
	{

		private int _ID;

		public JobCardProductHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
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
					this._ID = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OrderHeader")]
	public partial class OrderHeaderHist
	{

		/// <summary>
		/// OrderHeaderHist and OrderLineHist both map only OrderNumber, so queries can relate the
		/// two tables only through that column.
		/// </summary>
		private string _OrderNumber;

		public OrderHeaderHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="NVarChar(50)")]
		public string OrderNumber
		{
			get
			{
				return this._OrderNumber;
			}
			set
			{
				if ((this._OrderNumber != value))
				{
					this._OrderNumber = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OrderLine")]
	public partial class OrderLineHist
	{

		private string _OrderNumber;

		public OrderLineHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="NVarChar(50)")]
		public string OrderNumber
		{
			get
			{
				return this._OrderNumber;
			}
			set
			{
				if ((this._OrderNumber != value))
				{
					this._OrderNumber = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ServiceDocket")]
	public partial class ServiceDocketHist
	{

		private int _ID;

		public ServiceDocketHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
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
					this._ID = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierCommunication")]
	public partial class SupplierCommunicationHist
	{

		private int _ID;

		public SupplierCommunicationHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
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
					this._ID = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ToDoTable")]
	public partial class TaskHistory
	{

		private int _ID;

		public TaskHistory()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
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
					this._ID = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransfersIBTHeader")]
	public partial class TransfersIBTHeaderHist
	{

		/// <summary>
		/// Header and line types both map only IBTNumber, so in a query that column is the only way
		/// to match header rows to their lines.
		/// </summary>
		private string _IBTNumber;

		public TransfersIBTHeaderHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTNumber", DbType="NVarChar(50)")]
		public string IBTNumber
		{
			get
			{
				return this._IBTNumber;
			}
			set
			{
				if ((this._IBTNumber != value))
				{
					this._IBTNumber = value;
				}
			}
		}

	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransfersIBTLines")]
	public partial class TransfersIBTLineHist
	{

		private string _IBTNumber;

		public TransfersIBTLineHist()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTNumber", DbType="NVarChar(50)")]
		public string IBTNumber
		{
			get
			{
				return this._IBTNumber;
			}
			set
			{
				// The same unchanged-value check as every other setter; nothing else runs when the
				// value changes.
				if ((this._IBTNumber != value))
				{
					this._IBTNumber = value;
				}
			}
		}

	}
}
#pragma warning restore 1591
