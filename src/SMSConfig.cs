/*
 * Maps rows of dbo.SMSConfig, which hold settings for an SMS service. These are an API key and ID,
 * a user name and password, an ISP string, and a token together with the time it was stored. Every
 * column property raises PropertyChanging, writes the field and raises PropertyChanged on a real
 * change, so a LINQ to SQL DataContext can track edits. The class has no associations.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SMSConfig")]
	public class SMSConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging event; it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SMSAPIKey;
		
		private string _SMSAPIID;
		
		private string _SMSUserName;
		
		private string _SMSPassword;
		
		private string _ISP;
		
		/// <summary>
		/// This field is not nullable, so a new object starts at DateTime.MinValue, which is below
		/// the range of the SQL Server datetime column. Set it before inserting.
		/// </summary>
		private System.DateTime _TokenDate;
		
		private string _Token;
		
		public SMSConfig()
		{
		}
		
		/// <summary>
		/// Database-generated identity key that is read back after an insert. A value set on a new
		/// object is not inserted.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSAPIKey", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SMSAPIKey
		{
			get
			{
				return this._SMSAPIKey;
			}
			set
			{
				if ((this._SMSAPIKey != value))
				{
					this.SendPropertyChanging();
					this._SMSAPIKey = value;
					this.SendPropertyChanged("SMSAPIKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSAPIID", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SMSAPIID
		{
			get
			{
				return this._SMSAPIID;
			}
			set
			{
				if ((this._SMSAPIID != value))
				{
					this.SendPropertyChanging();
					this._SMSAPIID = value;
					this.SendPropertyChanged("SMSAPIID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSUserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SMSUserName
		{
			get
			{
				return this._SMSUserName;
			}
			set
			{
				if ((this._SMSUserName != value))
				{
					this.SendPropertyChanging();
					this._SMSUserName = value;
					this.SendPropertyChanged("SMSUserName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSPassword", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SMSPassword
		{
			get
			{
				return this._SMSPassword;
			}
			set
			{
				if ((this._SMSPassword != value))
				{
					this.SendPropertyChanging();
					this._SMSPassword = value;
					this.SendPropertyChanged("SMSPassword");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ISP", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ISP
		{
			get
			{
				return this._ISP;
			}
			set
			{
				if ((this._ISP != value))
				{
					this.SendPropertyChanging();
					this._ISP = value;
					this.SendPropertyChanged("ISP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TokenDate", DbType="DateTime NOT NULL")]
		public System.DateTime TokenDate
		{
			get
			{
				return this._TokenDate;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind. The datetime column
				// stores coarser precision, so a value read back may differ slightly from the one
				// written.
				if ((this._TokenDate != value))
				{
					this.SendPropertyChanging();
					this._TokenDate = value;
					this.SendPropertyChanged("TokenDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Token", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Token
		{
			get
			{
				return this._Token;
			}
			set
			{
				// The token column is NVarChar(MAX), so its length is not capped the way the
				// 50-character user name and password columns are. The column is NOT NULL.
				if ((this._Token != value))
				{
					this.SendPropertyChanging();
					this._Token = value;
					this.SendPropertyChanged("Token");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each column write so a tracker can keep the original values.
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
}
