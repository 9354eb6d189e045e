using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
	/// <summary>
	/// One deposit percentage per combination of group, type and brand; nothing here enforces that
	/// combinations are unique.
	/// </summary>
	[Table(Name = "dbo.DepositInvConfig")]
	public class DepositInvConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty-name arguments signal that any property may change, and nothing is
		/// allocated per setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ID;
		private string _DepositGroup;
		private string _DepositType;
		private string _DepositBrand;
		private double _PercDeposit;

        public DepositInvConfig() { }



        /// <summary>
        /// Assigned by the database on insert and copied back by AutoSync; do not set it by hand
        /// for new rows.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int ID
		{
			set
			{
                if (_ID != value)
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
			get { return this._ID; }
		}

		/// <summary>
		/// CanBeNull false means a null here fails on submit rather than being stored; the column
		/// also limits values to 50 characters.
		/// </summary>
		[Column(Storage = "_DepositGroup", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string DepositGroup
		{
			get
			{
				return this._DepositGroup;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string raises no
				// events and leaves the record unmarked.
				if ((this._DepositGroup != value))
				{
					// Must run before the field changes so the original value can be recorded for
					// the update.
					this.SendPropertyChanging();
					this._DepositGroup = value;
					this.SendPropertyChanged("DepositGroup");
				}
			}
		}

		[Column(Storage = "_DepositType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string DepositType
		{
			get
			{
				return this._DepositType;
			}
			set
			{
				if ((this._DepositType != value))
				{
					this.SendPropertyChanging();
					this._DepositType = value;
					this.SendPropertyChanged("DepositType");
				}
			}
		}

		[Column(Storage = "_DepositBrand", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string DepositBrand
		{
			get
			{
				return this._DepositBrand;
			}
			set
			{
				if ((this._DepositBrand != value))
				{
					this.SendPropertyChanging();
					this._DepositBrand = value;
					this.SendPropertyChanged("DepositBrand");
				}
			}
		}

		[Column(Storage = "_PercDeposit", DbType = "Float NOT NULL")]
		public double PercDeposit
		{
			get
			{
				return this._PercDeposit;
			}
			set
			{
				if ((this._PercDeposit != value))
				{
					this.SendPropertyChanging();
					this._PercDeposit = value;
					this.SendPropertyChanged("PercDeposit");
				}
			}
		}

		#region INotifyPropertyChanging and INotifyPropertyChanged Members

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

		#endregion
	}

}
