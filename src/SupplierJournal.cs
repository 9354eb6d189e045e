/*
 * Maps each row of dbo.SupplierJournal to one object for LINQ to SQL, with a column attribute on
 * each property. Setters raise PropertyChanging, store the value and raise PropertyChanged, but
 * only when the value differs from the backing field. Most columns here accept null, so only
 * JournalKey, ByUser and the three flags must always hold a value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.SupplierJournal")]
	public class SupplierJournal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every pre-change notice from this class, so PropertyChanging carries no
		/// property-specific data.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _JournalKey;

		private string _Supplier;

		private DateTime? _JournalDate;

		private string _JournalDesc;

		private string _Reference;

		private double? _Amount;

		private string _RefInv;

		private DateTime? _InvDate;

		private bool _PaidInFull;

		private string _Reason;

		private string _JournalType;

		private double? _AccBalance;

		private bool _Posted;

		private string _ByUser;

		private bool _CreatedByUser;

		/// <summary>
		/// Fields start at their defaults. ByUser is null and needs a value before an insert, while
		/// the nullable dates and amounts stay null, which their columns accept.
		/// </summary>
		public SupplierJournal()
		{
		}

		/// <summary>
		/// Identity key: left out of the INSERT and read back into _JournalKey after submission by
		/// AutoSync.OnInsert, so it is 0 on an unsaved object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JournalKey", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int JournalKey
		{
			get
			{
				return this._JournalKey;
			}
			set
			{
				if (this._JournalKey != value)
				{
					this.SendPropertyChanging();
					this._JournalKey = value;
					this.SendPropertyChanged("JournalKey");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Supplier", DbType = "NVarChar(50)")]
		public string Supplier
		{
			get
			{
				return this._Supplier;
			}
			set
			{
				if (this._Supplier != value)
				{
					this.SendPropertyChanging();
					this._Supplier = value;
					this.SendPropertyChanged("Supplier");
				}
			}
		}

		/// <summary>
		/// Because this is nullable, an unset date stores NULL rather than DateTime.MinValue, which
		/// SQL Server's DateTime range would reject.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JournalDate", DbType = "DateTime")]
		public DateTime? JournalDate
		{
			get
			{
				return this._JournalDate;
			}
			set
			{
				if (this._JournalDate != value)
				{
					this.SendPropertyChanging();
					this._JournalDate = value;
					this.SendPropertyChanged("JournalDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JournalDesc", DbType = "NVarChar(100)")]
		public string JournalDesc
		{
			get
			{
				return this._JournalDesc;
			}
			set
			{
				if (this._JournalDesc != value)
				{
					this.SendPropertyChanging();
					this._JournalDesc = value;
					this.SendPropertyChanged("JournalDesc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Reference", DbType = "NVarChar(50)")]
		public string Reference
		{
			get
			{
				return this._Reference;
			}
			set
			{
				if (this._Reference != value)
				{
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
				}
			}
		}

		/// <summary>
		/// Lifted comparison on double?: going from null to 0 counts as a change and raises both
		/// events, while null to null does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Amount", DbType = "Float")]
		public double? Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if (this._Amount != value)
				{
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RefInv", DbType = "NVarChar(50)")]
		public string RefInv
		{
			get
			{
				return this._RefInv;
			}
			set
			{
				if (this._RefInv != value)
				{
					this.SendPropertyChanging();
					this._RefInv = value;
					this.SendPropertyChanged("RefInv");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvDate", DbType = "DateTime")]
		public DateTime? InvDate
		{
			get
			{
				return this._InvDate;
			}
			set
			{
				if (this._InvDate != value)
				{
					this.SendPropertyChanging();
					this._InvDate = value;
					this.SendPropertyChanged("InvDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PaidInFull", DbType = "Bit NOT NULL")]
		public bool PaidInFull
		{
			get
			{
				return this._PaidInFull;
			}
			set
			{
				if (this._PaidInFull != value)
				{
					this.SendPropertyChanging();
					this._PaidInFull = value;
					this.SendPropertyChanged("PaidInFull");
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX), so Reason has no length limit, unlike the 50- and 100-character text
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Reason", DbType = "NVarChar(MAX)")]
		public string Reason
		{
			get
			{
				return this._Reason;
			}
			set
			{
				if (this._Reason != value)
				{
					this.SendPropertyChanging();
					this._Reason = value;
					this.SendPropertyChanged("Reason");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JournalType", DbType = "NVarChar(50)")]
		public string JournalType
		{
			get
			{
				return this._JournalType;
			}
			set
			{
				if (this._JournalType != value)
				{
					this.SendPropertyChanging();
					this._JournalType = value;
					this.SendPropertyChanged("JournalType");
				}
			}
		}

		/// <summary>
		/// AccBalance is a column of its own, and nothing here derives it from Amount, so setting
		/// Amount leaves it unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AccBalance", DbType = "Float")]
		public double? AccBalance
		{
			get
			{
				return this._AccBalance;
			}
			set
			{
				if (this._AccBalance != value)
				{
					this.SendPropertyChanging();
					this._AccBalance = value;
					this.SendPropertyChanged("AccBalance");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Posted", DbType = "Bit NOT NULL")]
		public bool Posted
		{
			get
			{
				return this._Posted;
			}
			set
			{
				if (this._Posted != value)
				{
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
				}
			}
		}

		/// <summary>
		/// The only text column declared NOT NULL. A null left here fails at submit, and values
		/// over 50 characters exceed the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ByUser", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string ByUser
		{
			get
			{
				return this._ByUser;
			}
			set
			{
				if (this._ByUser != value)
				{
					this.SendPropertyChanging();
					this._ByUser = value;
					this.SendPropertyChanged("ByUser");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreatedByUser", DbType = "Bit NOT NULL")]
		public bool CreatedByUser
		{
			get
			{
				return this._CreatedByUser;
			}
			set
			{
				if (this._CreatedByUser != value)
				{
					this.SendPropertyChanging();
					this._CreatedByUser = value;
					this.SendPropertyChanged("CreatedByUser");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called by each setter just before the field is overwritten, so a change tracker can
		/// still read the previous value. With no subscriber it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, SupplierJournal.emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Sends the name given by the calling setter, which matches that setter's property, so
		/// listeners can refresh just that value.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
