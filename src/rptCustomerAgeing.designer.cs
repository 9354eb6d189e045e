#pragma warning disable 1591

namespace EldaRia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rptCustomerAgeing")]
	public partial class rptCustomerAgeing
	{
		
		private string _CustomerNumber;
		
		private string _Customer;
		
		private System.Nullable<double> __120Days;
		
		private System.Nullable<double> __90Days;
		
		private System.Nullable<double> __60Days;
		
		private System.Nullable<double> __30Days;
		
		private System.Nullable<double> _Current;
		
		private string _BranchCode;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnCustomerChanging(string value);
    partial void OnCustomerChanged();
    partial void On_120DaysChanging(System.Nullable<double> value);
    partial void On_120DaysChanged();
    partial void On_90DaysChanging(System.Nullable<double> value);
    partial void On_90DaysChanged();
    partial void On_60DaysChanging(System.Nullable<double> value);
    partial void On_60DaysChanged();
    partial void On_30DaysChanging(System.Nullable<double> value);
    partial void On_30DaysChanged();
    partial void OnCurrentChanging(System.Nullable<double> value);
    partial void OnCurrentChanged();
    partial void OnBranchCodeChanging(string value);
    partial void OnBranchCodeChanged();
    #endregion
		
		public rptCustomerAgeing()
		{
			OnCreated();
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
					this.OnCustomerNumberChanging(value);
					this._CustomerNumber = value;
					this.OnCustomerNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer", DbType="NVarChar(111)")]
		public string Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				if ((this._Customer != value))
				{
					this.OnCustomerChanging(value);
					this._Customer = value;
					this.OnCustomerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[120Days]", Storage="__120Days", DbType="Float")]
		public System.Nullable<double> _120Days
		{
			get
			{
				return this.__120Days;
			}
			set
			{
				if ((this.__120Days != value))
				{
					this.On_120DaysChanging(value);
					this.__120Days = value;
					this.On_120DaysChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[90Days]", Storage="__90Days", DbType="Float")]
		public System.Nullable<double> _90Days
		{
			get
			{
				return this.__90Days;
			}
			set
			{
				if ((this.__90Days != value))
				{
					this.On_90DaysChanging(value);
					this.__90Days = value;
					this.On_90DaysChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[60Days]", Storage="__60Days", DbType="Float")]
		public System.Nullable<double> _60Days
		{
			get
			{
				return this.__60Days;
			}
			set
			{
				if ((this.__60Days != value))
				{
					this.On_60DaysChanging(value);
					this.__60Days = value;
					this.On_60DaysChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[30Days]", Storage="__30Days", DbType="Float")]
		public System.Nullable<double> _30Days
		{
			get
			{
				return this.__30Days;
			}
			set
			{
				if ((this.__30Days != value))
				{
					this.On_30DaysChanging(value);
					this.__30Days = value;
					this.On_30DaysChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Current]", Storage="_Current", DbType="Float")]
		public System.Nullable<double> Current
		{
			get
			{
				return this._Current;
			}
			set
			{
				if ((this._Current != value))
				{
					this.OnCurrentChanging(value);
					this._Current = value;
					this.OnCurrentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if ((this._BranchCode != value))
				{
					this.OnBranchCodeChanging(value);
					this._BranchCode = value;
					this.OnBranchCodeChanged();
				}
			}
		}
	}
}
#pragma warning restore 1591
