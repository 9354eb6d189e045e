#pragma warning disable 1591

namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceExtras")]
	public partial class InvoiceExtra : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _InvoiceNumber;
		
		private string _String1;
		
		private string _String2;
		
		private string _String3;
		
		private string _String4;
		
		private string _String5;
		
		private string _String6;
		
		private double _Number1;
		
		private double _Number2;
		
		private double _Number3;
		
		private double _Number4;
		
		private double _Number5;
		
		private double _Number6;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    partial void OnString1Changing(string value);
    partial void OnString1Changed();
    partial void OnString2Changing(string value);
    partial void OnString2Changed();
    partial void OnString3Changing(string value);
    partial void OnString3Changed();
    partial void OnString4Changing(string value);
    partial void OnString4Changed();
    partial void OnString5Changing(string value);
    partial void OnString5Changed();
    partial void OnString6Changing(string value);
    partial void OnString6Changed();
    partial void OnNumber1Changing(double value);
    partial void OnNumber1Changed();
    partial void OnNumber2Changing(double value);
    partial void OnNumber2Changed();
    partial void OnNumber3Changing(double value);
    partial void OnNumber3Changed();
    partial void OnNumber4Changing(double value);
    partial void OnNumber4Changed();
    partial void OnNumber5Changing(double value);
    partial void OnNumber5Changed();
    partial void OnNumber6Changing(double value);
    partial void OnNumber6Changed();
    #endregion
		
		public InvoiceExtra()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_String1", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string String1
		{
			get
			{
				return this._String1;
			}
			set
			{
				if ((this._String1 != value))
				{
					this.OnString1Changing(value);
					this.SendPropertyChanging();
					this._String1 = value;
					this.SendPropertyChanged("String1");
					this.OnString1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_String2", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string String2
		{
			get
			{
				return this._String2;
			}
			set
			{
				if ((this._String2 != value))
				{
					this.OnString2Changing(value);
					this.SendPropertyChanging();
					this._String2 = value;
					this.SendPropertyChanged("String2");
					this.OnString2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_String3", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string String3
		{
			get
			{
				return this._String3;
			}
			set
			{
				if ((this._String3 != value))
				{
					this.OnString3Changing(value);
					this.SendPropertyChanging();
					this._String3 = value;
					this.SendPropertyChanged("String3");
					this.OnString3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_String4", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string String4
		{
			get
			{
				return this._String4;
			}
			set
			{
				if ((this._String4 != value))
				{
					this.OnString4Changing(value);
					this.SendPropertyChanging();
					this._String4 = value;
					this.SendPropertyChanged("String4");
					this.OnString4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_String5", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string String5
		{
			get
			{
				return this._String5;
			}
			set
			{
				if ((this._String5 != value))
				{
					this.OnString5Changing(value);
					this.SendPropertyChanging();
					this._String5 = value;
					this.SendPropertyChanged("String5");
					this.OnString5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_String6", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string String6
		{
			get
			{
				return this._String6;
			}
			set
			{
				if ((this._String6 != value))
				{
					this.OnString6Changing(value);
					this.SendPropertyChanging();
					this._String6 = value;
					this.SendPropertyChanged("String6");
					this.OnString6Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number1", DbType="Float NOT NULL")]
		public double Number1
		{
			get
			{
				return this._Number1;
			}
			set
			{
				if ((this._Number1 != value))
				{
					this.OnNumber1Changing(value);
					this.SendPropertyChanging();
					this._Number1 = value;
					this.SendPropertyChanged("Number1");
					this.OnNumber1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number2", DbType="Float NOT NULL")]
		public double Number2
		{
			get
			{
				return this._Number2;
			}
			set
			{
				if ((this._Number2 != value))
				{
					this.OnNumber2Changing(value);
					this.SendPropertyChanging();
					this._Number2 = value;
					this.SendPropertyChanged("Number2");
					this.OnNumber2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number3", DbType="Float NOT NULL")]
		public double Number3
		{
			get
			{
				return this._Number3;
			}
			set
			{
				if ((this._Number3 != value))
				{
					this.OnNumber3Changing(value);
					this.SendPropertyChanging();
					this._Number3 = value;
					this.SendPropertyChanged("Number3");
					this.OnNumber3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number4", DbType="Float NOT NULL")]
		public double Number4
		{
			get
			{
				return this._Number4;
			}
			set
			{
				if ((this._Number4 != value))
				{
					this.OnNumber4Changing(value);
					this.SendPropertyChanging();
					this._Number4 = value;
					this.SendPropertyChanged("Number4");
					this.OnNumber4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number5", DbType="Float NOT NULL")]
		public double Number5
		{
			get
			{
				return this._Number5;
			}
			set
			{
				if ((this._Number5 != value))
				{
					this.OnNumber5Changing(value);
					this.SendPropertyChanging();
					this._Number5 = value;
					this.SendPropertyChanged("Number5");
					this.OnNumber5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number6", DbType="Float NOT NULL")]
		public double Number6
		{
			get
			{
				return this._Number6;
			}
			set
			{
				if ((this._Number6 != value))
				{
					this.OnNumber6Changing(value);
					this.SendPropertyChanging();
					this._Number6 = value;
					this.SendPropertyChanged("Number6");
					this.OnNumber6Changed();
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
