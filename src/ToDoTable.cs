namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ToDoTable")]
	public class ToDoTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is reused for every changing notification, so raising the event
		/// allocates nothing. Because its property name is empty, a listener cannot tell from it
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds 0 on a new object until the row is inserted and the database-generated identity is
		/// copied back in.
		/// </summary>
		private int _IdKey;
		
		private string _SenderName;
		
		/// <summary>
		/// Nullable DateTime fields map to nullable DateTime columns; a null here is written as
		/// NULL and read back as null.
		/// </summary>
		private System.Nullable<System.DateTime> _DateTime;
		
		private string _Priority;
		
		private string _RecName;
		
		private System.Nullable<System.DateTime> _TargetDate;
		
		private string _Notes;
		
		private System.Nullable<System.DateTime> _CompletedDate;
		
		private string _CompletedNotes;
		
		private string _Type;
		
		private string _TransNumber;
		
		private string _Name;
		
		/// <summary>
		/// Bool fields map to Bit NOT NULL columns, so a new object inserts false for each of them
		/// unless it is set first.
		/// </summary>
		private bool _CompleteFlag;
		
		private bool _Closed;
		
		private bool _New;
		
		private string _Subject;
		
		private string _Recipients;
		
		private bool _Task;
		
		private bool _Notice;
		
		private bool _IsGroup;
		
		private string _Group;
		
		private bool _Reminder;
		
		/// <summary>
		/// Maps to SmallInt, so values are limited to the short range -32768 to 32767; null means
		/// NULL in the column.
		/// </summary>
		private System.Nullable<short> _ReminderInterval;
		
		private System.Nullable<System.DateTime> _LastReminded;
		
		private System.Nullable<int> _LinkIDKey;
		
		private string _PersonalNotes;
		
		private bool _ReminderStopped;
		
		private System.Nullable<System.DateTime> _ReminderDateStart;
		
		private System.Nullable<System.DateTime> _ReminderDateEnd;
		
		private bool _Replied;
		
		private bool _RepliedByRec;
		
		private bool _RepliedBySender;
		
		private System.Nullable<System.DateTime> _ReplyDate;
		
		private bool _ClosedByRec;
		
		private bool _ClosedBySender;
		
		private System.Nullable<short> _Status;
		
		private bool _ResponseRequired;
		
		private string _CustSupNum;
		
    	/// <summary>
    	/// Leaves every field at its default: strings null, bools false, nullables null and IdKey
    	/// 0.
    	/// </summary>
    	public ToDoTable()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps IdKey out of the INSERT, and AutoSync.OnInsert reads the new
		/// identity back after SubmitChanges inserts the row. IsPrimaryKey makes it the value LINQ
		/// to SQL uses to identify the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdKey
		{
			get
			{
				return this._IdKey;
			}
			set
			{
				// Because of this equality guard, assigning the current value raises no events and
				// does not mark the row as changed; for example, setting IdKey 5 to 5 is a no-op.
				if ((this._IdKey != value))
				{
					// Changing must fire before the field is overwritten so that a tracking
					// listener can still capture the old value; swapping these two lines would
					// record the new value as the original.
					this.SendPropertyChanging();
					this._IdKey = value;
					this.SendPropertyChanged("IdKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SenderName", DbType="NVarChar(50)")]
		public string SenderName
		{
			get
			{
				return this._SenderName;
			}
			set
			{
				// For strings, != compares contents, so a different string instance holding the
				// same text counts as unchanged. Null and an empty string count as different, so
				// switching between them does mark the row as changed.
				if ((this._SenderName != value))
				{
					this.SendPropertyChanging();
					this._SenderName = value;
					this.SendPropertyChanged("SenderName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				// The lifted Nullable comparison treats null and null as equal and null versus any
				// date as different, so clearing a set date does raise both events.
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(25) sets the column width only; the setter does not check length, so a longer
		/// string is accepted here and only the database limits it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Priority", DbType="NVarChar(25)")]
		public string Priority
		{
			get
			{
				return this._Priority;
			}
			set
			{
				if ((this._Priority != value))
				{
					this.SendPropertyChanging();
					this._Priority = value;
					this.SendPropertyChanged("Priority");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecName", DbType="NVarChar(50)")]
		public string RecName
		{
			get
			{
				return this._RecName;
			}
			set
			{
				if ((this._RecName != value))
				{
					this.SendPropertyChanging();
					this._RecName = value;
					this.SendPropertyChanged("RecName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> TargetDate
		{
			get
			{
				return this._TargetDate;
			}
			set
			{
				if ((this._TargetDate != value))
				{
					this.SendPropertyChanging();
					this._TargetDate = value;
					this.SendPropertyChanged("TargetDate");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the optimistic-concurrency comparison
		/// when an update is sent. A concurrent edit to Notes alone therefore goes undetected,
		/// while the other columns are still compared.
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
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompletedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CompletedDate
		{
			get
			{
				return this._CompletedDate;
			}
			set
			{
				if ((this._CompletedDate != value))
				{
					this.SendPropertyChanging();
					this._CompletedDate = value;
					this.SendPropertyChanged("CompletedDate");
				}
			}
		}
		
		/// <summary>
		/// Like Notes, this NText column is not compared when an update checks for concurrent
		/// edits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompletedNotes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string CompletedNotes
		{
			get
			{
				return this._CompletedNotes;
			}
			set
			{
				if ((this._CompletedNotes != value))
				{
					this.SendPropertyChanging();
					this._CompletedNotes = value;
					this.SendPropertyChanged("CompletedNotes");
				}
			}
		}
		
		/// <summary>
		/// The member is named Type, which hides System.Type inside this class, so code here must
		/// use the full name for the reflection type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(20)")]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransNumber", DbType="NVarChar(20)")]
		public string TransNumber
		{
			get
			{
				return this._TransNumber;
			}
			set
			{
				if ((this._TransNumber != value))
				{
					this.SendPropertyChanging();
					this._TransNumber = value;
					this.SendPropertyChanged("TransNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// CompleteFlag is stored separately from CompletedDate, and no setter here keeps the two
		/// consistent; callers must set both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteFlag", DbType="Bit NOT NULL")]
		public bool CompleteFlag
		{
			get
			{
				return this._CompleteFlag;
			}
			set
			{
				if ((this._CompleteFlag != value))
				{
					this.SendPropertyChanging();
					this._CompleteFlag = value;
					this.SendPropertyChanged("CompleteFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Closed", DbType="Bit NOT NULL")]
		public bool Closed
		{
			get
			{
				return this._Closed;
			}
			set
			{
				if ((this._Closed != value))
				{
					this.SendPropertyChanging();
					this._Closed = value;
					this.SendPropertyChanged("Closed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_New", DbType="Bit NOT NULL")]
		public bool New
		{
			get
			{
				return this._New;
			}
			set
			{
				if ((this._New != value))
				{
					this.SendPropertyChanging();
					this._New = value;
					this.SendPropertyChanged("New");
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
		/// Recipients is an NText column, so it is also exempt from the update conflict check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recipients", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Recipients
		{
			get
			{
				return this._Recipients;
			}
			set
			{
				if ((this._Recipients != value))
				{
					this.SendPropertyChanging();
					this._Recipients = value;
					this.SendPropertyChanged("Recipients");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Task", DbType="Bit NOT NULL")]
		public bool Task
		{
			get
			{
				return this._Task;
			}
			set
			{
				if ((this._Task != value))
				{
					this.SendPropertyChanging();
					this._Task = value;
					this.SendPropertyChanged("Task");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notice", DbType="Bit NOT NULL")]
		public bool Notice
		{
			get
			{
				return this._Notice;
			}
			set
			{
				if ((this._Notice != value))
				{
					this.SendPropertyChanging();
					this._Notice = value;
					this.SendPropertyChanged("Notice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsGroup", DbType="Bit NOT NULL")]
		public bool IsGroup
		{
			get
			{
				return this._IsGroup;
			}
			set
			{
				if ((this._IsGroup != value))
				{
					this.SendPropertyChanging();
					this._IsGroup = value;
					this.SendPropertyChanged("IsGroup");
				}
			}
		}
		
		/// <summary>
		/// GROUP is a reserved word in SQL, so the column name is given in brackets to let
		/// generated queries use it; the C# property keeps the plain name Group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Group]", Storage="_Group", DbType="NVarChar(255)")]
		public string Group
		{
			get
			{
				return this._Group;
			}
			set
			{
				if ((this._Group != value))
				{
					this.SendPropertyChanging();
					this._Group = value;
					this.SendPropertyChanged("Group");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reminder", DbType="Bit NOT NULL")]
		public bool Reminder
		{
			get
			{
				return this._Reminder;
			}
			set
			{
				if ((this._Reminder != value))
				{
					this.SendPropertyChanging();
					this._Reminder = value;
					this.SendPropertyChanged("Reminder");
				}
			}
		}
		
		/// <summary>
		/// A nullable short, so a missing interval stays null rather than defaulting to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderInterval", DbType="SmallInt")]
		public System.Nullable<short> ReminderInterval
		{
			get
			{
				return this._ReminderInterval;
			}
			set
			{
				if ((this._ReminderInterval != value))
				{
					this.SendPropertyChanging();
					this._ReminderInterval = value;
					this.SendPropertyChanged("ReminderInterval");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReminded", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastReminded
		{
			get
			{
				return this._LastReminded;
			}
			set
			{
				if ((this._LastReminded != value))
				{
					this.SendPropertyChanging();
					this._LastReminded = value;
					this.SendPropertyChanged("LastReminded");
				}
			}
		}
		
		/// <summary>
		/// A plain nullable int column; no association is declared for it in this class, so nothing
		/// loads or checks a related row through it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkIDKey", DbType="Int")]
		public System.Nullable<int> LinkIDKey
		{
			get
			{
				return this._LinkIDKey;
			}
			set
			{
				if ((this._LinkIDKey != value))
				{
					this.SendPropertyChanging();
					this._LinkIDKey = value;
					this.SendPropertyChanged("LinkIDKey");
				}
			}
		}
		
		/// <summary>
		/// PersonalNotes is the fourth NText column excluded from the update check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PersonalNotes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string PersonalNotes
		{
			get
			{
				return this._PersonalNotes;
			}
			set
			{
				if ((this._PersonalNotes != value))
				{
					this.SendPropertyChanging();
					this._PersonalNotes = value;
					this.SendPropertyChanged("PersonalNotes");
				}
			}
		}
		
		/// <summary>
		/// Reminder, ReminderStopped and the start/end dates are independent columns; no setter in
		/// this class enforces that the end follows the start.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderStopped", DbType="Bit NOT NULL")]
		public bool ReminderStopped
		{
			get
			{
				return this._ReminderStopped;
			}
			set
			{
				if ((this._ReminderStopped != value))
				{
					this.SendPropertyChanging();
					this._ReminderStopped = value;
					this.SendPropertyChanged("ReminderStopped");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDateStart", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReminderDateStart
		{
			get
			{
				return this._ReminderDateStart;
			}
			set
			{
				if ((this._ReminderDateStart != value))
				{
					this.SendPropertyChanging();
					this._ReminderDateStart = value;
					this.SendPropertyChanged("ReminderDateStart");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDateEnd", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReminderDateEnd
		{
			get
			{
				return this._ReminderDateEnd;
			}
			set
			{
				if ((this._ReminderDateEnd != value))
				{
					this.SendPropertyChanging();
					this._ReminderDateEnd = value;
					this.SendPropertyChanged("ReminderDateEnd");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Replied", DbType="Bit NOT NULL")]
		public bool Replied
		{
			get
			{
				return this._Replied;
			}
			set
			{
				if ((this._Replied != value))
				{
					this.SendPropertyChanging();
					this._Replied = value;
					this.SendPropertyChanged("Replied");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepliedByRec", DbType="Bit NOT NULL")]
		public bool RepliedByRec
		{
			get
			{
				return this._RepliedByRec;
			}
			set
			{
				if ((this._RepliedByRec != value))
				{
					this.SendPropertyChanging();
					this._RepliedByRec = value;
					this.SendPropertyChanged("RepliedByRec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepliedBySender", DbType="Bit NOT NULL")]
		public bool RepliedBySender
		{
			get
			{
				return this._RepliedBySender;
			}
			set
			{
				if ((this._RepliedBySender != value))
				{
					this.SendPropertyChanging();
					this._RepliedBySender = value;
					this.SendPropertyChanged("RepliedBySender");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReplyDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReplyDate
		{
			get
			{
				return this._ReplyDate;
			}
			set
			{
				if ((this._ReplyDate != value))
				{
					this.SendPropertyChanging();
					this._ReplyDate = value;
					this.SendPropertyChanged("ReplyDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClosedByRec", DbType="Bit NOT NULL")]
		public bool ClosedByRec
		{
			get
			{
				return this._ClosedByRec;
			}
			set
			{
				if ((this._ClosedByRec != value))
				{
					this.SendPropertyChanging();
					this._ClosedByRec = value;
					this.SendPropertyChanged("ClosedByRec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClosedBySender", DbType="Bit NOT NULL")]
		public bool ClosedBySender
		{
			get
			{
				return this._ClosedBySender;
			}
			set
			{
				if ((this._ClosedBySender != value))
				{
					this.SendPropertyChanging();
					this._ClosedBySender = value;
					this.SendPropertyChanged("ClosedBySender");
				}
			}
		}
		
		/// <summary>
		/// Status is a nullable SmallInt, so a row can have no status at all, which differs from
		/// any numeric status.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="SmallInt")]
		public System.Nullable<short> Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponseRequired", DbType="Bit NOT NULL")]
		public bool ResponseRequired
		{
			get
			{
				return this._ResponseRequired;
			}
			set
			{
				if ((this._ResponseRequired != value))
				{
					this.SendPropertyChanging();
					this._ResponseRequired = value;
					this.SendPropertyChanged("ResponseRequired");
				}
			}
		}
		
		/// <summary>
		/// NChar(20) is fixed-length, so SQL Server pads stored values with trailing spaces. For
		/// example, "AB" is read back as "AB" plus 18 spaces, and later assigning the unpadded "AB"
		/// counts as a change under the guard below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustSupNum", DbType="NChar(20)")]
		public string CustSupNum
		{
			get
			{
				return this._CustSupNum;
			}
			set
			{
				if ((this._CustSupNum != value))
				{
					this.SendPropertyChanging();
					this._CustSupNum = value;
					this.SendPropertyChanged("CustSupNum");
				}
			}
		}
		
		/// <summary>
		/// Raised before a value changes. Every raise passes the shared args with an empty name,
		/// and LINQ to SQL listens to this event to decide when to snapshot the original state.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a value changes with the property's own name, which is what data binding
		/// uses to refresh a single field.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Returns without doing anything when there are no subscribers, so objects that no
		/// DataContext tracks pay only the null test. Being virtual, a derived class can override
		/// it to add work on every property change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new event argument is built on each call from the string each setter passes. Those
		/// strings are literals, so renaming a property without updating its string makes listeners
		/// receive a name that no longer matches the property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Runs synchronously on the caller's thread after the field already holds the new
				// value, so handlers that read the property see the updated value.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
