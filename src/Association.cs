/*
 * Maps each row of the dbo.Associations table to an Association object for LINQ to SQL. Each
 * object holds a name, address, contact details, a discount, payment dates and amounts, and notes,
 * plus two child collections linked by AssId. Every column setter follows one sequence: return
 * early if the value is unchanged, call the partial Changing hook, raise PropertyChanging, write
 * the field, raise PropertyChanged with the property name, then call the partial Changed hook. The
 * constructor wires both EntitySets to attach and detach callbacks that set or clear each child's
 * Association reference, so adding or removing a child updates both sides of the link.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Associations")]
	public partial class Association : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every PropertyChanging event this class raises. The empty name tells listeners
		/// only that some property is about to change, not which one, and reusing one instance
		/// avoids a new allocation on each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the identity key; it is 0 on a new object unless set, and gets its real value only
		/// after an insert is submitted and read back (see AutoSync.OnInsert on AssId).
		/// </summary>
		private int _AssId;
		
		private string _AssociationName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _POCode;
		
		private string _ContactPerson;
		
		private string _Telephone;
		
		private string _Cell;
		
		private string _Email;
		
		/// <summary>
		/// No range is enforced on the discount here; any double, including negative values, is
		/// accepted and stored as a SQL Float.
		/// </summary>
		private double _DiscountPerc;
		
		/// <summary>
		/// Like the other two DateTime fields, this starts at DateTime.MinValue (year 1), which the
		/// SQL datetime type cannot hold because its range begins in 1753, so all three must be set
		/// before the row is inserted.
		/// </summary>
		private System.DateTime _LastDateFrom;
		
		private System.DateTime _LastDateTo;
		
		private System.DateTime _LastDatePaid;
		
		private double _LastPaidAmount;
		
		private string _Notes;
		
		private string _NonStockSuppNumber;
		
		private string _PaymentInterval;
		
		/// <summary>
		/// Holds child rows whose AssId matches this one's. The set is created in the constructor
		/// and never replaced, so its attach and detach callbacks stay wired for the object's
		/// lifetime.
		/// </summary>
		private EntitySet<AssociationMember> _AssociationMembers;
		
		private EntitySet<AssociationInvConfig> _AssociationInvConfigs;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These partial methods have no body here, and a call to a partial method without an
    /// implementation does nothing. Each Changing hook receives the new value while the field still
    /// holds the old one.
    /// </summary>
    partial void OnCreated();
    partial void OnAssIdChanging(int value);
    partial void OnAssIdChanged();
    partial void OnAssociationNameChanging(string value);
    partial void OnAssociationNameChanged();
    partial void OnAddress1Changing(string value);
    partial void OnAddress1Changed();
    partial void OnAddress2Changing(string value);
    partial void OnAddress2Changed();
    partial void OnAddress3Changing(string value);
    partial void OnAddress3Changed();
    partial void OnAddress4Changing(string value);
    partial void OnAddress4Changed();
    partial void OnPOCodeChanging(string value);
    partial void OnPOCodeChanged();
    partial void OnContactPersonChanging(string value);
    partial void OnContactPersonChanged();
    partial void OnTelephoneChanging(string value);
    partial void OnTelephoneChanged();
    partial void OnCellChanging(string value);
    partial void OnCellChanged();
    partial void OnEmailChanging(string value);
    partial void OnEmailChanged();
    partial void OnDiscountPercChanging(double value);
    partial void OnDiscountPercChanged();
    partial void OnLastDateFromChanging(System.DateTime value);
    partial void OnLastDateFromChanged();
    partial void OnLastDateToChanging(System.DateTime value);
    partial void OnLastDateToChanged();
    partial void OnLastDatePaidChanging(System.DateTime value);
    partial void OnLastDatePaidChanged();
    partial void OnLastPaidAmountChanging(double value);
    partial void OnLastPaidAmountChanged();
    partial void OnNotesChanging(string value);
    partial void OnNotesChanged();
    partial void OnNonStockSuppNumberChanging(string value);
    partial void OnNonStockSuppNumberChanged();
    partial void OnPaymentIntervalChanging(string value);
    partial void OnPaymentIntervalChanged();
    #endregion

    public Association()
		{
			// Both sets are built before OnCreated runs, so a hook body can already use them;
			// every child added later goes through attach_AssociationMembers or
			// attach_AssociationInvConfigs.
			this._AssociationMembers = new EntitySet<AssociationMember>(new Action<AssociationMember>(this.attach_AssociationMembers), new Action<AssociationMember>(this.detach_AssociationMembers));
			this._AssociationInvConfigs = new EntitySet<AssociationInvConfig>(new Action<AssociationInvConfig>(this.attach_AssociationInvConfigs), new Action<AssociationInvConfig>(this.detach_AssociationInvConfigs));
			OnCreated();
		}

		/// <summary>
		/// Storage names the backing field, so LINQ to SQL writes _AssId directly when loading a
		/// row or syncing after an insert, bypassing the setter and its events. IsDbGenerated means
		/// the database picks the value, and AutoSync.OnInsert copies it back once the insert is
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AssId
		{
			get
			{
				return this._AssId;
			}
			set
			{
				// An unchanged value returns early, so neither the hooks nor the events fire. For
				// strings this is a value comparison, so assigning equal text counts as no change.
				if ((this._AssId != value))
				{
					this.OnAssIdChanging(value);
					// PropertyChanging is raised before the field is written so a listener can
					// still read the old value; PropertyChanged follows the write.
					this.SendPropertyChanging();
					this._AssId = value;
					this.SendPropertyChanged("AssId");
					this.OnAssIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssociationName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string AssociationName
		{
			get
			{
				return this._AssociationName;
			}
			set
			{
				if ((this._AssociationName != value))
				{
					this.OnAssociationNameChanging(value);
					this.SendPropertyChanging();
					this._AssociationName = value;
					this.SendPropertyChanged("AssociationName");
					this.OnAssociationNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
		/// NVarChar(6) limits this column to six characters; the setter does not check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POCode", DbType="NVarChar(6) NOT NULL", CanBeNull=false)]
		public string POCode
		{
			get
			{
				return this._POCode;
			}
			set
			{
				if ((this._POCode != value))
				{
					this.OnPOCodeChanging(value);
					this.SendPropertyChanging();
					this._POCode = value;
					this.SendPropertyChanged("POCode");
					this.OnPOCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactPerson", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ContactPerson
		{
			get
			{
				return this._ContactPerson;
			}
			set
			{
				if ((this._ContactPerson != value))
				{
					this.OnContactPersonChanging(value);
					this.SendPropertyChanging();
					this._ContactPerson = value;
					this.SendPropertyChanged("ContactPerson");
					this.OnContactPersonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telephone", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Telephone
		{
			get
			{
				return this._Telephone;
			}
			set
			{
				if ((this._Telephone != value))
				{
					this.OnTelephoneChanging(value);
					this.SendPropertyChanging();
					this._Telephone = value;
					this.SendPropertyChanged("Telephone");
					this.OnTelephoneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cell", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Cell
		{
			get
			{
				return this._Cell;
			}
			set
			{
				if ((this._Cell != value))
				{
					this.OnCellChanging(value);
					this.SendPropertyChanging();
					this._Cell = value;
					this.SendPropertyChanged("Cell");
					this.OnCellChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.OnEmailChanging(value);
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
					this.OnEmailChanged();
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
				// For a double, NaN != NaN is true, so assigning NaN when the field already holds
				// NaN still runs both hooks and raises both events.
				if ((this._DiscountPerc != value))
				{
					this.OnDiscountPercChanging(value);
					this.SendPropertyChanging();
					this._DiscountPerc = value;
					this.SendPropertyChanged("DiscountPerc");
					this.OnDiscountPercChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL means this column must always have a value; there is no null to signal
		/// that a date was never set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastDateFrom", DbType="DateTime NOT NULL")]
		public System.DateTime LastDateFrom
		{
			get
			{
				return this._LastDateFrom;
			}
			set
			{
				if ((this._LastDateFrom != value))
				{
					this.OnLastDateFromChanging(value);
					this.SendPropertyChanging();
					this._LastDateFrom = value;
					this.SendPropertyChanged("LastDateFrom");
					this.OnLastDateFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastDateTo", DbType="DateTime NOT NULL")]
		public System.DateTime LastDateTo
		{
			get
			{
				return this._LastDateTo;
			}
			set
			{
				if ((this._LastDateTo != value))
				{
					this.OnLastDateToChanging(value);
					this.SendPropertyChanging();
					this._LastDateTo = value;
					this.SendPropertyChanged("LastDateTo");
					this.OnLastDateToChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastDatePaid", DbType="DateTime NOT NULL")]
		public System.DateTime LastDatePaid
		{
			get
			{
				return this._LastDatePaid;
			}
			set
			{
				if ((this._LastDatePaid != value))
				{
					this.OnLastDatePaidChanging(value);
					this.SendPropertyChanging();
					this._LastDatePaid = value;
					this.SendPropertyChanged("LastDatePaid");
					this.OnLastDatePaidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastPaidAmount", DbType="Float NOT NULL")]
		public double LastPaidAmount
		{
			get
			{
				return this._LastPaidAmount;
			}
			set
			{
				if ((this._LastPaidAmount != value))
				{
					this.OnLastPaidAmountChanging(value);
					this.SendPropertyChanging();
					this._LastPaidAmount = value;
					this.SendPropertyChanged("LastPaidAmount");
					this.OnLastPaidAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the optimistic-concurrency comparison
		/// LINQ to SQL makes on update, so a change to Notes alone by someone else does not cause a
		/// conflict.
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
					this.OnNotesChanging(value);
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
					this.OnNotesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NonStockSuppNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string NonStockSuppNumber
		{
			get
			{
				return this._NonStockSuppNumber;
			}
			set
			{
				if ((this._NonStockSuppNumber != value))
				{
					this.OnNonStockSuppNumberChanging(value);
					this.SendPropertyChanging();
					this._NonStockSuppNumber = value;
					this.SendPropertyChanged("NonStockSuppNumber");
					this.OnNonStockSuppNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentInterval", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string PaymentInterval
		{
			get
			{
				return this._PaymentInterval;
			}
			set
			{
				if ((this._PaymentInterval != value))
				{
					this.OnPaymentIntervalChanging(value);
					this.SendPropertyChanging();
					this._PaymentInterval = value;
					this.SendPropertyChanged("PaymentInterval");
					this.OnPaymentIntervalChanged();
				}
			}
		}
		
		/// <summary>
		/// Children are matched by comparing this entity's AssId with each child's AssId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Association_AssociationMember", Storage="_AssociationMembers", ThisKey="AssId", OtherKey="AssId")]
		public EntitySet<AssociationMember> AssociationMembers
		{
			get
			{
				return this._AssociationMembers;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object
				// itself, so the attach and detach callbacks stay in force for the new items.
				this._AssociationMembers.Assign(value);
			}
		}
		
		/// <summary>
		/// This uses the same AssId-to-AssId pairing as AssociationMembers, but for configuration
		/// rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Association_AssociationInvConfig", Storage="_AssociationInvConfigs", ThisKey="AssId", OtherKey="AssId")]
		public EntitySet<AssociationInvConfig> AssociationInvConfigs
		{
			get
			{
				return this._AssociationInvConfigs;
			}
			set
			{
				// Assign is used here for the same reason as in AssociationMembers: the wired set
				// object has to be kept.
				this._AssociationInvConfigs.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event with the shared empty-name args. Every setter calls it, and so do the
		/// attach and detach callbacks.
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
				// Unlike the changing event, this creates a new args object carrying the property
				// name each time.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_AssociationMembers(AssociationMember entity)
		{
			// This runs when a member is added to _AssociationMembers. The parent first reports a
			// pending change, and then the member's back-reference is pointed at this object.
			this.SendPropertyChanging();
			entity.Association = this;
		}
		
		private void detach_AssociationMembers(AssociationMember entity)
		{
			this.SendPropertyChanging();
			// This runs when a member is removed from the set, clearing its back-reference after
			// the parent reports a pending change.
			entity.Association = null;
		}
		
		private void attach_AssociationInvConfigs(AssociationInvConfig entity)
		{
			this.SendPropertyChanging();
			// This runs for each AssociationInvConfig added to _AssociationInvConfigs and links
			// the config back to this parent.
			entity.Association = this;
		}
		
		private void detach_AssociationInvConfigs(AssociationInvConfig entity)
		{
			this.SendPropertyChanging();
			// This clears the config's back-reference when it is removed from the set.
			entity.Association = null;
		}
	}
}
#pragma warning restore 1591
