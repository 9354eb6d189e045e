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
	/// Rows of dbo.FileDocTypeIndex; the database fills the identity key, while DocTypeID,
	/// IndexDesc and ValueType are required columns the caller sets before insert.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FileDocTypeIndex")]
	public class FileDocTypeIndex : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty property name serves every PropertyChanging raise in this
		/// class. Listeners learn only that something is about to change, not which property, and
		/// no allocation happens per setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL fills this field directly through the Storage setting when loading a row, so
		/// loaded values bypass the setter and raise no events.
		/// </summary>
		private int _DocTypeIndexID;
		
		private int _DocTypeID;
		
		private string _IndexDesc;
		
		private int _ValueType;
		
		private string _TempValue;

		public FileDocTypeIndex()
		{
		}
		
		/// <summary>
		/// Identity primary key: IsDbGenerated keeps it out of the INSERT, and AutoSync.OnInsert
		/// copies the server-assigned value back into _DocTypeIndexID after SubmitChanges, so it
		/// stays 0 on a new instance until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocTypeIndexID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DocTypeIndexID
		{
			get
			{
				return this._DocTypeIndexID;
			}
			set
			{
				// Guards against no-op writes: assigning 7 when the field already holds 7 skips
				// both events, so the change tracker does not mark the row dirty.
				if ((this._DocTypeIndexID != value))
				{
					// Changing must come before the assignment so a listener can still read the
					// old value; raising it afterwards would let the tracker capture the new value
					// as the original.
					this.SendPropertyChanging();
					this._DocTypeIndexID = value;
					// The string must match the property name exactly, since PropertyChanged
					// listeners such as data bindings match on it.
					this.SendPropertyChanged("DocTypeIndexID");
				}
			}
		}
		
		/// <summary>
		/// Plain required int with no association mapped here, so nothing in this class checks it
		/// against FileDocType.DocTypeID; an unset value is written as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocTypeID", DbType="Int NOT NULL")]
		public int DocTypeID
		{
			get
			{
				return this._DocTypeID;
			}
			set
			{
				if ((this._DocTypeID != value))
				{
					this.SendPropertyChanging();
					this._DocTypeID = value;
					this.SendPropertyChanged("DocTypeID");
				}
			}
		}
		
		/// <summary>
		/// Mapped NOT NULL with CanBeNull=false, yet the field starts null on a new instance, so it
		/// must be assigned before the row is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndexDesc", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string IndexDesc
		{
			get
			{
				return this._IndexDesc;
			}
			set
			{
				// String inequality compares contents, not references, so assigning an equal but
				// distinct string instance raises nothing.
				if ((this._IndexDesc != value))
				{
					this.SendPropertyChanging();
					this._IndexDesc = value;
					this.SendPropertyChanged("IndexDesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueType", DbType="Int NOT NULL")]
		public int ValueType
		{
			get
			{
				return this._ValueType;
			}
			set
			{
				if ((this._ValueType != value))
				{
					this.SendPropertyChanging();
					this._ValueType = value;
					this.SendPropertyChanged("ValueType");
				}
			}
		}
		
		/// <summary>
		/// Nullable column limited to 50 characters; the setter does no length check, so the limit
		/// is met only at the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TempValue", DbType="NVarChar(50)")]
		public string TempValue
		{
			get
			{
				return this._TempValue;
			}
			set
			{
				if ((this._TempValue != value))
				{
					this.SendPropertyChanging();
					this._TempValue = value;
					this.SendPropertyChanged("TempValue");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised by every setter before it writes. The null test skips the call when there are no
		/// subscribers, and because the method is virtual, a subclass can override it to act around
		/// every property write.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing side, a new args object is built per call because each one carries
		/// the name of the property that changed.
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
	/// Rows of dbo.FileDocTypes; only DocTypeID is generated, and DocType is the only required text
	/// column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FileDocTypes")]
	public class FileDocType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DocTypeID;
		
		private int _CatID;
		
		private string _DocType;
		
		private string _DocTypeDesc;
		
		private string _DefaultFolder;

		public FileDocType()
		{
		}
		
		/// <summary>
		/// Same identity pattern as the other generated keys: left out of the INSERT and read back
		/// on insert through AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocTypeID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DocTypeID
		{
			get
			{
				return this._DocTypeID;
			}
			set
			{
				if ((this._DocTypeID != value))
				{
					this.SendPropertyChanging();
					this._DocTypeID = value;
					this.SendPropertyChanged("DocTypeID");
				}
			}
		}
		
		/// <summary>
		/// Required int with no mapped association; a new instance holds 0 until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CatID", DbType="Int NOT NULL")]
		public int CatID
		{
			get
			{
				return this._CatID;
			}
			set
			{
				if ((this._CatID != value))
				{
					this.SendPropertyChanging();
					this._CatID = value;
					this.SendPropertyChanged("CatID");
				}
			}
		}
		
		/// <summary>
		/// Required and capped at 50 characters; this setter catches neither null nor longer text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Optional NVarChar(MAX) text, so null is an allowed stored value here, unlike DocType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocTypeDesc", DbType="NVarChar(MAX)")]
		public string DocTypeDesc
		{
			get
			{
				return this._DocTypeDesc;
			}
			set
			{
				if ((this._DocTypeDesc != value))
				{
					this.SendPropertyChanging();
					this._DocTypeDesc = value;
					this.SendPropertyChanged("DocTypeDesc");
				}
			}
		}
		
		/// <summary>
		/// Optional text with no length limit; the class stores whatever string it is given,
		/// including null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultFolder", DbType="NVarChar(MAX)")]
		public string DefaultFolder
		{
			get
			{
				return this._DefaultFolder;
			}
			set
			{
				if ((this._DefaultFolder != value))
				{
					this.SendPropertyChanging();
					this._DefaultFolder = value;
					this.SendPropertyChanged("DefaultFolder");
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
	/// Rows of dbo.FileIndexDescriptions, keyed by the text itself rather than a generated number,
	/// so each new row needs a caller-chosen IndexDescription that is unique in the table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FileIndexDescriptions")]
	public class FileIndexDescription : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _IndexDescription;
		
		private int _MaxLength;

		public FileIndexDescription()
		{
		}
		
		/// <summary>
		/// String primary key with no IsDbGenerated or AutoSync, so nothing fills it in. LINQ to
		/// SQL does not accept a change to the key of an entity it already tracks, so set it before
		/// attaching.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndexDescription", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IndexDescription
		{
			get
			{
				return this._IndexDescription;
			}
			set
			{
				if ((this._IndexDescription != value))
				{
					this.SendPropertyChanging();
					this._IndexDescription = value;
					this.SendPropertyChanged("IndexDescription");
				}
			}
		}
		
		/// <summary>
		/// Required int; a new instance holds 0 until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxLength", DbType="Int NOT NULL")]
		public int MaxLength
		{
			get
			{
				return this._MaxLength;
			}
			set
			{
				if ((this._MaxLength != value))
				{
					this.SendPropertyChanging();
					this._MaxLength = value;
					this.SendPropertyChanged("MaxLength");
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
	/// Rows of dbo.FileMetaData with a composite key of FileID and KeyValue, so a file can have
	/// many rows but only one per key text. Several nullable value columns of different types sit
	/// side by side, and this class does not decide which one holds a row's value.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FileMetaData")]
	public class FileMetaData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _FileID;
		
		private string _KeyValue;
		
		private System.Nullable<int> _ValueType;
		
		private string _ShortText;
		
		private string _LongText;
		
		private System.Nullable<System.DateTime> _DateTimeValue;
		
		private System.Nullable<long> _IntegerValue;
		
		private System.Nullable<double> _FloatValue;
		
		private System.Nullable<bool> _Boolean;
		
		private System.Data.Linq.Binary _Binary;

		public FileMetaData()
		{
		}
		
		/// <summary>
		/// First half of the composite key; it is not generated, so the caller must assign the
		/// file's Guid before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid FileID
		{
			get
			{
				return this._FileID;
			}
			set
			{
				if ((this._FileID != value))
				{
					this.SendPropertyChanging();
					this._FileID = value;
					this.SendPropertyChanged("FileID");
				}
			}
		}
		
		/// <summary>
		/// Second half of the key, required and at most 50 characters; two rows may share it only
		/// if their FileID differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KeyValue", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string KeyValue
		{
			get
			{
				return this._KeyValue;
			}
			set
			{
				if ((this._KeyValue != value))
				{
					this.SendPropertyChanging();
					this._KeyValue = value;
					this.SendPropertyChanged("KeyValue");
				}
			}
		}
		
		/// <summary>
		/// Lifted Nullable inequality: changing null to 3 counts as a change and raises events,
		/// while null to null does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueType", DbType="Int")]
		public System.Nullable<int> ValueType
		{
			get
			{
				return this._ValueType;
			}
			set
			{
				if ((this._ValueType != value))
				{
					this.SendPropertyChanging();
					this._ValueType = value;
					this.SendPropertyChanged("ValueType");
				}
			}
		}
		
		/// <summary>
		/// Capped at 250 characters, whereas LongText has no cap.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortText", DbType="NVarChar(250)")]
		public string ShortText
		{
			get
			{
				return this._ShortText;
			}
			set
			{
				if ((this._ShortText != value))
				{
					this.SendPropertyChanging();
					this._ShortText = value;
					this.SendPropertyChanged("ShortText");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LongText", DbType="NVarChar(MAX)")]
		public string LongText
		{
			get
			{
				return this._LongText;
			}
			set
			{
				if ((this._LongText != value))
				{
					this.SendPropertyChanging();
					this._LongText = value;
					this.SendPropertyChanged("LongText");
				}
			}
		}
		
		/// <summary>
		/// SQL Server's DateTime type covers a narrower range than System.DateTime, so values such
		/// as DateTime.MinValue cannot be stored here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTimeValue", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateTimeValue
		{
			get
			{
				return this._DateTimeValue;
			}
			set
			{
				if ((this._DateTimeValue != value))
				{
					this.SendPropertyChanging();
					this._DateTimeValue = value;
					this.SendPropertyChanged("DateTimeValue");
				}
			}
		}
		
		/// <summary>
		/// Maps a 64-bit BigInt to long, so the full long range fits without loss.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntegerValue", DbType="BigInt")]
		public System.Nullable<long> IntegerValue
		{
			get
			{
				return this._IntegerValue;
			}
			set
			{
				if ((this._IntegerValue != value))
				{
					this.SendPropertyChanging();
					this._IntegerValue = value;
					this.SendPropertyChanged("IntegerValue");
				}
			}
		}
		
		/// <summary>
		/// Float maps to double. The setter's != uses double comparison, so setting NaN over NaN
		/// counts as a change each time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FloatValue", DbType="Float")]
		public System.Nullable<double> FloatValue
		{
			get
			{
				return this._FloatValue;
			}
			set
			{
				if ((this._FloatValue != value))
				{
					this.SendPropertyChanging();
					this._FloatValue = value;
					this.SendPropertyChanged("FloatValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Boolean", DbType="Bit")]
		public System.Nullable<bool> Boolean
		{
			get
			{
				return this._Boolean;
			}
			set
			{
				if ((this._Boolean != value))
				{
					this.SendPropertyChanging();
					this._Boolean = value;
					this.SendPropertyChanged("Boolean");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this column out of the optimistic-concurrency WHERE clause that
		/// LINQ to SQL builds for updates and deletes, so a large blob is never compared against
		/// the stored copy.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Binary", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Binary
		{
			get
			{
				return this._Binary;
			}
			set
			{
				// Binary's equality operator compares byte contents, so assigning a new Binary
				// with the same bytes raises no events.
				if ((this._Binary != value))
				{
					this.SendPropertyChanging();
					this._Binary = value;
					this.SendPropertyChanged("Binary");
				}
			}
		}
		
		/// <summary>
		/// A DataContext's change tracker subscribes here once the entity is attached, as can any
		/// other listener such as UI bindings.
		/// </summary>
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
	/// Rows of dbo.FirearmDispatch, each holding one dispatch record: item identity, customer and
	/// address text, invoice, licence details, accessory flags and a signature image. Only ID is
	/// generated, and every other column is nullable, so a row can be inserted with no other
	/// property set.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FirearmDispatch")]
	public class FirearmDispatch : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SerialNumber;
		
		private string _RegisterNumber;
		
		private string _Type;
		
		private string _Model;
		
		private string _Calibre;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private string _CustomerID;
		
		private string _InvoiceNumber;
		
		/// <summary>
		/// Stored as text in NVarChar(50), not as a date, so the database orders and compares it as
		/// strings; "10" sorts before "9".
		/// </summary>
		private string _InvoiceDate;
		
		private System.Nullable<System.DateTime> _DispatchDate;
		
		private string _OwnerFALicenseNo;
		
		/// <summary>
		/// Issue and expiry dates are independent nullable columns; nothing in this class checks
		/// that expiry comes after issue.
		/// </summary>
		private System.Nullable<System.DateTime> _LIssuedate;
		
		private System.Nullable<System.DateTime> _LExpiryDate;
		
		/// <summary>
		/// Three-state flag: null, true and false are distinct, so changing null to false raises
		/// events.
		/// </summary>
		private System.Nullable<bool> _Magazines;
		
		/// <summary>
		/// SmallInt maps to short, range -32768 to 32767. Nothing here ties it to the Magazines
		/// flag, so a quantity can be stored while Magazines is false or null.
		/// </summary>
		private System.Nullable<short> _MagQty;
		
		private System.Nullable<bool> _Swivel;
		
		private System.Nullable<bool> _Sling;
		
		private System.Nullable<bool> _Scope;
		
		/// <summary>
		/// ScopeType and ScopeSerialNumber are capped at 30 characters each and are not tied to the
		/// Scope flag.
		/// </summary>
		private string _ScopeType;
		
		private string _ScopeSerialNumber;
		
		private System.Nullable<bool> _Riflebag;
		
		private System.Nullable<bool> _Silencer;
		
		private string _Other;
		
		private string _DispatchedBy;
		
		/// <summary>
		/// Nullable int with no association mapped, so it is not checked against any other table
		/// here.
		/// </summary>
		private System.Nullable<int> _FARegID;
		
		private System.Nullable<bool> _TempLicense;
		
		/// <summary>
		/// Signature bytes, mapped to the legacy Image column type.
		/// </summary>
		private System.Data.Linq.Binary _Signature;

		public FirearmDispatch()
		{
		}
		
		/// <summary>
		/// Generated identity key, read back after insert; 0 on a new instance before
		/// SubmitChanges.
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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisterNumber", DbType="NVarChar(20)")]
		public string RegisterNumber
		{
			get
			{
				return this._RegisterNumber;
			}
			set
			{
				if ((this._RegisterNumber != value))
				{
					this.SendPropertyChanging();
					this._RegisterNumber = value;
					this.SendPropertyChanged("RegisterNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Model", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Calibre", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerID", DbType="NVarChar(20)")]
		public string CustomerID
		{
			get
			{
				return this._CustomerID;
			}
			set
			{
				if ((this._CustomerID != value))
				{
					this.SendPropertyChanging();
					this._CustomerID = value;
					this.SendPropertyChanged("CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(20)")]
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
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceDate", DbType="NVarChar(50)")]
		public string InvoiceDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispatchDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DispatchDate
		{
			get
			{
				return this._DispatchDate;
			}
			set
			{
				if ((this._DispatchDate != value))
				{
					this.SendPropertyChanging();
					this._DispatchDate = value;
					this.SendPropertyChanged("DispatchDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerFALicenseNo", DbType="NVarChar(255)")]
		public string OwnerFALicenseNo
		{
			get
			{
				return this._OwnerFALicenseNo;
			}
			set
			{
				if ((this._OwnerFALicenseNo != value))
				{
					this.SendPropertyChanging();
					this._OwnerFALicenseNo = value;
					this.SendPropertyChanged("OwnerFALicenseNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LIssuedate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LIssuedate
		{
			get
			{
				return this._LIssuedate;
			}
			set
			{
				if ((this._LIssuedate != value))
				{
					this.SendPropertyChanging();
					this._LIssuedate = value;
					this.SendPropertyChanged("LIssuedate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LExpiryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LExpiryDate
		{
			get
			{
				return this._LExpiryDate;
			}
			set
			{
				if ((this._LExpiryDate != value))
				{
					this.SendPropertyChanging();
					this._LExpiryDate = value;
					this.SendPropertyChanged("LExpiryDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Magazines", DbType="Bit")]
		public System.Nullable<bool> Magazines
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
					this.SendPropertyChanging();
					this._MagQty = value;
					this.SendPropertyChanged("MagQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Swivel", DbType="Bit")]
		public System.Nullable<bool> Swivel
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sling", DbType="Bit")]
		public System.Nullable<bool> Sling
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Scope", DbType="Bit")]
		public System.Nullable<bool> Scope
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
					this.SendPropertyChanging();
					this._ScopeType = value;
					this.SendPropertyChanged("ScopeType");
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
					this.SendPropertyChanging();
					this._ScopeSerialNumber = value;
					this.SendPropertyChanged("ScopeSerialNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Riflebag", DbType="Bit")]
		public System.Nullable<bool> Riflebag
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Silencer", DbType="Bit")]
		public System.Nullable<bool> Silencer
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
					this.SendPropertyChanging();
					this._Other = value;
					this.SendPropertyChanged("Other");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispatchedBy", DbType="NVarChar(50)")]
		public string DispatchedBy
		{
			get
			{
				return this._DispatchedBy;
			}
			set
			{
				if ((this._DispatchedBy != value))
				{
					this.SendPropertyChanging();
					this._DispatchedBy = value;
					this.SendPropertyChanged("DispatchedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FARegID", DbType="Int")]
		public System.Nullable<int> FARegID
		{
			get
			{
				return this._FARegID;
			}
			set
			{
				if ((this._FARegID != value))
				{
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TempLicense", DbType="Bit")]
		public System.Nullable<bool> TempLicense
		{
			get
			{
				return this._TempLicense;
			}
			set
			{
				if ((this._TempLicense != value))
				{
					this.SendPropertyChanging();
					this._TempLicense = value;
					this.SendPropertyChanged("TempLicense");
				}
			}
		}
		
		/// <summary>
		/// Excluded from concurrency checks by UpdateCheck.Never, as with FileMetaData.Binary, so
		/// updates do not compare the stored image.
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
				// Compares byte contents through Binary's operator, so reassigning identical
				// signature bytes raises no events.
				if ((this._Signature != value))
				{
					this.SendPropertyChanging();
					this._Signature = value;
					this.SendPropertyChanged("Signature");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same shape as the other classes' helpers; each entity class carries its own copy and its
		/// own static args, with no shared base class.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes on whatever name the calling setter supplies, unchecked, so the literal in each
		/// setter is exactly what listeners see.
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
