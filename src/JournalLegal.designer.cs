using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.JournalLegal")]
	public partial class JournalLegal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JournalKey;
		
		private string _Client;
		
		private System.Nullable<System.DateTime> _JournalDate;
		
		private string _JournalDesc;
		
		private string _Reference;
		
		private System.Nullable<double> _Amount;
		
		private string _RefInv;
		
		private string _Reason;
		
		private System.Nullable<double> _Balance;
		
		private bool _Posted;
		
		private string _ByUser;
		
		private bool _CreatedByUser;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnJournalKeyChanging(int value);
    partial void OnJournalKeyChanged();
    partial void OnClientChanging(string value);
    partial void OnClientChanged();
    partial void OnJournalDateChanging(System.Nullable<System.DateTime> value);
    partial void OnJournalDateChanged();
    partial void OnJournalDescChanging(string value);
    partial void OnJournalDescChanged();
    partial void OnReferenceChanging(string value);
    partial void OnReferenceChanged();
    partial void OnAmountChanging(System.Nullable<double> value);
    partial void OnAmountChanged();
    partial void OnRefInvChanging(string value);
    partial void OnRefInvChanged();
    partial void OnReasonChanging(string value);
    partial void OnReasonChanged();
    partial void OnBalanceChanging(System.Nullable<double> value);
    partial void OnBalanceChanged();
    partial void OnPostedChanging(bool value);
    partial void OnPostedChanged();
    partial void OnByUserChanging(string value);
    partial void OnByUserChanged();
    partial void OnCreatedByUserChanging(bool value);
    partial void OnCreatedByUserChanged();
    #endregion
		
		public JournalLegal()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int JournalKey
		{
			get
			{
				return this._JournalKey;
			}
			set
			{
				if ((this._JournalKey != value))
				{
					this.OnJournalKeyChanging(value);
					this.SendPropertyChanging();
					this._JournalKey = value;
					this.SendPropertyChanged("JournalKey");
					this.OnJournalKeyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Client", DbType="NVarChar(50)")]
		public string Client
		{
			get
			{
				return this._Client;
			}
			set
			{
				if ((this._Client != value))
				{
					this.OnClientChanging(value);
					this.SendPropertyChanging();
					this._Client = value;
					this.SendPropertyChanged("Client");
					this.OnClientChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> JournalDate
		{
			get
			{
				return this._JournalDate;
			}
			set
			{
				if ((this._JournalDate != value))
				{
					this.OnJournalDateChanging(value);
					this.SendPropertyChanging();
					this._JournalDate = value;
					this.SendPropertyChanged("JournalDate");
					this.OnJournalDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDesc", DbType="NVarChar(50)")]
		public string JournalDesc
		{
			get
			{
				return this._JournalDesc;
			}
			set
			{
				if ((this._JournalDesc != value))
				{
					this.OnJournalDescChanging(value);
					this.SendPropertyChanging();
					this._JournalDesc = value;
					this.SendPropertyChanged("JournalDesc");
					this.OnJournalDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(50)")]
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
					this.OnReferenceChanging(value);
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
					this.OnReferenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Float")]
		public System.Nullable<double> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefInv", DbType="NVarChar(25)")]
		public string RefInv
		{
			get
			{
				return this._RefInv;
			}
			set
			{
				if ((this._RefInv != value))
				{
					this.OnRefInvChanging(value);
					this.SendPropertyChanging();
					this._RefInv = value;
					this.SendPropertyChanged("RefInv");
					this.OnRefInvChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="NVarChar(MAX)")]
		public string Reason
		{
			get
			{
				return this._Reason;
			}
			set
			{
				if ((this._Reason != value))
				{
					this.OnReasonChanging(value);
					this.SendPropertyChanging();
					this._Reason = value;
					this.SendPropertyChanged("Reason");
					this.OnReasonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Float")]
		public System.Nullable<double> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this.OnBalanceChanging(value);
					this.SendPropertyChanging();
					this._Balance = value;
					this.SendPropertyChanged("Balance");
					this.OnBalanceChanged();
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
					this.OnPostedChanging(value);
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
					this.OnPostedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ByUser", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ByUser
		{
			get
			{
				return this._ByUser;
			}
			set
			{
				if ((this._ByUser != value))
				{
					this.OnByUserChanging(value);
					this.SendPropertyChanging();
					this._ByUser = value;
					this.SendPropertyChanged("ByUser");
					this.OnByUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedByUser", DbType="Bit NOT NULL")]
		public bool CreatedByUser
		{
			get
			{
				return this._CreatedByUser;
			}
			set
			{
				if ((this._CreatedByUser != value))
				{
					this.OnCreatedByUserChanging(value);
					this.SendPropertyChanging();
					this._CreatedByUser = value;
					this.SendPropertyChanged("CreatedByUser");
					this.OnCreatedByUserChanged();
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
}
#pragma warning restore 1591
