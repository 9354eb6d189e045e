namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
    
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Parameters")]
	public class SMSParameters
	{
		
		private string _SMSUserName;
		
		private string _SMSPassWord;
		
		private string _SMSAPIID;
		
		public SMSParameters()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSUserName", DbType="NVarChar(50)")]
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
					this._SMSUserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSPassWord", DbType="NVarChar(50)")]
		public string SMSPassWord
		{
			get
			{
				return this._SMSPassWord;
			}
			set
			{
				if ((this._SMSPassWord != value))
				{
					this._SMSPassWord = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSAPIID", DbType="NVarChar(50)")]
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
					this._SMSAPIID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
