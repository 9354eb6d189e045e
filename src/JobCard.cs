/*
 * Maps one row of the dbo.JobCard table onto an object for LINQ to SQL. Each column lives in a
 * private field named by the ColumnAttribute Storage setting, so rows read from the database fill
 * the fields directly and no setter runs. Every public property setter follows the same sequence:
 * return if the new value equals the stored one, call the partial Changing hook with the proposed
 * value, raise PropertyChanging, store the value, raise PropertyChanged with the property's name,
 * then call the partial Changed hook. A DataContext that tracks this object needs PropertyChanging
 * to arrive before the field is overwritten, because that is when it records the original values
 * it uses to build UPDATE statements. No property here computes its value from another, so callers
 * must keep related columns consistent.
 */
namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.JobCard")]
	public partial class JobCard : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging event carries this one shared argument object, whichever property
		/// is changing, so raising the event allocates nothing. A listener cannot tell properties
		/// apart from this argument. PropertyChanged, raised after the store, carries the real
		/// property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing store for the primary key. On a new object it holds 0 unless a caller sets it.
		/// After the insert, AutoSync.OnInsert has LINQ to SQL copy the database-generated identity
		/// into this field.
		/// </summary>
		private int _ID;
		
		private string _JobNumber;
		
		/// <summary>
		/// Every DateTime-typed member spells out System.DateTime. Inside this class the simple
		/// name DateTime resolves to the DateTime property declared below, not to the type, so the
		/// short form would not compile as a type here.
		/// </summary>
		private System.Nullable<System.DateTime> _DateTime;
		
		private string _JobCardType;
		
		private string _Fault;
		
		private string _Remarks;
		
		private string _OrderNumber;
		
		private string _BillType;
		
		private string _JobCardStatus;
		
		private string _Technician;
		
		private string _Status;
		
		private System.Nullable<short> _Priority;
		
		private string _Location;
		
		private System.Nullable<System.DateTime> _CompleteDate;
		
		private string _CustomerNumber;
		
		private string _Fault_Code;
		
		private string _Technician_Notes;
		
		private string _Customer_Notes;
		
		private string _Notes;
		
		/// <summary>
		/// Bit NOT NULL columns map to plain bool. A new object therefore starts with every such
		/// flag false, and none of these flags can hold null.
		/// </summary>
		private bool _Alert;
		
		private string _LabourCode;
		
		private string _LabourDescription;
		
		/// <summary>
		/// The three labour values are independent nullable doubles. Nothing in this class
		/// multiplies hours by rate, so the stored total is whatever a caller last assigned.
		/// </summary>
		private System.Nullable<double> _LabourHours;
		
		private System.Nullable<double> _LabourRate;
		
		private System.Nullable<double> _LabourTotalCost;
		
		private string _CustomerName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private string _TelHomeCode;
		
		private string _TelHomeNumber;
		
		private string _TelWorkCode;
		
		private string _TelWorkNumber;
		
		private string _TelFaxCode;
		
		private string _TelFaxNumber;
		
		private string _TelCellNumber;
		
		private string _InvoiceNumber;
		
		private string _QuoteNumber;
		
		private string _Warehouse;
		
		private string _IRISConditionCode;
		
		private string _IRISSymptomCode;
		
		private string _IRISSectionCode;
		
		private string _IRISDefectCode;
		
		private string _IRISRepairCode;
		
		private string _Promotion;
		
		private string _UsrLck;
		
		private bool _IsFromInvoice;
		
		private bool _InvoiceImported;
		
		private bool _Magazines;
		
		private System.Nullable<short> _MagQty;
		
		private bool _Swivel;
		
		private bool _Sling;
		
		private bool _Scope;
		
		private string _ScopeType;
		
		private string _ScopeSerialNumber;
		
		private bool _Riflebag;
		
		private bool _Silencer;
		
		private string _Other;
		
		/// <summary>
		/// Raw bytes for an Image column. The class stores and compares the Binary reference it is
		/// given and does not interpret the content.
		/// </summary>
		private System.Data.Linq.Binary _Signature;

		private System.Nullable<System.DateTime> _CustReqDate;

        private System.Nullable<System.DateTime> _ExpComDate;

        private string _CreateUser;

        private System.Nullable<System.DateTime> _CollectDate;

        /// <summary>
        /// Held as Binary like _Signature, and like it left out of the update conflict check by its
        /// column mapping.
        /// </summary>
        private System.Data.Linq.Binary _CollectSignature;

    

		#region Extensibility Method Definitions
		/// <summary>
		/// LINQ to SQL calls this after it has filled the fields of an object read from the
		/// database. That makes it the place for work that needs loaded values, since no setter,
		/// hook or event has run for those values.
		/// </summary>
		partial void OnLoaded();
		/// <summary>
		/// LINQ to SQL calls this during SubmitChanges with the pending insert, update or delete.
		/// An exception thrown from an implementation propagates out of SubmitChanges.
		/// </summary>
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		/// <summary>
		/// Runs from the constructor before any field holds a column value, including on objects
		/// LINQ to SQL creates while loading rows. Defaults set here on a loaded object are then
		/// overwritten by the stored values.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each Changing hook receives the proposed value while the field still holds the old one,
		/// and runs before PropertyChanging. An implementation that throws leaves the field, both
		/// events and the Changed hook untouched. Each Changed hook runs last, after the store and
		/// PropertyChanged. A partial method with no body anywhere in the class has its calls
		/// dropped by the language, so unimplemented hooks cost nothing.
		/// </summary>
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnJobNumberChanging(string value);
		partial void OnJobNumberChanged();
		partial void OnDateTimeChanging(System.Nullable<System.DateTime> value);
		partial void OnDateTimeChanged();
		partial void OnJobCardTypeChanging(string value);
		partial void OnJobCardTypeChanged();
		partial void OnFaultChanging(string value);
		partial void OnFaultChanged();
		partial void OnRemarksChanging(string value);
		partial void OnRemarksChanged();
		partial void OnOrderNumberChanging(string value);
		partial void OnOrderNumberChanged();
		partial void OnBillTypeChanging(string value);
		partial void OnBillTypeChanged();
		partial void OnJobCardStatusChanging(string value);
		partial void OnJobCardStatusChanged();
		partial void OnTechnicianChanging(string value);
		partial void OnTechnicianChanged();
		partial void OnStatusChanging(string value);
		partial void OnStatusChanged();
		partial void OnPriorityChanging(System.Nullable<short> value);
		partial void OnPriorityChanged();
		partial void OnLocationChanging(string value);
		partial void OnLocationChanged();
		partial void OnCompleteDateChanging(System.Nullable<System.DateTime> value);
		partial void OnCompleteDateChanged();
		partial void OnCustomerNumberChanging(string value);
		partial void OnCustomerNumberChanged();
		partial void OnFault_CodeChanging(string value);
		partial void OnFault_CodeChanged();
		partial void OnTechnician_NotesChanging(string value);
		partial void OnTechnician_NotesChanged();
		partial void OnCustomer_NotesChanging(string value);
		partial void OnCustomer_NotesChanged();
		partial void OnNotesChanging(string value);
		partial void OnNotesChanged();
		partial void OnAlertChanging(bool value);
		partial void OnAlertChanged();
		partial void OnLabourCodeChanging(string value);
		partial void OnLabourCodeChanged();
		partial void OnLabourDescriptionChanging(string value);
		partial void OnLabourDescriptionChanged();
		partial void OnLabourHoursChanging(System.Nullable<double> value);
		partial void OnLabourHoursChanged();
		partial void OnLabourRateChanging(System.Nullable<double> value);
		partial void OnLabourRateChanged();
		partial void OnLabourTotalCostChanging(System.Nullable<double> value);
		partial void OnLabourTotalCostChanged();
		partial void OnCustomerNameChanging(string value);
		partial void OnCustomerNameChanged();
		partial void OnAddress1Changing(string value);
		partial void OnAddress1Changed();
		partial void OnAddress2Changing(string value);
		partial void OnAddress2Changed();
		partial void OnAddress3Changing(string value);
		partial void OnAddress3Changed();
		partial void OnAddress4Changing(string value);
		partial void OnAddress4Changed();
		partial void OnAddressCodeChanging(string value);
		partial void OnAddressCodeChanged();
		partial void OnTelHomeCodeChanging(string value);
		partial void OnTelHomeCodeChanged();
		partial void OnTelHomeNumberChanging(string value);
		partial void OnTelHomeNumberChanged();
		partial void OnTelWorkCodeChanging(string value);
		partial void OnTelWorkCodeChanged();
		partial void OnTelWorkNumberChanging(string value);
		partial void OnTelWorkNumberChanged();
		partial void OnTelFaxCodeChanging(string value);
		partial void OnTelFaxCodeChanged();
		partial void OnTelFaxNumberChanging(string value);
		partial void OnTelFaxNumberChanged();
		partial void OnTelCellNumberChanging(string value);
		partial void OnTelCellNumberChanged();
		partial void OnInvoiceNumberChanging(string value);
		partial void OnInvoiceNumberChanged();
		partial void OnQuoteNumberChanging(string value);
		partial void OnQuoteNumberChanged();
		partial void OnWarehouseChanging(string value);
		partial void OnWarehouseChanged();
		partial void OnIRISConditionCodeChanging(string value);
		partial void OnIRISConditionCodeChanged();
		partial void OnIRISSymptomCodeChanging(string value);
		partial void OnIRISSymptomCodeChanged();
		partial void OnIRISSectionCodeChanging(string value);
		partial void OnIRISSectionCodeChanged();
		partial void OnIRISDefectCodeChanging(string value);
		partial void OnIRISDefectCodeChanged();
		partial void OnIRISRepairCodeChanging(string value);
		partial void OnIRISRepairCodeChanged();
		partial void OnPromotionChanging(string value);
		partial void OnPromotionChanged();
		partial void OnUsrLckChanging(string value);
		partial void OnUsrLckChanged();
		partial void OnIsFromInvoiceChanging(bool value);
		partial void OnIsFromInvoiceChanged();
		partial void OnInvoiceImportedChanging(bool value);
		partial void OnInvoiceImportedChanged();
		partial void OnMagazinesChanging(bool value);
		partial void OnMagazinesChanged();
		partial void OnMagQtyChanging(System.Nullable<short> value);
		partial void OnMagQtyChanged();
		partial void OnSwivelChanging(bool value);
		partial void OnSwivelChanged();
		partial void OnSlingChanging(bool value);
		partial void OnSlingChanged();
		partial void OnScopeChanging(bool value);
		partial void OnScopeChanged();
		partial void OnScopeTypeChanging(string value);
		partial void OnScopeTypeChanged();
		partial void OnScopeSerialNumberChanging(string value);
		partial void OnScopeSerialNumberChanged();
		partial void OnRiflebagChanging(bool value);
		partial void OnRiflebagChanged();
		partial void OnSilencerChanging(bool value);
		partial void OnSilencerChanged();
		partial void OnOtherChanging(string value);
		partial void OnOtherChanged();
		partial void OnSignatureChanging(System.Data.Linq.Binary value);
		partial void OnSignatureChanged();
		partial void OnCustReqDateChanging(System.Nullable<System.DateTime> value);
		partial void OnCustReqDateChanged();
		partial void OnExpComDateChanging(System.Nullable<System.DateTime> value);
		partial void OnExpComDateChanged();
		partial void OnCreateUserChanging(string value);
		partial void OnCreateUserChanged();
		partial void OnCollectDateChanging(System.Nullable<System.DateTime> value);
		partial void OnCollectDateChanged();
		partial void OnCollectSignatureChanging(System.Data.Linq.Binary value);
		partial void OnCollectSignatureChanged();
    #endregion
  
    /// <summary>
    /// LINQ to SQL needs this public parameterless constructor to build objects for query results
    /// as well as for callers creating new rows.
    /// </summary>
    public JobCard()
		{
			// Gives an OnCreated implementation elsewhere in this partial class the first chance
			// to set defaults. At this point every field still holds its type default: null, 0 or
			// false.
			OnCreated();
		}
		
		/// <summary>
		/// The IDENTITY column generates the key. IsDbGenerated keeps the value out of the INSERT,
		/// and AutoSync.OnInsert reads the generated number back into _ID once the row is written.
		/// The DataContext uses this key to recognise the same row across queries and to target
		/// UPDATE and DELETE statements.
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
				// Assigning a value equal to the current one returns without hooks or events. A
				// re-assignment therefore does not mark a tracked object as modified.
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					// This call must come before the assignment below. The tracker listening to
					// PropertyChanging copies the current field values as the originals at this
					// moment. Raising it after the store would record the new value as the
					// original, and the change would not be detected.
					this.SendPropertyChanging();
					this._ID = value;
					// The string must match the property name exactly, because binding and other
					// PropertyChanged listeners match on it.
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) limits the stored text, but the setter accepts any length. A longer value
		/// is rejected by SQL Server only when SubmitChanges writes the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="NVarChar(50)")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				// String != compares contents ordinally. Replacing "abc" with another "abc" is no
				// change. Replacing "abc" with "ABC" is a change, and so is replacing "" with
				// null.
				if ((this._JobNumber != value))
				{
					this.OnJobNumberChanging(value);
					this.SendPropertyChanging();
					this._JobNumber = value;
					this.SendPropertyChanged("JobNumber");
					this.OnJobNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// The SQL DateTime type only covers the years 1753 through 9999. A value such as
		/// DateTime.MinValue passes this setter but cannot be stored, so null is how the column is
		/// left empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and null against any date as
				// unequal. Clearing an already null date raises nothing; setting a date on a null
				// one always raises both events.
				if ((this._DateTime != value))
				{
					this.OnDateTimeChanging(value);
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
					this.OnDateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the only text column mapped NOT NULL, which CanBeNull=false records. The setter
		/// still accepts null, and such a value is rejected when the row is inserted or updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardType", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string JobCardType
		{
			get
			{
				return this._JobCardType;
			}
			set
			{
				if ((this._JobCardType != value))
				{
					this.OnJobCardTypeChanging(value);
					this.SendPropertyChanging();
					this._JobCardType = value;
					this.SendPropertyChanged("JobCardType");
					this.OnJobCardTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) lifts the length limit that the sized text columns have.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fault", DbType="NVarChar(MAX)")]
		public string Fault
		{
			get
			{
				return this._Fault;
			}
			set
			{
				if ((this._Fault != value))
				{
					this.OnFaultChanging(value);
					this.SendPropertyChanging();
					this._Fault = value;
					this.SendPropertyChanged("Fault");
					this.OnFaultChanged();
				}
			}
		}
		
		/// <summary>
		/// Columns without an UpdateCheck setting use the default. Under it, their original values
		/// go into the WHERE clause of UPDATE and DELETE, so if another writer changed any of them,
		/// SubmitChanges raises a ChangeConflictException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remarks", DbType="NVarChar(MAX)")]
		public string Remarks
		{
			get
			{
				return this._Remarks;
			}
			set
			{
				if ((this._Remarks != value))
				{
					this.OnRemarksChanging(value);
					this.SendPropertyChanging();
					this._Remarks = value;
					this.SendPropertyChanged("Remarks");
					this.OnRemarksChanged();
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
					this.OnOrderNumberChanging(value);
					this.SendPropertyChanging();
					this._OrderNumber = value;
					this.SendPropertyChanged("OrderNumber");
					this.OnOrderNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="NVarChar(100)")]
		public string BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this.OnBillTypeChanging(value);
					this.SendPropertyChanging();
					this._BillType = value;
					this.SendPropertyChanged("BillType");
					this.OnBillTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// JobCardStatus (up to 100 characters) and Status (up to 15) are separate columns. Setting
		/// one never changes the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardStatus", DbType="NVarChar(100)")]
		public string JobCardStatus
		{
			get
			{
				return this._JobCardStatus;
			}
			set
			{
				if ((this._JobCardStatus != value))
				{
					this.OnJobCardStatusChanging(value);
					this.SendPropertyChanging();
					this._JobCardStatus = value;
					this.SendPropertyChanged("JobCardStatus");
					this.OnJobCardStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds at most 20 characters. The setter takes any text and checks it against no list.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Technician", DbType="NVarChar(20)")]
		public string Technician
		{
			get
			{
				return this._Technician;
			}
			set
			{
				if ((this._Technician != value))
				{
					this.OnTechnicianChanging(value);
					this.SendPropertyChanging();
					this._Technician = value;
					this.SendPropertyChanged("Technician");
					this.OnTechnicianChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="NVarChar(15)")]
		public string Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, so the C# type already bounds values to -32768 through 32767
		/// before they reach the database. Null leaves the column empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Priority", DbType="SmallInt")]
		public System.Nullable<short> Priority
		{
			get
			{
				return this._Priority;
			}
			set
			{
				// Example: with Priority null, assigning 0 counts as a change and raises both
				// events, since null and 0 compare unequal.
				if ((this._Priority != value))
				{
					this.OnPriorityChanging(value);
					this.SendPropertyChanging();
					this._Priority = value;
					this.SendPropertyChanged("Priority");
					this.OnPriorityChanged();
				}
			}
		}
		
		/// <summary>
		/// Limited to 100 characters by the column type, and enforced only when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NVarChar(100)")]
		public string Location
		{
			get
			{
				return this._Location;
			}
			set
			{
				if ((this._Location != value))
				{
					this.OnLocationChanging(value);
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
					this.OnLocationChanged();
				}
			}
		}
		
		/// <summary>
		/// Only callers set this date. Changing JobCardStatus or Status does not fill it, and the
		/// SQL DateTime range noted for DateTime applies here too.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CompleteDate
		{
			get
			{
				return this._CompleteDate;
			}
			set
			{
				if ((this._CompleteDate != value))
				{
					this.OnCompleteDateChanging(value);
					this.SendPropertyChanging();
					this._CompleteDate = value;
					this.SendPropertyChanged("CompleteDate");
					this.OnCompleteDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored next to the customer name, address and phone columns, but no association property
		/// links them in this class. Editing the number does not refresh those fields.
		/// </summary>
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
					this.OnCustomerNumberChanging(value);
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
					this.OnCustomerNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// The database column name contains a space, so Name bracket-quotes it and the property
		/// uses an underscore instead. Queries on Fault_Code translate to the [Fault Code] column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Fault Code]", Storage="_Fault_Code", DbType="NVarChar(MAX)")]
		public string Fault_Code
		{
			get
			{
				return this._Fault_Code;
			}
			set
			{
				if ((this._Fault_Code != value))
				{
					this.OnFault_CodeChanging(value);
					this.SendPropertyChanging();
					this._Fault_Code = value;
					this.SendPropertyChanged("Fault_Code");
					this.OnFault_CodeChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(250) caps technician notes far below the NText note columns that follow. Longer
		/// text passes the setter and is rejected on write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Technician Notes]", Storage="_Technician_Notes", DbType="NVarChar(250)")]
		public string Technician_Notes
		{
			get
			{
				return this._Technician_Notes;
			}
			set
			{
				if ((this._Technician_Notes != value))
				{
					this.OnTechnician_NotesChanging(value);
					this.SendPropertyChanging();
					this._Technician_Notes = value;
					this.SendPropertyChanged("Technician_Notes");
					this.OnTechnician_NotesChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Server cannot compare NText values with =, so UpdateCheck.Never keeps this column
		/// out of the conflict check. When two users edit it concurrently, no conflict is reported
		/// and the later submit overwrites the earlier one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Customer Notes]", Storage="_Customer_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Customer_Notes
		{
			get
			{
				return this._Customer_Notes;
			}
			set
			{
				if ((this._Customer_Notes != value))
				{
					this.OnCustomer_NotesChanging(value);
					this.SendPropertyChanging();
					this._Customer_Notes = value;
					this.SendPropertyChanged("Customer_Notes");
					this.OnCustomer_NotesChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped the same way as Customer_Notes: NText with no conflict check, so concurrent edits
		/// overwrite each other silently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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
					this.OnNotesChanging(value);
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
					this.OnNotesChanged();
				}
			}
		}
		
		/// <summary>
		/// A non-null flag that starts false on a new object. No other property reads or sets it
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alert", DbType="Bit NOT NULL")]
		public bool Alert
		{
			get
			{
				return this._Alert;
			}
			set
			{
				if ((this._Alert != value))
				{
					this.OnAlertChanging(value);
					this.SendPropertyChanging();
					this._Alert = value;
					this.SendPropertyChanged("Alert");
					this.OnAlertChanged();
				}
			}
		}
		
		/// <summary>
		/// LabourCode and LabourDescription each allow 50 characters. Neither is filled from the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabourCode", DbType="NVarChar(50)")]
		public string LabourCode
		{
			get
			{
				return this._LabourCode;
			}
			set
			{
				if ((this._LabourCode != value))
				{
					this.OnLabourCodeChanging(value);
					this.SendPropertyChanging();
					this._LabourCode = value;
					this.SendPropertyChanged("LabourCode");
					this.OnLabourCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabourDescription", DbType="NVarChar(50)")]
		public string LabourDescription
		{
			get
			{
				return this._LabourDescription;
			}
			set
			{
				if ((this._LabourDescription != value))
				{
					this.OnLabourDescriptionChanging(value);
					this.SendPropertyChanging();
					this._LabourDescription = value;
					this.SendPropertyChanged("LabourDescription");
					this.OnLabourDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabourHours", DbType="Float")]
		public System.Nullable<double> LabourHours
		{
			get
			{
				return this._LabourHours;
			}
			set
			{
				// Double comparison makes NaN unequal to itself. Assigning NaN while NaN is
				// already stored therefore raises the events again on every assignment.
				if ((this._LabourHours != value))
				{
					this.OnLabourHoursChanging(value);
					this.SendPropertyChanging();
					this._LabourHours = value;
					this.SendPropertyChanged("LabourHours");
					this.OnLabourHoursChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabourRate", DbType="Float")]
		public System.Nullable<double> LabourRate
		{
			get
			{
				return this._LabourRate;
			}
			set
			{
				if ((this._LabourRate != value))
				{
					this.OnLabourRateChanging(value);
					this.SendPropertyChanging();
					this._LabourRate = value;
					this.SendPropertyChanged("LabourRate");
					this.OnLabourRateChanged();
				}
			}
		}
		
		/// <summary>
		/// Worked case: setting LabourHours to 2 and LabourRate to 150 leaves LabourTotalCost where
		/// it was. A caller must assign 300 itself if it wants the product stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabourTotalCost", DbType="Float")]
		public System.Nullable<double> LabourTotalCost
		{
			get
			{
				return this._LabourTotalCost;
			}
			set
			{
				if ((this._LabourTotalCost != value))
				{
					this.OnLabourTotalCostChanging(value);
					this.SendPropertyChanging();
					this._LabourTotalCost = value;
					this.SendPropertyChanged("LabourTotalCost");
					this.OnLabourTotalCostChanged();
				}
			}
		}
		
		/// <summary>
		/// The customer name and the four address lines below are all NVarChar(MAX). Each is set
		/// separately, with no formatting or joining in this class.
		/// </summary>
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
					this.OnCustomerNameChanging(value);
					this.SendPropertyChanging();
					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
					this.OnCustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(MAX)")]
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
					this.OnAddress1Changing(value);
					this.SendPropertyChanging();
					this._Address1 = value;
					this.SendPropertyChanged("Address1");
					this.OnAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(MAX)")]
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
					this.OnAddress2Changing(value);
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
					this.OnAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(MAX)")]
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
					this.OnAddress3Changing(value);
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
					this.OnAddress3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(MAX)")]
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
					this.OnAddress4Changing(value);
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
					this.OnAddress4Changed();
				}
			}
		}
		
		/// <summary>
		/// Limited to 50 characters, like the phone code and number columns that follow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50)")]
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
					this.OnAddressCodeChanging(value);
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
					this.OnAddressCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Each landline number is split into a code column and a number column. The cell number
		/// has only a number column, and nothing here combines code and number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelHomeCode", DbType="NVarChar(50)")]
		public string TelHomeCode
		{
			get
			{
				return this._TelHomeCode;
			}
			set
			{
				if ((this._TelHomeCode != value))
				{
					this.OnTelHomeCodeChanging(value);
					this.SendPropertyChanging();
					this._TelHomeCode = value;
					this.SendPropertyChanged("TelHomeCode");
					this.OnTelHomeCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelHomeNumber", DbType="NVarChar(50)")]
		public string TelHomeNumber
		{
			get
			{
				return this._TelHomeNumber;
			}
			set
			{
				if ((this._TelHomeNumber != value))
				{
					this.OnTelHomeNumberChanging(value);
					this.SendPropertyChanging();
					this._TelHomeNumber = value;
					this.SendPropertyChanged("TelHomeNumber");
					this.OnTelHomeNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelWorkCode", DbType="NVarChar(50)")]
		public string TelWorkCode
		{
			get
			{
				return this._TelWorkCode;
			}
			set
			{
				if ((this._TelWorkCode != value))
				{
					this.OnTelWorkCodeChanging(value);
					this.SendPropertyChanging();
					this._TelWorkCode = value;
					this.SendPropertyChanged("TelWorkCode");
					this.OnTelWorkCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelWorkNumber", DbType="NVarChar(50)")]
		public string TelWorkNumber
		{
			get
			{
				return this._TelWorkNumber;
			}
			set
			{
				if ((this._TelWorkNumber != value))
				{
					this.OnTelWorkNumberChanging(value);
					this.SendPropertyChanging();
					this._TelWorkNumber = value;
					this.SendPropertyChanged("TelWorkNumber");
					this.OnTelWorkNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelFaxCode", DbType="NVarChar(50)")]
		public string TelFaxCode
		{
			get
			{
				return this._TelFaxCode;
			}
			set
			{
				if ((this._TelFaxCode != value))
				{
					this.OnTelFaxCodeChanging(value);
					this.SendPropertyChanging();
					this._TelFaxCode = value;
					this.SendPropertyChanged("TelFaxCode");
					this.OnTelFaxCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelFaxNumber", DbType="NVarChar(50)")]
		public string TelFaxNumber
		{
			get
			{
				return this._TelFaxNumber;
			}
			set
			{
				if ((this._TelFaxNumber != value))
				{
					this.OnTelFaxNumberChanging(value);
					this.SendPropertyChanging();
					this._TelFaxNumber = value;
					this.SendPropertyChanged("TelFaxNumber");
					this.OnTelFaxNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCellNumber", DbType="NVarChar(50)")]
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
					this.OnTelCellNumberChanging(value);
					this.SendPropertyChanging();
					this._TelCellNumber = value;
					this.SendPropertyChanged("TelCellNumber");
					this.OnTelCellNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// InvoiceNumber and QuoteNumber are plain text of up to 50 characters. Setting either one
		/// leaves the IsFromInvoice and InvoiceImported flags unchanged.
		/// </summary>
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
					this.OnInvoiceNumberChanging(value);
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
					this.OnInvoiceNumberChanged();
				}
			}
		}
		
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
					this.OnQuoteNumberChanging(value);
					this.SendPropertyChanging();
					this._QuoteNumber = value;
					this.SendPropertyChanged("QuoteNumber");
					this.OnQuoteNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text of up to 50 characters, checked against nothing in this class.
		/// </summary>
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
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		/// <summary>
		/// IRISConditionCode allows 100 characters while the other four codes in this group allow
		/// only 3. A 4-character value passes those four setters but is rejected when the row is
		/// written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IRISConditionCode", DbType="NVarChar(100)")]
		public string IRISConditionCode
		{
			get
			{
				return this._IRISConditionCode;
			}
			set
			{
				if ((this._IRISConditionCode != value))
				{
					this.OnIRISConditionCodeChanging(value);
					this.SendPropertyChanging();
					this._IRISConditionCode = value;
					this.SendPropertyChanged("IRISConditionCode");
					this.OnIRISConditionCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// At most 3 characters in the database. The setter accepts longer strings, which fail only
		/// at submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IRISSymptomCode", DbType="NVarChar(3)")]
		public string IRISSymptomCode
		{
			get
			{
				return this._IRISSymptomCode;
			}
			set
			{
				if ((this._IRISSymptomCode != value))
				{
					this.OnIRISSymptomCodeChanging(value);
					this.SendPropertyChanging();
					this._IRISSymptomCode = value;
					this.SendPropertyChanged("IRISSymptomCode");
					this.OnIRISSymptomCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IRISSectionCode", DbType="NVarChar(3)")]
		public string IRISSectionCode
		{
			get
			{
				return this._IRISSectionCode;
			}
			set
			{
				if ((this._IRISSectionCode != value))
				{
					this.OnIRISSectionCodeChanging(value);
					this.SendPropertyChanging();
					this._IRISSectionCode = value;
					this.SendPropertyChanged("IRISSectionCode");
					this.OnIRISSectionCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IRISDefectCode", DbType="NVarChar(3)")]
		public string IRISDefectCode
		{
			get
			{
				return this._IRISDefectCode;
			}
			set
			{
				if ((this._IRISDefectCode != value))
				{
					this.OnIRISDefectCodeChanging(value);
					this.SendPropertyChanging();
					this._IRISDefectCode = value;
					this.SendPropertyChanged("IRISDefectCode");
					this.OnIRISDefectCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IRISRepairCode", DbType="NVarChar(3)")]
		public string IRISRepairCode
		{
			get
			{
				return this._IRISRepairCode;
			}
			set
			{
				if ((this._IRISRepairCode != value))
				{
					this.OnIRISRepairCodeChanging(value);
					this.SendPropertyChanging();
					this._IRISRepairCode = value;
					this.SendPropertyChanged("IRISRepairCode");
					this.OnIRISRepairCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Promotion", DbType="NVarChar(30)")]
		public string Promotion
		{
			get
			{
				return this._Promotion;
			}
			set
			{
				if ((this._Promotion != value))
				{
					this.OnPromotionChanging(value);
					this.SendPropertyChanging();
					this._Promotion = value;
					this.SendPropertyChanged("Promotion");
					this.OnPromotionChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain NVarChar(30) text. This class attaches no behaviour to the value and checks
		/// nothing about it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsrLck", DbType="NVarChar(30)")]
		public string UsrLck
		{
			get
			{
				return this._UsrLck;
			}
			set
			{
				if ((this._UsrLck != value))
				{
					this.OnUsrLckChanging(value);
					this.SendPropertyChanging();
					this._UsrLck = value;
					this.SendPropertyChanged("UsrLck");
					this.OnUsrLckChanged();
				}
			}
		}
		
		/// <summary>
		/// IsFromInvoice and InvoiceImported are two separate non-null flags. Setting one never
		/// changes the other or InvoiceNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFromInvoice", DbType="Bit NOT NULL")]
		public bool IsFromInvoice
		{
			get
			{
				return this._IsFromInvoice;
			}
			set
			{
				if ((this._IsFromInvoice != value))
				{
					this.OnIsFromInvoiceChanging(value);
					this.SendPropertyChanging();
					this._IsFromInvoice = value;
					this.SendPropertyChanged("IsFromInvoice");
					this.OnIsFromInvoiceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceImported", DbType="Bit NOT NULL")]
		public bool InvoiceImported
		{
			get
			{
				return this._InvoiceImported;
			}
			set
			{
				if ((this._InvoiceImported != value))
				{
					this.OnInvoiceImportedChanging(value);
					this.SendPropertyChanging();
					this._InvoiceImported = value;
					this.SendPropertyChanged("InvoiceImported");
					this.OnInvoiceImportedChanged();
				}
			}
		}
		
		/// <summary>
		/// Magazines and MagQty are independent. Clearing Magazines leaves MagQty as it was, and
		/// MagQty can be set while Magazines is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Magazines", DbType="Bit NOT NULL")]
		public bool Magazines
		{
			get
			{
				return this._Magazines;
			}
			set
			{
				if ((this._Magazines != value))
				{
					this.OnMagazinesChanging(value);
					this.SendPropertyChanging();
					this._Magazines = value;
					this.SendPropertyChanged("Magazines");
					this.OnMagazinesChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable short, so the quantity is bounded to -32768 through 32767 and null leaves it
		/// unset. Negative values are not rejected here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MagQty", DbType="SmallInt")]
		public System.Nullable<short> MagQty
		{
			get
			{
				return this._MagQty;
			}
			set
			{
				if ((this._MagQty != value))
				{
					this.OnMagQtyChanging(value);
					this.SendPropertyChanging();
					this._MagQty = value;
					this.SendPropertyChanged("MagQty");
					this.OnMagQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Swivel", DbType="Bit NOT NULL")]
		public bool Swivel
		{
			get
			{
				return this._Swivel;
			}
			set
			{
				if ((this._Swivel != value))
				{
					this.OnSwivelChanging(value);
					this.SendPropertyChanging();
					this._Swivel = value;
					this.SendPropertyChanged("Swivel");
					this.OnSwivelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sling", DbType="Bit NOT NULL")]
		public bool Sling
		{
			get
			{
				return this._Sling;
			}
			set
			{
				if ((this._Sling != value))
				{
					this.OnSlingChanging(value);
					this.SendPropertyChanging();
					this._Sling = value;
					this.SendPropertyChanged("Sling");
					this.OnSlingChanged();
				}
			}
		}
		
		/// <summary>
		/// The Scope flag does not govern ScopeType or ScopeSerialNumber. Both can hold text while
		/// Scope is false, and clearing Scope leaves them untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Scope", DbType="Bit NOT NULL")]
		public bool Scope
		{
			get
			{
				return this._Scope;
			}
			set
			{
				if ((this._Scope != value))
				{
					this.OnScopeChanging(value);
					this.SendPropertyChanging();
					this._Scope = value;
					this.SendPropertyChanged("Scope");
					this.OnScopeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScopeType", DbType="NVarChar(30)")]
		public string ScopeType
		{
			get
			{
				return this._ScopeType;
			}
			set
			{
				if ((this._ScopeType != value))
				{
					this.OnScopeTypeChanging(value);
					this.SendPropertyChanging();
					this._ScopeType = value;
					this.SendPropertyChanged("ScopeType");
					this.OnScopeTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScopeSerialNumber", DbType="NVarChar(30)")]
		public string ScopeSerialNumber
		{
			get
			{
				return this._ScopeSerialNumber;
			}
			set
			{
				if ((this._ScopeSerialNumber != value))
				{
					this.OnScopeSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._ScopeSerialNumber = value;
					this.SendPropertyChanged("ScopeSerialNumber");
					this.OnScopeSerialNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-null flag, false on new objects, stored independently of the other accessory flags.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Riflebag", DbType="Bit NOT NULL")]
		public bool Riflebag
		{
			get
			{
				return this._Riflebag;
			}
			set
			{
				if ((this._Riflebag != value))
				{
					this.OnRiflebagChanging(value);
					this.SendPropertyChanging();
					this._Riflebag = value;
					this.SendPropertyChanged("Riflebag");
					this.OnRiflebagChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-null flag, false on new objects. No other property here reads it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Silencer", DbType="Bit NOT NULL")]
		public bool Silencer
		{
			get
			{
				return this._Silencer;
			}
			set
			{
				if ((this._Silencer != value))
				{
					this.OnSilencerChanging(value);
					this.SendPropertyChanging();
					this._Silencer = value;
					this.SendPropertyChanged("Silencer");
					this.OnSilencerChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text of up to 255 characters, with no link to the accessory flags above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Other", DbType="NVarChar(255)")]
		public string Other
		{
			get
			{
				return this._Other;
			}
			set
			{
				if ((this._Other != value))
				{
					this.OnOtherChanging(value);
					this.SendPropertyChanging();
					this._Other = value;
					this.SendPropertyChanged("Other");
					this.OnOtherChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Server cannot compare Image values with =, so UpdateCheck.Never keeps this column
		/// out of the conflict check. A concurrent change to the signature is overwritten without a
		/// ChangeConflictException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Signature", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Signature
		{
			get
			{
				return this._Signature;
			}
			set
			{
				if ((this._Signature != value))
				{
					this.OnSignatureChanging(value);
					this.SendPropertyChanging();
					this._Signature = value;
					this.SendPropertyChanged("Signature");
					this.OnSignatureChanged();
				}
			}
		}
		
		/// <summary>
		/// CustReqDate and ExpComDate are independent nullable dates. No ordering between them or
		/// with DateTime is enforced, and the SQL DateTime range applies to both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustReqDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CustReqDate
		{
			get
			{
				return this._CustReqDate;
			}
			set
			{
				if ((this._CustReqDate != value))
				{
					this.OnCustReqDateChanging(value);
					this.SendPropertyChanging();
					this._CustReqDate = value;
					this.SendPropertyChanged("CustReqDate");
					this.OnCustReqDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpComDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ExpComDate
		{
			get
			{
				return this._ExpComDate;
			}
			set
			{
				if ((this._ExpComDate != value))
				{
					this.OnExpComDateChanging(value);
					this.SendPropertyChanging();
					this._ExpComDate = value;
					this.SendPropertyChanged("ExpComDate");
					this.OnExpComDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Not filled automatically. Whatever a caller assigns before insert is stored, up to 20
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateUser", DbType="NVarChar(20)")]
		public string CreateUser
		{
			get
			{
				return this._CreateUser;
			}
			set
			{
				if ((this._CreateUser != value))
				{
					this.OnCreateUserChanging(value);
					this.SendPropertyChanging();
					this._CreateUser = value;
					this.SendPropertyChanged("CreateUser");
					this.OnCreateUserChanged();
				}
			}
		}
		
		/// <summary>
		/// CollectDate and CollectSignature are set separately and independently of CompleteDate. A
		/// collection date can exist without a signature and the reverse.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CollectDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CollectDate
		{
			get
			{
				return this._CollectDate;
			}
			set
			{
				if ((this._CollectDate != value))
				{
					this.OnCollectDateChanging(value);
					this.SendPropertyChanging();
					this._CollectDate = value;
					this.SendPropertyChanged("CollectDate");
					this.OnCollectDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Another Image column kept out of the conflict check, so concurrent writes to it
		/// overwrite each other without a conflict error.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CollectSignature", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary CollectSignature
		{
			get
			{
				return this._CollectSignature;
			}
			set
			{
				if ((this._CollectSignature != value))
				{
					this.OnCollectSignatureChanging(value);
					this.SendPropertyChanging();
					this._CollectSignature = value;
					this.SendPropertyChanged("CollectSignature");
					this.OnCollectSignatureChanged();
				}
			}
		}
		/// <summary>
		/// A DataContext subscribes here when it starts tracking the object. Every handler receives
		/// the shared argument object, so the event signals only that some property is about to
		/// change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// LINQ to SQL change tracking relies on PropertyChanging. This event serves other
		/// observers, such as data binding, that need the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add work. An override that skips the base call stops a
		/// tracking DataContext from recording original values, and later edits to the object are
		/// not detected.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, for example on an object never attached to a DataContext,
			// nothing is raised and the setter only stores the value.
			if ((this.PropertyChanging != null))
			{
				// An exception from a handler propagates out of the setter after the Changing hook
				// has run but before the field is stored. The property keeps its old value and
				// PropertyChanged is not raised.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this builds a fresh argument per call so each listener
		/// learns which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Runs after the field already holds the new value, so a handler reading the
				// property sees it. If a handler throws, the value stays changed but the Changed
				// hook does not run.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
