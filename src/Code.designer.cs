#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Codes")]
	public partial class Code : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _CodeType;
		
		private string _Code1;
		
		private System.Nullable<bool> _Active;
		
		private string _CodeText;
		
		private string _CodeNo1;
		
		private string _CodeNo2;
		
		private string _CodeNo3;
		
		private string _ModDate;
		
		private System.Nullable<decimal> _CoreListTarget;
		
		private string _LinkGroup;
		
		private string _WebLinkID;
		
		private int _ID;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCodeTypeChanging(string value);
    partial void OnCodeTypeChanged();
    partial void OnCode1Changing(string value);
    partial void OnCode1Changed();
    partial void OnActiveChanging(System.Nullable<bool> value);
    partial void OnActiveChanged();
    partial void OnCodeTextChanging(string value);
    partial void OnCodeTextChanged();
    partial void OnCodeNo1Changing(string value);
    partial void OnCodeNo1Changed();
    partial void OnCodeNo2Changing(string value);
    partial void OnCodeNo2Changed();
    partial void OnCodeNo3Changing(string value);
    partial void OnCodeNo3Changed();
    partial void OnModDateChanging(string value);
    partial void OnModDateChanged();
    partial void OnCoreListTargetChanging(System.Nullable<decimal> value);
    partial void OnCoreListTargetChanged();
    partial void OnLinkGroupChanging(string value);
    partial void OnLinkGroupChanged();
    partial void OnWebLinkIDChanging(string value);
    partial void OnWebLinkIDChanged();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    #endregion
		
		public Code()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeType", DbType="NVarChar(30)")]
		public string CodeType
		{
			get
			{
				return this._CodeType;
			}
			set
			{
				if ((this._CodeType != value))
				{
					this.OnCodeTypeChanging(value);
					this.SendPropertyChanging();
					this._CodeType = value;
					this.SendPropertyChanged("CodeType");
					this.OnCodeTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Code", Storage="_Code1", DbType="NVarChar(30)")]
		public string Code1
		{
			get
			{
				return this._Code1;
			}
			set
			{
				if ((this._Code1 != value))
				{
					this.OnCode1Changing(value);
					this.SendPropertyChanging();
					this._Code1 = value;
					this.SendPropertyChanged("Code1");
					this.OnCode1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit")]
		public System.Nullable<bool> Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				if ((this._Active != value))
				{
					this.OnActiveChanging(value);
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
					this.OnActiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeText", DbType="NVarChar(50)")]
		public string CodeText
		{
			get
			{
				return this._CodeText;
			}
			set
			{
				if ((this._CodeText != value))
				{
					this.OnCodeTextChanging(value);
					this.SendPropertyChanging();
					this._CodeText = value;
					this.SendPropertyChanged("CodeText");
					this.OnCodeTextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeNo1", DbType="NVarChar(10)")]
		public string CodeNo1
		{
			get
			{
				return this._CodeNo1;
			}
			set
			{
				if ((this._CodeNo1 != value))
				{
					this.OnCodeNo1Changing(value);
					this.SendPropertyChanging();
					this._CodeNo1 = value;
					this.SendPropertyChanged("CodeNo1");
					this.OnCodeNo1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeNo2", DbType="NVarChar(10)")]
		public string CodeNo2
		{
			get
			{
				return this._CodeNo2;
			}
			set
			{
				if ((this._CodeNo2 != value))
				{
					this.OnCodeNo2Changing(value);
					this.SendPropertyChanging();
					this._CodeNo2 = value;
					this.SendPropertyChanged("CodeNo2");
					this.OnCodeNo2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeNo3", DbType="NVarChar(10)")]
		public string CodeNo3
		{
			get
			{
				return this._CodeNo3;
			}
			set
			{
				if ((this._CodeNo3 != value))
				{
					this.OnCodeNo3Changing(value);
					this.SendPropertyChanging();
					this._CodeNo3 = value;
					this.SendPropertyChanged("CodeNo3");
					this.OnCodeNo3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModDate", DbType="NVarChar(20)")]
		public string ModDate
		{
			get
			{
				return this._ModDate;
			}
			set
			{
				if ((this._ModDate != value))
				{
					this.OnModDateChanging(value);
					this.SendPropertyChanging();
					this._ModDate = value;
					this.SendPropertyChanged("ModDate");
					this.OnModDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CoreListTarget", DbType="Money")]
		public System.Nullable<decimal> CoreListTarget
		{
			get
			{
				return this._CoreListTarget;
			}
			set
			{
				if ((this._CoreListTarget != value))
				{
					this.OnCoreListTargetChanging(value);
					this.SendPropertyChanging();
					this._CoreListTarget = value;
					this.SendPropertyChanged("CoreListTarget");
					this.OnCoreListTargetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkGroup", DbType="NVarChar(255)")]
		public string LinkGroup
		{
			get
			{
				return this._LinkGroup;
			}
			set
			{
				if ((this._LinkGroup != value))
				{
					this.OnLinkGroupChanging(value);
					this.SendPropertyChanging();
					this._LinkGroup = value;
					this.SendPropertyChanged("LinkGroup");
					this.OnLinkGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebLinkID", DbType="NVarChar(30)")]
		public string WebLinkID
		{
			get
			{
				return this._WebLinkID;
			}
			set
			{
				if ((this._WebLinkID != value))
				{
					this.OnWebLinkIDChanging(value);
					this.SendPropertyChanging();
					this._WebLinkID = value;
					this.SendPropertyChanged("WebLinkID");
					this.OnWebLinkIDChanged();
				}
			}
		}
		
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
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
