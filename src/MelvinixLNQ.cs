#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Entity for one row of dbo.JobCardFirearms; string columns marked NOT NULL start out null
	/// after construction, so callers must fill SerialNumber, ProductType, Model, Calibre and
	/// OwnerLicenseNumber before the row is inserted.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.JobCardFirearms")]
	public class JobCardFirearm : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, read-only argument object with an empty property name, reused by every
		/// instance and every setter, so listeners learn only that some property is about to
		/// change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key; LINQ to SQL fills it through Storage="_ID" when
		/// loading, which bypasses the setter and raises no change events.
		/// </summary>
		private int _ID;
		
		private string _JobNumber;
		
		private string _Location;
		
		private string _SerialNumber;
		
		private string _ProductType;
		
		private string _Make;
		
		private string _Model;
		
		private string _Calibre;
		
		private int _CalibreCode;
		
		/// <summary>
		/// Flag column kept apart from _MagQty, so a true flag with a null quantity, or the
		/// reverse, is not prevented here.
		/// </summary>
		private bool _Magazines;
		
		/// <summary>
		/// Nullable short that maps the nullable SmallInt column; null is stored as SQL NULL rather
		/// than zero.
		/// </summary>
		private System.Nullable<short> _MagQty;
		
		private bool _Swivel;
		
		private bool _Sling;
		
		private bool _Scope;
		
		private string _ScopeType;
		
		private string _ScopeSerialNumber;
		
		private bool _Riflebag;
		
		private bool _Silencer;
		
		private string _Other;
		
		private string _OwnerLicenseNumber;
		
		/// <summary>
		/// Both licence dates are nullable DateTime values; null maps to SQL NULL, and nothing in
		/// this class checks how the two dates relate.
		/// </summary>
		private System.Nullable<System.DateTime> _LicenseIssueDate;
		
		private System.Nullable<System.DateTime> _LicenseExpiryDate;
		
		/// <summary>
		/// Leaves every field at its default: strings null, numbers 0, flags false and nullable
		/// values null.
		/// </summary>
		public JobCardFirearm()
		{
		}
		
		/// <summary>
		/// Server-assigned identity key; AutoSync.OnInsert makes LINQ to SQL copy the new value
		/// back into _ID after the insert, so ID stays 0 on a new object until changes are
		/// submitted.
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
				// Equality guard: assigning the value the property already holds raises no events,
				// so a repeated write does not show up as an edit.
				if ((this._ID != value))
				{
					// Changing is raised before the field is overwritten so a listener can still
					// read the old value, and Changed is raised after with the property name.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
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
					this.SendPropertyChanging();
					this._JobNumber = value;
					this.SendPropertyChanged("JobNumber");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL column limited to 50 characters; CanBeNull=false tells LINQ to SQL the column
		/// never holds NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductType", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ProductType
		{
			get
			{
				return this._ProductType;
			}
			set
			{
				if ((this._ProductType != value))
				{
					this.SendPropertyChanging();
					this._ProductType = value;
					this.SendPropertyChanged("ProductType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Make", DbType="NVarChar(100)")]
		public string Make
		{
			get
			{
				return this._Make;
			}
			set
			{
				if ((this._Make != value))
				{
					this.SendPropertyChanging();
					this._Make = value;
					this.SendPropertyChanged("Make");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Model", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Model
		{
			get
			{
				return this._Model;
			}
			set
			{
				if ((this._Model != value))
				{
					this.SendPropertyChanging();
					this._Model = value;
					this.SendPropertyChanged("Model");
				}
			}
		}
		
		/// <summary>
		/// Calibre text is an unbounded NVarChar(MAX) column held separately from the integer
		/// CalibreCode; the two are not kept in step by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Calibre", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Calibre
		{
			get
			{
				return this._Calibre;
			}
			set
			{
				if ((this._Calibre != value))
				{
					this.SendPropertyChanging();
					this._Calibre = value;
					this.SendPropertyChanged("Calibre");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable int, so a new object carries 0 here until the caller sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalibreCode", DbType="Int NOT NULL")]
		public int CalibreCode
		{
			get
			{
				return this._CalibreCode;
			}
			set
			{
				if ((this._CalibreCode != value))
				{
					this.SendPropertyChanging();
					this._CalibreCode = value;
					this.SendPropertyChanged("CalibreCode");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Magazines = value;
					this.SendPropertyChanged("Magazines");
				}
			}
		}
		
		/// <summary>
		/// The nullable property keeps SQL NULL distinct from a quantity of zero.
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
				// Lifted comparison on the nullable value: null to 5 counts as a change, null to
				// null does not, so clearing an already empty quantity raises no events.
				if ((this._MagQty != value))
				{
					this.SendPropertyChanging();
					this._MagQty = value;
					this.SendPropertyChanged("MagQty");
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
					this.SendPropertyChanging();
					this._Swivel = value;
					this.SendPropertyChanged("Swivel");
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
					this.SendPropertyChanging();
					this._Sling = value;
					this.SendPropertyChanged("Sling");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Scope = value;
					this.SendPropertyChanged("Scope");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScopeType", DbType="NVarChar(100)")]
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
					this.SendPropertyChanging();
					this._ScopeType = value;
					this.SendPropertyChanged("ScopeType");
				}
			}
		}
		
		/// <summary>
		/// Limited to 30 characters by the column type, shorter than the 50 allowed for the main
		/// SerialNumber.
		/// </summary>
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
					this.SendPropertyChanging();
					this._ScopeSerialNumber = value;
					this.SendPropertyChanged("ScopeSerialNumber");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Riflebag = value;
					this.SendPropertyChanged("Riflebag");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Silencer = value;
					this.SendPropertyChanged("Silencer");
				}
			}
		}
		
		/// <summary>
		/// Free-text column of unbounded length that may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Other", DbType="NVarChar(MAX)")]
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
					this.SendPropertyChanging();
					this._Other = value;
					this.SendPropertyChanged("Other");
				}
			}
		}
		
		/// <summary>
		/// Required licence number, NVarChar(50) NOT NULL, kept as plain text with no format check
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerLicenseNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string OwnerLicenseNumber
		{
			get
			{
				return this._OwnerLicenseNumber;
			}
			set
			{
				if ((this._OwnerLicenseNumber != value))
				{
					this.SendPropertyChanging();
					this._OwnerLicenseNumber = value;
					this.SendPropertyChanged("OwnerLicenseNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseIssueDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LicenseIssueDate
		{
			get
			{
				return this._LicenseIssueDate;
			}
			set
			{
				// Lifted DateTime? comparison: a change from null to a date, or from one date to
				// another, raises both events.
				if ((this._LicenseIssueDate != value))
				{
					this.SendPropertyChanging();
					this._LicenseIssueDate = value;
					this.SendPropertyChanged("LicenseIssueDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseExpiryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LicenseExpiryDate
		{
			get
			{
				return this._LicenseExpiryDate;
			}
			set
			{
				if ((this._LicenseExpiryDate != value))
				{
					this.SendPropertyChanging();
					this._LicenseExpiryDate = value;
					this.SendPropertyChanged("LicenseExpiryDate");
				}
			}
		}
		
		/// <summary>
		/// Raised before a value changes; a DataContext tracking this object listens here to
		/// capture the original state.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a value changes, carrying the property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add behaviour; the null check skips raising when nothing has
		/// subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is built for each call because, unlike the changing event, it
		/// carries the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Entity for one row of dbo.FAGuardian, keyed by a server-generated identity Id that is 0 on a
	/// new object until the insert is submitted.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FAGuardian")]
	public class FAGuardian : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _CustomerNumber;
		
		private string _Salesman;
		
		/// <summary>
		/// Non-nullable DateTime that defaults to DateTime.MinValue, which is below the earliest
		/// value SQL Server's DateTime type accepts, so CreateDate must be set before the row is
		/// inserted.
		/// </summary>
		private System.DateTime _CreateDate;
		
		/// <summary>
		/// Two independent flags stored as Bit NOT NULL; a new object starts with both false.
		/// </summary>
		private bool _MailSent;
		
		private bool _PolicyAccepted;
		
		private string _OptionSelected;

		/// <summary>
		/// Integer CommID that cannot be null, unlike the nullable CommID on SupplierCommDoc; a new
		/// object carries 0 until it is set.
		/// </summary>
		private int _CommID;
		
		public FAGuardian()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesman", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Salesman = value;
					this.SendPropertyChanged("Salesman");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime NOT NULL")]
		public System.DateTime CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				// DateTime inequality compares only ticks, so assigning the same instant with a
				// different Kind raises no events and does not count as a change.
				if ((this._CreateDate != value))
				{
					this.SendPropertyChanging();
					this._CreateDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MailSent", DbType="Bit NOT NULL")]
		public bool MailSent
		{
			get
			{
				return this._MailSent;
			}
			set
			{
				if ((this._MailSent != value))
				{
					this.SendPropertyChanging();
					this._MailSent = value;
					this.SendPropertyChanged("MailSent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PolicyAccepted", DbType="Bit NOT NULL")]
		public bool PolicyAccepted
		{
			get
			{
				return this._PolicyAccepted;
			}
			set
			{
				if ((this._PolicyAccepted != value))
				{
					this.SendPropertyChanging();
					this._PolicyAccepted = value;
					this.SendPropertyChanged("PolicyAccepted");
				}
			}
		}
		
		/// <summary>
		/// Column holds at most two characters and cannot be NULL, so a new object needs a value
		/// here before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionSelected", DbType="NVarChar(2) NOT NULL", CanBeNull=false)]
		public string OptionSelected
		{
			get
			{
				return this._OptionSelected;
			}
			set
			{
				if ((this._OptionSelected != value))
				{
					this.SendPropertyChanging();
					this._OptionSelected = value;
					this.SendPropertyChanged("OptionSelected");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommID", DbType="Int NOT NULL")]
		public int CommID
		{
			get
			{
				return this._CommID;
			}
			set
			{
				if ((this._CommID != value))
				{
					this.SendPropertyChanging();
					this._CommID = value;
					this.SendPropertyChanged("CommID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Entity for one row of dbo.FAGuardianConf, holding an email address, a contact name and a CC
	/// flag under its own identity key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FAGuardianConf")]
	public class FAGuardianConf : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _FAG_Emailaddress;

        private string _FAG_ContactPerson;

        /// <summary>
        /// Flag stored as Bit NOT NULL; false on a new object.
        /// </summary>
        private bool _MailToClientCC;
		
		public FAGuardianConf()
		{
		}
		
		/// <summary>
		/// Identity key filled in by the server; AutoSync.OnInsert brings the assigned value back
		/// into _Id after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// Required text of unbounded length; this class does not check its format, and the field
		/// may hold more than one address.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FAG_Emailaddress", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string FAG_Emailaddress
		{
			get
			{
				return this._FAG_Emailaddress;
			}
			set
			{
				if ((this._FAG_Emailaddress != value))
				{
					this.SendPropertyChanging();
					this._FAG_Emailaddress = value;
					this.SendPropertyChanged("FAG_Emailaddress");
				}
			}
		}

        /// <summary>
        /// Required contact name, at most 50 characters by the column type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FAG_ContactPerson", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FAG_ContactPerson
		{
			get
			{
				return this._FAG_ContactPerson;
			}
			set
			{
				if ((this._FAG_ContactPerson != value))
				{
					this.SendPropertyChanging();
					this._FAG_ContactPerson = value;
					this.SendPropertyChanged("FAG_ContactPerson");
				}
			}
		}

        /// <summary>
        /// Plain boolean column; what reads it is outside this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MailToClientCC", DbType="Bit NOT NULL")]
		public bool MailToClientCC
		{
			get
			{
				return this._MailToClientCC;
			}
			set
			{
				if ((this._MailToClientCC != value))
				{
					this.SendPropertyChanging();
					this._MailToClientCC = value;
					this.SendPropertyChanged("MailToClientCC");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same pattern as the other entities: raised only when a handler is attached, with the
		/// shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Entity for one row of dbo.SupplierCommDocs; unlike the other tables, its key is a Guid that
	/// the server does not generate.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierCommDocs")]
	public class SupplierCommDoc : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key value that the caller must assign; with no IsDbGenerated or AutoSync, the
		/// value in this field is the one written on insert.
		/// </summary>
		private System.Guid _DocID;
		
		/// <summary>
		/// Nullable int, so a document row may exist without a CommID.
		/// </summary>
		private System.Nullable<int> _CommID;
		
		private string _DocName;
		
		private string _DocType;
		
		public SupplierCommDoc()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid DocID
		{
			get
			{
				return this._DocID;
			}
			set
			{
				// Guid inequality compares the full value, so only a different identifier raises
				// the change events.
				if ((this._DocID != value))
				{
					this.SendPropertyChanging();
					this._DocID = value;
					this.SendPropertyChanged("DocID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommID", DbType="Int")]
		public System.Nullable<int> CommID
		{
			get
			{
				return this._CommID;
			}
			set
			{
				if ((this._CommID != value))
				{
					this.SendPropertyChanging();
					this._CommID = value;
					this.SendPropertyChanged("CommID");
				}
			}
		}
		
		/// <summary>
		/// Name and type are both unbounded nullable text with no length or format check in this
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocName", DbType="NVarChar(MAX)")]
		public string DocName
		{
			get
			{
				return this._DocName;
			}
			set
			{
				if ((this._DocName != value))
				{
					this.SendPropertyChanging();
					this._DocName = value;
					this.SendPropertyChanged("DocName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocType", DbType="NVarChar(MAX)")]
		public string DocType
		{
			get
			{
				return this._DocType;
			}
			set
			{
				if ((this._DocType != value))
				{
					this.SendPropertyChanging();
					this._DocType = value;
					this.SendPropertyChanged("DocType");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Uses this class's own static arguments; each entity class holds a separate copy of the
		/// same empty-name object.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Entity for one row of dbo.InventoryWishList; a new object needs every NOT NULL text column
	/// set, plus CreateDate, before insert.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryWishList")]
	public class InventoryWishList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _ItemCode;
		
		private string _Barcode;
		
		private string _Description;
		
		/// <summary>
		/// Plain int column for a branch number with no foreign-key mapping declared here.
		/// </summary>
		private int _FromBranchID;
		
		private string _InvGroup;
		
		private string _InvType;
		
		private string _InvBrand;
		
		private string _InvCalibre;
		
		/// <summary>
		/// Flag kept beside Alias and AliasBarcode; both of those columns are NOT NULL whatever
		/// this flag holds.
		/// </summary>
		private bool _IsAlias;
		
		/// <summary>
		/// Prices are double values mapped to SQL Float, so they carry binary floating-point
		/// rounding, not exact decimal amounts.
		/// </summary>
		private double _LRCost;
		
		private double _Selling;
		
		private string _Alias;
		
		private string _AliasBarcode;
		
		private string _Colour;
		
		private string _Size;
		
		private bool _Processed;
		
		private System.DateTime _CreateDate;
		
		public InventoryWishList()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				if ((this._ItemCode != value))
				{
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Barcode
		{
			get
			{
				return this._Barcode;
			}
			set
			{
				if ((this._Barcode != value))
				{
					this.SendPropertyChanging();
					this._Barcode = value;
					this.SendPropertyChanged("Barcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBranchID", DbType="Int NOT NULL")]
		public int FromBranchID
		{
			get
			{
				return this._FromBranchID;
			}
			set
			{
				if ((this._FromBranchID != value))
				{
					this.SendPropertyChanging();
					this._FromBranchID = value;
					this.SendPropertyChanged("FromBranchID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvGroup", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string InvGroup
		{
			get
			{
				return this._InvGroup;
			}
			set
			{
				if ((this._InvGroup != value))
				{
					this.SendPropertyChanging();
					this._InvGroup = value;
					this.SendPropertyChanged("InvGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvType", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string InvType
		{
			get
			{
				return this._InvType;
			}
			set
			{
				if ((this._InvType != value))
				{
					this.SendPropertyChanging();
					this._InvType = value;
					this.SendPropertyChanged("InvType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvBrand", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string InvBrand
		{
			get
			{
				return this._InvBrand;
			}
			set
			{
				if ((this._InvBrand != value))
				{
					this.SendPropertyChanging();
					this._InvBrand = value;
					this.SendPropertyChanged("InvBrand");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvCalibre", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string InvCalibre
		{
			get
			{
				return this._InvCalibre;
			}
			set
			{
				if ((this._InvCalibre != value))
				{
					this.SendPropertyChanging();
					this._InvCalibre = value;
					this.SendPropertyChanged("InvCalibre");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAlias", DbType="Bit NOT NULL")]
		public bool IsAlias
		{
			get
			{
				return this._IsAlias;
			}
			set
			{
				if ((this._IsAlias != value))
				{
					this.SendPropertyChanging();
					this._IsAlias = value;
					this.SendPropertyChanged("IsAlias");
				}
			}
		}

        /// <summary>
        /// Float NOT NULL column; a new object starts at 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LRCost", DbType="Float NOT NULL")]
		public double LRCost
		{
			get
			{
				return this._LRCost;
			}
			set
			{
				// Double comparison: NaN is never equal to itself, so assigning NaN raises both
				// events on every write even when the field already holds NaN.
				if ((this._LRCost != value))
				{
					this.SendPropertyChanging();
					this._LRCost = value;
					this.SendPropertyChanged("LRCost");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Selling", DbType="Float NOT NULL")]
		public double Selling
		{
			get
			{
				return this._Selling;
			}
			set
			{
				if ((this._Selling != value))
				{
					this.SendPropertyChanging();
					this._Selling = value;
					this.SendPropertyChanged("Selling");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Alias", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Alias
		{
			get
			{
				return this._Alias;
			}
			set
			{
				if ((this._Alias != value))
				{
					this.SendPropertyChanging();
					this._Alias = value;
					this.SendPropertyChanged("Alias");
				}
			}
		}
		
		/// <summary>
		/// Limited to 50 characters and required even when the row is not an alias.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasBarcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AliasBarcode
		{
			get
			{
				return this._AliasBarcode;
			}
			set
			{
				if ((this._AliasBarcode != value))
				{
					this.SendPropertyChanging();
					this._AliasBarcode = value;
					this.SendPropertyChanged("AliasBarcode");
				}
			}
		}
		
		/// <summary>
		/// Colour and Size are both required strings of at most 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Colour", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Colour
		{
			get
			{
				return this._Colour;
			}
			set
			{
				if ((this._Colour != value))
				{
					this.SendPropertyChanging();
					this._Colour = value;
					this.SendPropertyChanged("Colour");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Size
		{
			get
			{
				return this._Size;
			}
			set
			{
				if ((this._Size != value))
				{
					this.SendPropertyChanging();
					this._Size = value;
					this.SendPropertyChanged("Size");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL flag, false on a new object; nothing in this class sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Bit NOT NULL")]
		public bool Processed
		{
			get
			{
				return this._Processed;
			}
			set
			{
				if ((this._Processed != value))
				{
					this.SendPropertyChanging();
					this._Processed = value;
					this.SendPropertyChanged("Processed");
				}
			}
		}

        /// <summary>
        /// Required DateTime with the same rule as FAGuardian.CreateDate: the default
        /// DateTime.MinValue is outside SQL Server's DateTime range, so it must be set before
        /// insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime NOT NULL")]
		public System.DateTime CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this.SendPropertyChanging();
					this._CreateDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		/// <summary>
		/// The DataContext relies on these two events to notice edits to this row.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field changes so a listener can still read the old values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments naming the changed property and raises the event only if a handler
		/// is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
