using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FirearmRETRespPerson")]
	public partial class FirearmRETRespPerson : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _TraceNumber;
		
		private int _LegalOwnerID;
		
		private string _ResponsiblePersonFullName;
		
		private bool _ResponsiblePersonSAID;
		
		private string _ResponsiblePersonID;
		
		private string _ResponsiblePersonResidentialAddress1;
		
		private string _ResponsiblePersonResidentialAddress2;
		
		private string _ResponsiblePersonResidentialPostalCode;
		
		private string _ResponsiblePersonPostalAddress1;
		
		private string _ResponsiblePersonPostalAddress2;
		
		private string _ResponsiblePersonPostalPostalCode;
		
		private string _ResponsiblePersonCell;
		
		private string _ReasonForTransfer;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnTraceNumberChanging(int value);
    partial void OnTraceNumberChanged();
    partial void OnLegalOwnerIDChanging(int value);
    partial void OnLegalOwnerIDChanged();
    partial void OnResponsiblePersonFullNameChanging(string value);
    partial void OnResponsiblePersonFullNameChanged();
    partial void OnResponsiblePersonSAIDChanging(bool value);
    partial void OnResponsiblePersonSAIDChanged();
    partial void OnResponsiblePersonIDChanging(string value);
    partial void OnResponsiblePersonIDChanged();
    partial void OnResponsiblePersonResidentialAddress1Changing(string value);
    partial void OnResponsiblePersonResidentialAddress1Changed();
    partial void OnResponsiblePersonResidentialAddress2Changing(string value);
    partial void OnResponsiblePersonResidentialAddress2Changed();
    partial void OnResponsiblePersonResidentialPostalCodeChanging(string value);
    partial void OnResponsiblePersonResidentialPostalCodeChanged();
    partial void OnResponsiblePersonPostalAddress1Changing(string value);
    partial void OnResponsiblePersonPostalAddress1Changed();
    partial void OnResponsiblePersonPostalAddress2Changing(string value);
    partial void OnResponsiblePersonPostalAddress2Changed();
    partial void OnResponsiblePersonPostalPostalCodeChanging(string value);
    partial void OnResponsiblePersonPostalPostalCodeChanged();
    partial void OnResponsiblePersonCellChanging(string value);
    partial void OnResponsiblePersonCellChanged();
    partial void OnReasonForTransferChanging(string value);
    partial void OnReasonForTransferChanged();
    #endregion
		
		public FirearmRETRespPerson()
		{
			OnCreated();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TraceNumber", DbType="Int NOT NULL")]
		public int TraceNumber
		{
			get
			{
				return this._TraceNumber;
			}
			set
			{
				if ((this._TraceNumber != value))
				{
					this.OnTraceNumberChanging(value);
					this.SendPropertyChanging();
					this._TraceNumber = value;
					this.SendPropertyChanged("TraceNumber");
					this.OnTraceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalOwnerID", DbType="Int NOT NULL")]
		public int LegalOwnerID
		{
			get
			{
				return this._LegalOwnerID;
			}
			set
			{
				if ((this._LegalOwnerID != value))
				{
					this.OnLegalOwnerIDChanging(value);
					this.SendPropertyChanging();
					this._LegalOwnerID = value;
					this.SendPropertyChanged("LegalOwnerID");
					this.OnLegalOwnerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonFullName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ResponsiblePersonFullName
		{
			get
			{
				return this._ResponsiblePersonFullName;
			}
			set
			{
				if ((this._ResponsiblePersonFullName != value))
				{
					this.OnResponsiblePersonFullNameChanging(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonFullName = value;
					this.SendPropertyChanged("ResponsiblePersonFullName");
					this.OnResponsiblePersonFullNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonSAID", DbType="Bit NOT NULL")]
		public bool ResponsiblePersonSAID
		{
			get
			{
				return this._ResponsiblePersonSAID;
			}
			set
			{
				if ((this._ResponsiblePersonSAID != value))
				{
					this.OnResponsiblePersonSAIDChanging(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonSAID = value;
					this.SendPropertyChanged("ResponsiblePersonSAID");
					this.OnResponsiblePersonSAIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonID", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string ResponsiblePersonID
		{
			get
			{
				return this._ResponsiblePersonID;
			}
			set
			{
				if ((this._ResponsiblePersonID != value))
				{
					this.OnResponsiblePersonIDChanging(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonID = value;
					this.SendPropertyChanged("ResponsiblePersonID");
					this.OnResponsiblePersonIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonResidentialAddress1", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ResponsiblePersonResidentialAddress1
		{
			get
			{
				return this._ResponsiblePersonResidentialAddress1;
			}
			set
			{
				if ((this._ResponsiblePersonResidentialAddress1 != value))
				{
					this.OnResponsiblePersonResidentialAddress1Changing(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonResidentialAddress1 = value;
					this.SendPropertyChanged("ResponsiblePersonResidentialAddress1");
					this.OnResponsiblePersonResidentialAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonResidentialAddress2", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ResponsiblePersonResidentialAddress2
		{
			get
			{
				return this._ResponsiblePersonResidentialAddress2;
			}
			set
			{
				if ((this._ResponsiblePersonResidentialAddress2 != value))
				{
					this.OnResponsiblePersonResidentialAddress2Changing(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonResidentialAddress2 = value;
					this.SendPropertyChanged("ResponsiblePersonResidentialAddress2");
					this.OnResponsiblePersonResidentialAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonResidentialPostalCode", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string ResponsiblePersonResidentialPostalCode
		{
			get
			{
				return this._ResponsiblePersonResidentialPostalCode;
			}
			set
			{
				if ((this._ResponsiblePersonResidentialPostalCode != value))
				{
					this.OnResponsiblePersonResidentialPostalCodeChanging(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonResidentialPostalCode = value;
					this.SendPropertyChanged("ResponsiblePersonResidentialPostalCode");
					this.OnResponsiblePersonResidentialPostalCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonPostalAddress1", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ResponsiblePersonPostalAddress1
		{
			get
			{
				return this._ResponsiblePersonPostalAddress1;
			}
			set
			{
				if ((this._ResponsiblePersonPostalAddress1 != value))
				{
					this.OnResponsiblePersonPostalAddress1Changing(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonPostalAddress1 = value;
					this.SendPropertyChanged("ResponsiblePersonPostalAddress1");
					this.OnResponsiblePersonPostalAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonPostalAddress2", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ResponsiblePersonPostalAddress2
		{
			get
			{
				return this._ResponsiblePersonPostalAddress2;
			}
			set
			{
				if ((this._ResponsiblePersonPostalAddress2 != value))
				{
					this.OnResponsiblePersonPostalAddress2Changing(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonPostalAddress2 = value;
					this.SendPropertyChanged("ResponsiblePersonPostalAddress2");
					this.OnResponsiblePersonPostalAddress2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonPostalPostalCode", DbType="NVarChar(4) NOT NULL", CanBeNull=false)]
		public string ResponsiblePersonPostalPostalCode
		{
			get
			{
				return this._ResponsiblePersonPostalPostalCode;
			}
			set
			{
				if ((this._ResponsiblePersonPostalPostalCode != value))
				{
					this.OnResponsiblePersonPostalPostalCodeChanging(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonPostalPostalCode = value;
					this.SendPropertyChanged("ResponsiblePersonPostalPostalCode");
					this.OnResponsiblePersonPostalPostalCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsiblePersonCell", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string ResponsiblePersonCell
		{
			get
			{
				return this._ResponsiblePersonCell;
			}
			set
			{
				if ((this._ResponsiblePersonCell != value))
				{
					this.OnResponsiblePersonCellChanging(value);
					this.SendPropertyChanging();
					this._ResponsiblePersonCell = value;
					this.SendPropertyChanged("ResponsiblePersonCell");
					this.OnResponsiblePersonCellChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReasonForTransfer", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ReasonForTransfer
		{
			get
			{
				return this._ReasonForTransfer;
			}
			set
			{
				if ((this._ReasonForTransfer != value))
				{
					this.OnReasonForTransferChanging(value);
					this.SendPropertyChanging();
					this._ReasonForTransfer = value;
					this.SendPropertyChanged("ReasonForTransfer");
					this.OnReasonForTransferChanged();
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
