/*
 * Maps one row of the dbo.InvoiceHeaderCons table to an object that LINQ to SQL can load, track
 * and write back. Each column property keeps its value in a private field. On a real change it
 * raises PropertyChanging before the write and PropertyChanged after it, which is how a
 * DataContext notices edits it must save. The InvoiceLineCons set holds the lines whose
 * ConsInvoiceNumber matches this header's. Its attach and detach callbacks set each line's
 * back-reference, and that line's own setter keeps the key and both sides of the link in step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceHeaderCons")]
	public class InvoiceHeaderCon : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object with an empty property name serves every PropertyChanging
		/// event, so raising it allocates nothing. Listeners learn only that the entity is about to
		/// change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _InvID;
		
		private string _ConsInvoiceNumber;
		
		private string _Reference;
		
		private System.Nullable<System.DateTime> _ReferenceDate;
		
		private string _UserCreate;
		
		private System.Nullable<System.DateTime> _InvoiceDate;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private decimal _SubTotal;
		
		private decimal _Discount;
		
		private decimal _Exclusive;
		
		private decimal _VAT;
		
		private decimal _Inclusive;
		
		private string _Notes;
		
		private bool _TransactionClosed;
		
		private System.Nullable<System.DateTime> _ClosedDate;
		
		private string _VATNumber;
		
		private bool _Posted;
		
		private bool _Cancelled;
		
		private string _CancelledBy;
		
		private bool _Vatable;
		
		private bool _IsWholesale;
		
		/// <summary>
		/// Child lines. The constructor creates this set and it is never replaced, so the
		/// InvoiceLineCons getter does not return null.
		/// </summary>
		private EntitySet<InvoiceLineCon> _InvoiceLineCons;
		
		public InvoiceHeaderCon()
		{
			// The two callbacks run when a line is added to or removed from the set. They let the
			// header set or clear the line's reference back to itself.
			this._InvoiceLineCons = new EntitySet<InvoiceLineCon>(new Action<InvoiceLineCon>(this.attach_InvoiceLineCons), new Action<InvoiceLineCon>(this.detach_InvoiceLineCons));
		}
		
		/// <summary>
		/// Identity primary key filled in by the database. The column is database-generated, so a
		/// value set here on a new row is not inserted. With AutoSync.OnInsert, the DataContext
		/// reads the generated number back into this property after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int InvID
		{
			get
			{
				return this._InvID;
			}
			set
			{
				// Equal values return early without any event, so assigning the current value
				// again does not mark the entity as changed. Every column setter in this class has
				// the same guard.
				if ((this._InvID != value))
				{
					// PropertyChanging must fire before the field is written so that a tracker
					// which snapshots original values still sees the old one. PropertyChanged
					// follows the write.
					this.SendPropertyChanging();
					this._InvID = value;
					this.SendPropertyChanged("InvID");
				}
			}
		}
		
		/// <summary>
		/// This is not the primary key. It is the value that links the lines: the InvoiceLineCons
		/// association matches it against each line's ConsInvoiceNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsInvoiceNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ConsInvoiceNumber
		{
			get
			{
				return this._ConsInvoiceNumber;
			}
			set
			{
				// String != compares contents ordinally and case-sensitively, so changing only the
				// letter case still counts as a change and raises both events.
				if ((this._ConsInvoiceNumber != value))
				{
					this.SendPropertyChanging();
					this._ConsInvoiceNumber = value;
					this.SendPropertyChanged("ConsInvoiceNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Reference
		{
			get
			{
				return this._Reference;
			}
			set
			{
				if ((this._Reference != value))
				{
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReferenceDate
		{
			get
			{
				return this._ReferenceDate;
			}
			set
			{
				// The lifted != on a nullable DateTime treats two nulls as equal and null versus
				// any date as different. Clearing a set date therefore raises the events, and
				// clearing an already empty one does not.
				if ((this._ReferenceDate != value))
				{
					this.SendPropertyChanging();
					this._ReferenceDate = value;
					this.SendPropertyChanged("ReferenceDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCreate", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserCreate
		{
			get
			{
				return this._UserCreate;
			}
			set
			{
				if ((this._UserCreate != value))
				{
					this.SendPropertyChanging();
					this._UserCreate = value;
					this.SendPropertyChanged("UserCreate");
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
					this.SendPropertyChanging();
					this._InvoiceDate = value;
					this.SendPropertyChanged("InvoiceDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Address1
		{
			get
			{
				return this._Address1;
			}
			set
			{
				if ((this._Address1 != value))
				{
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Address2
		{
			get
			{
				return this._Address2;
			}
			set
			{
				if ((this._Address2 != value))
				{
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Address3
		{
			get
			{
				return this._Address3;
			}
			set
			{
				if ((this._Address3 != value))
				{
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Address4
		{
			get
			{
				return this._Address4;
			}
			set
			{
				if ((this._Address4 != value))
				{
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AddressCode
		{
			get
			{
				return this._AddressCode;
			}
			set
			{
				if ((this._AddressCode != value))
				{
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
				}
			}
		}
		
		/// <summary>
		/// The money fields are decimals stored with two decimal places. The setters do no
		/// arithmetic, so keeping SubTotal, Discount, Exclusive, VAT and Inclusive consistent with
		/// one another is up to the callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubTotal", DbType="Decimal(18,2) NOT NULL")]
		public decimal SubTotal
		{
			get
			{
				return this._SubTotal;
			}
			set
			{
				if ((this._SubTotal != value))
				{
					this.SendPropertyChanging();
					this._SubTotal = value;
					this.SendPropertyChanged("SubTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Decimal(18,2) NOT NULL")]
		public decimal Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exclusive", DbType="Decimal(18,2) NOT NULL")]
		public decimal Exclusive
		{
			get
			{
				return this._Exclusive;
			}
			set
			{
				if ((this._Exclusive != value))
				{
					this.SendPropertyChanging();
					this._Exclusive = value;
					this.SendPropertyChanged("Exclusive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Decimal(18,2) NOT NULL")]
		public decimal VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Decimal(18,2) NOT NULL")]
		public decimal Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					this.SendPropertyChanging();
					this._Inclusive = value;
					this.SendPropertyChanged("Inclusive");
				}
			}
		}
		
		/// <summary>
		/// SQL Server cannot compare NText in a WHERE clause, so UpdateCheck.Never leaves Notes out
		/// of the optimistic-concurrency check LINQ to SQL applies when it updates this row. As a
		/// result, a change made elsewhere to Notes alone is not reported as a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				if ((this._Notes != value))
				{
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}
		
		/// <summary>
		/// TransactionClosed and ClosedDate are separate columns, and neither setter changes the
		/// other.
		/// </summary>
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
					this.SendPropertyChanging();
					this._TransactionClosed = value;
					this.SendPropertyChanged("TransactionClosed");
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
					this.SendPropertyChanging();
					this._ClosedDate = value;
					this.SendPropertyChanged("ClosedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATNumber", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string VATNumber
		{
			get
			{
				return this._VATNumber;
			}
			set
			{
				if ((this._VATNumber != value))
				{
					this.SendPropertyChanging();
					this._VATNumber = value;
					this.SendPropertyChanged("VATNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Posted", DbType="Bit NOT NULL")]
		public bool Posted
		{
			get
			{
				return this._Posted;
			}
			set
			{
				if ((this._Posted != value))
				{
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cancelled", DbType="Bit NOT NULL")]
		public bool Cancelled
		{
			get
			{
				return this._Cancelled;
			}
			set
			{
				if ((this._Cancelled != value))
				{
					this.SendPropertyChanging();
					this._Cancelled = value;
					this.SendPropertyChanged("Cancelled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelledBy", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._CancelledBy = value;
					this.SendPropertyChanged("CancelledBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vatable", DbType="Bit NOT NULL")]
		public bool Vatable
		{
			get
			{
				return this._Vatable;
			}
			set
			{
				if ((this._Vatable != value))
				{
					this.SendPropertyChanging();
					this._Vatable = value;
					this.SendPropertyChanged("Vatable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsWholesale", DbType="Bit NOT NULL")]
		public bool IsWholesale
		{
			get
			{
				return this._IsWholesale;
			}
			set
			{
				if ((this._IsWholesale != value))
				{
					this.SendPropertyChanging();
					this._IsWholesale = value;
					this.SendPropertyChanged("IsWholesale");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link to InvoiceLineCon, joined on ConsInvoiceNumber on both sides.
		/// IsForeignKey is set only on the line's side, so the line holds the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InvoiceHeaderCon_InvoiceLineCon", Storage="_InvoiceLineCons", ThisKey="ConsInvoiceNumber", OtherKey="ConsInvoiceNumber")]
		public EntitySet<InvoiceLineCon> InvoiceLineCons
		{
			get
			{
				return this._InvoiceLineCons;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping in the
				// given instance. The attach and detach callbacks therefore still run for lines
				// that enter or leave.
				this._InvoiceLineCons.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised with no property name. The attach and detach callbacks also call it, so the
		/// header is reported as changing when its line set changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call builds new arguments that carry the property name,
		/// for example "VAT" after a VAT change.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a line enters InvoiceLineCons. Assigning the line's InvoiceHeaderCon goes
		/// through that setter, which also copies this header's ConsInvoiceNumber into the line's
		/// key field.
		/// </summary>
		private void attach_InvoiceLineCons(InvoiceLineCon entity)
		{
			this.SendPropertyChanging();
			entity.InvoiceHeaderCon = this;
		}
		
		/// <summary>
		/// Runs when a line leaves the set. If the removal starts here, clearing the reference
		/// through the line's setter also sets the line's ConsInvoiceNumber to null. If the removal
		/// starts in the line's own setter, that setter has already cleared the reference, so this
		/// assignment finds nothing to change.
		/// </summary>
		private void detach_InvoiceLineCons(InvoiceLineCon entity)
		{
			this.SendPropertyChanging();
			entity.InvoiceHeaderCon = null;
		}
	}
}
