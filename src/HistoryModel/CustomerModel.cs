/*
 * Maps history tables of the NewDataSQL database onto classes for LINQ to SQL queries.
 * HistoryDCDataContext opens the connection and exposes one Table property per mapped class, and
 * SQL runs only when a query over one is enumerated. The quote, invoice, credit note and training
 * classes declare no primary key, so SubmitChanges cannot insert, update or delete their rows.
 * CustomerCommunicationHist has an identity key and raises change notifications, so it is the one
 * class here the context can write back. Each column is read into the private field named in its
 * Storage.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;


namespace EldaRia.HistoryModel
{
    /// <summary>
    /// DataContext is not thread-safe, so each thread needs its own instance; the class is
    /// disposable and is best disposed when its work is done.
    /// </summary>
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="NewDataSQL")]
	public class HistoryDCDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static and shared by every instance, so the mapping read from the attributes is built
		/// once and reused, not rebuilt on each construction.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Takes its connection string from the NewDataSQLConnectionString setting of
		/// ConnectionSettings.Default; the other constructors let a caller name the connection
		/// instead.
		/// </summary>
		public HistoryDCDataContext() : 
				base(global::EldaRia.ConnectionSettings.Default.NewDataSQLConnectionString, mappingSource)
		{
		}
		
		public HistoryDCDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// A connection passed in stays the caller's to dispose; the context opens it when needed
		/// and leaves an already open connection open.
		/// </summary>
		public HistoryDCDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// The parameter named mappingSource hides the static field here, so the caller's mapping
		/// source is used, for example an XmlMappingSource in place of the attributes.
		/// </summary>
		public HistoryDCDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public HistoryDCDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// GetTable hands back the table for the class on each call. A query over it becomes SQL
		/// only when enumerated, so reading this property costs no database round trip.
		/// </summary>
		public System.Data.Linq.Table<CustQuoteHist> CustQuoteHists
		{
			get
			{
				return this.GetTable<CustQuoteHist>();
			}
		}
		
		public System.Data.Linq.Table<CustInvoiceHist> CustInvoiceHists
		{
			get
			{
				return this.GetTable<CustInvoiceHist>();
			}
		}
		
		public System.Data.Linq.Table<CustCreditNoteHist> CustCreditNoteHists
		{
			get
			{
				return this.GetTable<CustCreditNoteHist>();
			}
		}
		
		public System.Data.Linq.Table<TrainingHistory> TrainingHistories
		{
			get
			{
				return this.GetTable<TrainingHistory>();
			}
		}
		
		public System.Data.Linq.Table<CustomerCommunicationHist> CustomerCommunicationHists
		{
			get
			{
				return this.GetTable<CustomerCommunicationHist>();
			}
		}
		
		public System.Data.Linq.Table<JobCardProductHist> JobCardProductHists
		{
			get
			{
				return this.GetTable<JobCardProductHist>();
			}
		}
		
		public System.Data.Linq.Table<CustBackOrderHist> CustBackOrderHists
		{
			get
			{
				return this.GetTable<CustBackOrderHist>();
			}
		}
		
		public System.Data.Linq.Table<TaskHistory> TaskHistories
		{
			get
			{
				return this.GetTable<TaskHistory>();
			}
		}
		
		public System.Data.Linq.Table<LegalyArmed> LegalyArmeds
		{
			get
			{
				return this.GetTable<LegalyArmed>();
			}
		}
		
		public System.Data.Linq.Table<LegallyArmedLine> LegallyArmedLines
		{
			get
			{
				return this.GetTable<LegallyArmedLine>();
			}
		}
		
		public System.Data.Linq.Table<OrderHeaderHist> OrderHeaderHists
		{
			get
			{
				return this.GetTable<OrderHeaderHist>();
			}
		}
		
		public System.Data.Linq.Table<OrderLineHist> OrderLineHists
		{
			get
			{
				return this.GetTable<OrderLineHist>();
			}
		}
		
		public System.Data.Linq.Table<GRVHeaderHist> GRVHeaderHists
		{
			get
			{
				return this.GetTable<GRVHeaderHist>();
			}
		}
		
		public System.Data.Linq.Table<GRVLineHist> GRVLineHists
		{
			get
			{
				return this.GetTable<GRVLineHist>();
			}
		}
		
		public System.Data.Linq.Table<CCVHeaderHist> CCVHeaderHists
		{
			get
			{
				return this.GetTable<CCVHeaderHist>();
			}
		}
		
		public System.Data.Linq.Table<ServiceDocketHist> ServiceDocketHists
		{
			get
			{
				return this.GetTable<ServiceDocketHist>();
			}
		}
		
		public System.Data.Linq.Table<SupplierCommunicationHist> SupplierCommunicationHists
		{
			get
			{
				return this.GetTable<SupplierCommunicationHist>();
			}
		}
		
		public System.Data.Linq.Table<JobCardHist> JobCardHists
		{
			get
			{
				return this.GetTable<JobCardHist>();
			}
		}
		
		public System.Data.Linq.Table<JobCardFirearm> JobCardFirearms
		{
			get
			{
				return this.GetTable<JobCardFirearm>();
			}
		}
		
		public System.Data.Linq.Table<JobCardGeneralRepair> JobCardGeneralRepairs
		{
			get
			{
				return this.GetTable<JobCardGeneralRepair>();
			}
		}
		
		public System.Data.Linq.Table<TransfersIBTHeaderHist> TransfersIBTHeaderHists
		{
			get
			{
				return this.GetTable<TransfersIBTHeaderHist>();
			}
		}
		
		public System.Data.Linq.Table<TransfersIBTLineHist> TransfersIBTLineHists
		{
			get
			{
				return this.GetTable<TransfersIBTLineHist>();
			}
		}
	}
	#region Model (Main Tables) - Classes
	/// <summary>
	/// A row of dbo.QuoteHeader. No association is mapped, so relating InvoiceNumber to
	/// CustInvoiceHist.InvoiceNumber takes an explicit join in the query.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.QuoteHeader")]
	public class CustQuoteHist
	{
		
		private string _QuoteNumber;
		
		private string _OrderNumber;
		
		private string _User;
		
		/// <summary>
		/// Nullable because the DateTime column allows NULL, so a quote without a date comes back
		/// with no value and callers must test HasValue first.
		/// </summary>
		private System.Nullable<System.DateTime> _QuoteDate;
		
		private string _CustomerNumber;
		
		/// <summary>
		/// Real maps to float, which keeps about seven significant digits, so a value such as
		/// 123456.78 is not held exactly. The invoice and credit note classes use decimal and
		/// double for their Inclusive columns.
		/// </summary>
		private System.Nullable<float> _Inclusive;
		
		/// <summary>
		/// The column is declared NOT NULL, so a plain bool is enough; a NULL arriving here would
		/// throw when the row is read.
		/// </summary>
		private bool _TransactionClosed;
		
		private bool _Accepted;
		
		private bool _Invoiced;
		
		private string _InvoiceNumber;
		
		public CustQuoteHist()
		{
		}
		
		/// <summary>
		/// Storage names the field the runtime fills directly, so values read from the database
		/// skip the setter below; the setter only runs for assignments made in code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteNumber", DbType="NVarChar(50)")]
		public string QuoteNumber
		{
			get
			{
				return this._QuoteNumber;
			}
			set
			{
				if ((this._QuoteNumber != value))
				{
					this._QuoteNumber = value;
				}
			}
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
		
		/// <summary>
		/// User is a reserved word in T-SQL, so the column name is bracketed to be quoted in the
		/// SQL the context builds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this._User = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> QuoteDate
		{
			get
			{
				return this._QuoteDate;
			}
			set
			{
				if ((this._QuoteDate != value))
				{
					this._QuoteDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this._CustomerNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Real")]
		public System.Nullable<float> Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this._Inclusive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit NOT NULL")]
		public bool TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					this._TransactionClosed = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Accepted", DbType="Bit NOT NULL")]
		public bool Accepted
		{
			get
			{
				return this._Accepted;
			}
			set
			{
				if ((this._Accepted != value))
				{
					this._Accepted = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invoiced", DbType="Bit NOT NULL")]
		public bool Invoiced
		{
			get
			{
				return this._Invoiced;
			}
			set
			{
				if ((this._Invoiced != value))
				{
					this._Invoiced = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(30) here, while CustInvoiceHist.InvoiceNumber is NVarChar(50); a value longer
		/// than 30 characters can sit in an invoice row but not in this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(30)")]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					this._InvoiceNumber = value;
				}
			}
		}
	}
	
	/// <summary>
	/// A row of dbo.InvoiceHeader. Credit notes and training rows refer to it only by the invoice
	/// number as text.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceHeader")]
	public class CustInvoiceHist
	{
		
		private string _InvoiceNumber;
		
		private System.Nullable<System.DateTime> _InvoiceDate;
		
		private string _PaymentType;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		/// <summary>
		/// Decimal(18,2) maps to decimal, so two-place values such as 1234.56 come back exact,
		/// unlike the Real column of the quote class.
		/// </summary>
		private System.Nullable<decimal> _Inclusive;
		
		private bool _TransactionClosed;
		
		private string _Warehouse;
		
		private string _Salesman;
		
		private System.Nullable<System.DateTime> _ClosedDate;
		
		/// <summary>
		/// Bit without NOT NULL maps to bool?, so a row can be cancelled, not cancelled or unset.
		/// Callers must choose how unset counts; GetValueOrDefault() reads it as false.
		/// </summary>
		private System.Nullable<bool> _Cancelled;
		
		private string _CancelledBy;
		
		/// <summary>
		/// Float NOT NULL maps to double, which every row fills, so there is no unset case to test,
		/// unlike VAT.
		/// </summary>
		private double _DiscountPerc;
		
		private System.Nullable<decimal> _VAT;
		
		/// <summary>
		/// A double beside the decimal Inclusive and VAT, so C# arithmetic mixing them needs an
		/// explicit conversion.
		/// </summary>
		private double _Rounding;
		
		public CustInvoiceHist()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50)")]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					this._InvoiceNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InvoiceDate
		{
			get
			{
				return this._InvoiceDate;
			}
			set
			{
				if ((this._InvoiceDate != value))
				{
					this._InvoiceDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentType", DbType="NVarChar(50)")]
		public string PaymentType
		{
			get
			{
				return this._PaymentType;
			}
			set
			{
				if ((this._PaymentType != value))
				{
					this._PaymentType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this._CustomerNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(MAX)")]
		public string CustomerName
		{
			get
			{
				return this._CustomerName;
			}
			set
			{
				if ((this._CustomerName != value))
				{
					this._CustomerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this._Inclusive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit NOT NULL")]
		public bool TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					this._TransactionClosed = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(30)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesman", DbType="NVarChar(30)")]
		public string Salesman
		{
			get
			{
				return this._Salesman;
			}
			set
			{
				if ((this._Salesman != value))
				{
					this._Salesman = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cancelled", DbType="Bit")]
		public System.Nullable<bool> Cancelled
		{
			get
			{
				return this._Cancelled;
			}
			set
			{
				if ((this._Cancelled != value))
				{
					this._Cancelled = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelledBy", DbType="NVarChar(50)")]
		public string CancelledBy
		{
			get
			{
				return this._CancelledBy;
			}
			set
			{
				if ((this._CancelledBy != value))
				{
					this._CancelledBy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPerc", DbType="Float NOT NULL")]
		public double DiscountPerc
		{
			get
			{
				return this._DiscountPerc;
			}
			set
			{
				if ((this._DiscountPerc != value))
				{
					this._DiscountPerc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					this._VAT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rounding", DbType="Float NOT NULL")]
		public double Rounding
		{
			get
			{
				return this._Rounding;
			}
			set
			{
				if ((this._Rounding != value))
				{
					this._Rounding = value;
				}
			}
		}
	}
	
	/// <summary>
	/// A row of dbo.CreditNoteHeader; InvoiceNumber relates it to CustInvoiceHist only by string
	/// comparison in a query.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CreditNoteHeader")]
	public class CustCreditNoteHist
	{
		
		private string _CreditNoteNumber;
		
		private string _InvoiceNumber;
		
		private string _User;
		
		private System.Nullable<System.DateTime> _CreditNoteDate;
		
		private string _CustomerNumber;
		
		private string _Warehouse;
		
		private System.Nullable<double> _Inclusive;
		
		private string _Salesman;
		
		public CustCreditNoteHist()
		{
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, so the value is required. It is still not a
		/// key, so the class stays read-only for SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNoteNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CreditNoteNumber
		{
			get
			{
				return this._CreditNoteNumber;
			}
			set
			{
				if ((this._CreditNoteNumber != value))
				{
					this._CreditNoteNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50)")]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					this._InvoiceNumber = value;
				}
			}
		}
		
		/// <summary>
		/// Bracketed like the User column of the quote class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this._User = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNoteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreditNoteDate
		{
			get
			{
				return this._CreditNoteDate;
			}
			set
			{
				if ((this._CreditNoteDate != value))
				{
					this._CreditNoteDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(50)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this._CustomerNumber = value;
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
		
		/// <summary>
		/// Float maps to double?, which keeps about fifteen significant digits, more than the
		/// quote's Real, but is still binary, so 0.1 is not exact.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Float")]
		public System.Nullable<double> Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this._Inclusive = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesman", DbType="NVarChar(50)")]
		public string Salesman
		{
			get
			{
				return this._Salesman;
			}
			set
			{
				if ((this._Salesman != value))
				{
					this._Salesman = value;
				}
			}
		}
	}
	
	/// <summary>
	/// A row of dbo.Training, tied to a customer by CustomerNumber and to an invoice by InvoiceNo,
	/// both as text.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Training")]
	public class TrainingHistory
	{
		
		private string _BookNumber;
		
		private string _CustomerNumber;
		
		private string _IDNumber;
		
		private string _Student;
		
		private string _TCDate;
		
		private string _InvoiceNo;
		
		public TrainingHistory()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookNumber", DbType="NVarChar(50)")]
		public string BookNumber
		{
			get
			{
				return this._BookNumber;
			}
			set
			{
				if ((this._BookNumber != value))
				{
					this._BookNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this._CustomerNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDNumber", DbType="NVarChar(50)")]
		public string IDNumber
		{
			get
			{
				return this._IDNumber;
			}
			set
			{
				if ((this._IDNumber != value))
				{
					this._IDNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Student", DbType="NVarChar(40)")]
		public string Student
		{
			get
			{
				return this._Student;
			}
			set
			{
				if ((this._Student != value))
				{
					this._Student = value;
				}
			}
		}
		
		/// <summary>
		/// TCDate is NVarChar(50) and comes back as a string, so ordering or comparing it in a
		/// query works on the text, not on a date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TCDate", DbType="NVarChar(50)")]
		public string TCDate
		{
			get
			{
				return this._TCDate;
			}
			set
			{
				if ((this._TCDate != value))
				{
					this._TCDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNo", DbType="NVarChar(50)")]
		public string InvoiceNo
		{
			get
			{
				return this._InvoiceNo;
			}
			set
			{
				if ((this._InvoiceNo != value))
				{
					this._InvoiceNo = value;
				}
			}
		}
	}
	
	/// <summary>
	/// A row of dbo.CustomerCommunication. The context listens to PropertyChanging to copy the
	/// original values just before the first change, and on SubmitChanges it writes only the
	/// columns that differ from that copy.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerCommunication")]
	public class CustomerCommunicationHist : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object, with no property name, is reused for every changing event, so raising
		/// it allocates nothing; PropertyChanged below names each property instead.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _CustomerNumber;
		
		private string _TelCellNumber;
		
		private string _EmailAddress;
		
		private System.Nullable<System.DateTime> _CommDate;
		
		/// <summary>
		/// TypeSMS and TypeMAIL are separate NOT NULL bits, so nothing in this class stops both or
		/// neither being set on a row.
		/// </summary>
		private bool _TypeSMS;
		
		private bool _TypeMAIL;
		
		private string _Subject;
		
		private string _Message;
		
		private string _Sender;
		
		public CustomerCommunicationHist()
		{
		}
		
		/// <summary>
		/// Identity primary key. IsDbGenerated leaves it out of the INSERT, and AutoSync.OnInsert
		/// reads the new value back into ID after SubmitChanges, so a new object's ID stays 0 until
		/// then.
		/// </summary>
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
					// Changing is raised before the field changes so a listener such as the
					// context can copy the old state; Changed follows with the property name once
					// the new value is in place.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCellNumber", DbType="NVarChar(20)")]
		public string TelCellNumber
		{
			get
			{
				return this._TelCellNumber;
			}
			set
			{
				if ((this._TelCellNumber != value))
				{
					this.SendPropertyChanging();
					this._TelCellNumber = value;
					this.SendPropertyChanged("TelCellNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(255)")]
		public string EmailAddress
		{
			get
			{
				return this._EmailAddress;
			}
			set
			{
				if ((this._EmailAddress != value))
				{
					this.SendPropertyChanging();
					this._EmailAddress = value;
					this.SendPropertyChanged("EmailAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CommDate
		{
			get
			{
				return this._CommDate;
			}
			set
			{
				if ((this._CommDate != value))
				{
					this.SendPropertyChanging();
					this._CommDate = value;
					this.SendPropertyChanged("CommDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeSMS", DbType="Bit NOT NULL")]
		public bool TypeSMS
		{
			get
			{
				return this._TypeSMS;
			}
			set
			{
				if ((this._TypeSMS != value))
				{
					this.SendPropertyChanging();
					this._TypeSMS = value;
					this.SendPropertyChanged("TypeSMS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeMAIL", DbType="Bit NOT NULL")]
		public bool TypeMAIL
		{
			get
			{
				return this._TypeMAIL;
			}
			set
			{
				if ((this._TypeMAIL != value))
				{
					this.SendPropertyChanging();
					this._TypeMAIL = value;
					this.SendPropertyChanged("TypeMAIL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Subject", DbType="NVarChar(255)")]
		public string Subject
		{
			get
			{
				return this._Subject;
			}
			set
			{
				if ((this._Subject != value))
				{
					this.SendPropertyChanging();
					this._Subject = value;
					this.SendPropertyChanged("Subject");
				}
			}
		}
		
		/// <summary>
		/// SQL Server cannot compare NText with =, so UpdateCheck.Never leaves Message out of the
		/// WHERE clause that checks original values on update. Every other column keeps the default
		/// check, so if another user changes any of them, SubmitChanges raises a
		/// ChangeConflictException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Message", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				if ((this._Message != value))
				{
					this.SendPropertyChanging();
					this._Message = value;
					this.SendPropertyChanged("Message");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sender", DbType="NVarChar(50)")]
		public string Sender
		{
			get
			{
				return this._Sender;
			}
			set
			{
				if ((this._Sender != value))
				{
					this.SendPropertyChanging();
					this._Sender = value;
					this.SendPropertyChanged("Sender");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can hook notifications; the null test skips the call when nothing
		/// is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a fresh args object per call because it carries the property name, for example
		/// "Subject" from the Subject setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	#endregion
}
