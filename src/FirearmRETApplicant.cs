/*
 * Maps one row of dbo.FirearmRETApplicants for LINQ to SQL, with private storage fields that a
 * DataContext fills directly when loading rows. The public setters skip unchanged values and
 * otherwise run the Changing hook, raise PropertyChanging, store the value, raise PropertyChanged,
 * and run the Changed hook, in that order, so the change tracker can keep original values. LOID,
 * FID and ImpID are plain nullable integer columns; no association attributes are declared, so
 * this class holds them only as numbers.
 */
#pragma warning disable 1591

namespace EldaRia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FirearmRETApplicants")]
	public partial class FirearmRETApplicant : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every changing notification because it names no property, so listeners cannot
		/// tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		/// <summary>
		/// Null means the column is NULL. No association to another entity is declared for this or
		/// the other nullable int columns.
		/// </summary>
		private System.Nullable<int> _LOID;
		
		private System.Nullable<int> _FID;
		
		private string _ApplicantIDNo;
		
		private string _ApplicantName;
		
		private string _ApplicantAddress1;
		
		private string _ApplicantEmail;
		
		private string _ApplicantCell;

		private string _CustomerNumber;
		
		private System.Nullable<int> _ImpID;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks with no implementation are removed along with their calls; an implemented
    /// Changing hook sees the new value while the property still returns the old one.
    /// </summary>
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnLOIDChanging(System.Nullable<int> value);
    partial void OnLOIDChanged();
    partial void OnFIDChanging(System.Nullable<int> value);
    partial void OnFIDChanged();
    partial void OnApplicantIDNoChanging(string value);
    partial void OnApplicantIDNoChanged();
    partial void OnApplicantNameChanging(string value);
    partial void OnApplicantNameChanged();
    partial void OnApplicantAddress1Changing(string value);
    partial void OnApplicantAddress1Changed();
    partial void OnApplicantEmailChanging(string value);
    partial void OnApplicantEmailChanged();
    partial void OnApplicantCellChanging(string value);
    partial void OnApplicantCellChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnImpIDChanging(System.Nullable<int> value);
    partial void OnImpIDChanged();
    #endregion

		/// <summary>
		/// Leaves ID at 0 and every other field null, without raising events.
		/// </summary>
		public FirearmRETApplicant()
		{
		}
		
		/// <summary>
		/// Database identity key: left out of INSERT statements and copied back into _ID after the
		/// insert through AutoSync.OnInsert.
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOID", DbType="Int")]
		public System.Nullable<int> LOID
		{
			get
			{
				return this._LOID;
			}
			set
			{
				// Lifted comparison: changing null to 0 counts as a change and raises events,
				// while null to null does not.
				if ((this._LOID != value))
				{
					this.OnLOIDChanging(value);
					this.SendPropertyChanging();
					this._LOID = value;
					this.SendPropertyChanged("LOID");
					this.OnLOIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FID", DbType="Int")]
		public System.Nullable<int> FID
		{
			get
			{
				return this._FID;
			}
			set
			{
				if ((this._FID != value))
				{
					this.OnFIDChanging(value);
					this.SendPropertyChanging();
					this._FID = value;
					this.SendPropertyChanged("FID");
					this.OnFIDChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(20): longer values are accepted by this property but rejected by the database
		/// when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicantIDNo", DbType="NVarChar(20)")]
		public string ApplicantIDNo
		{
			get
			{
				return this._ApplicantIDNo;
			}
			set
			{
				if ((this._ApplicantIDNo != value))
				{
					this.OnApplicantIDNoChanging(value);
					this.SendPropertyChanging();
					this._ApplicantIDNo = value;
					this.SendPropertyChanged("ApplicantIDNo");
					this.OnApplicantIDNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicantName", DbType="NVarChar(100)")]
		public string ApplicantName
		{
			get
			{
				return this._ApplicantName;
			}
			set
			{
				if ((this._ApplicantName != value))
				{
					this.OnApplicantNameChanging(value);
					this.SendPropertyChanging();
					this._ApplicantName = value;
					this.SendPropertyChanged("ApplicantName");
					this.OnApplicantNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicantAddress1", DbType="NVarChar(100)")]
		public string ApplicantAddress1
		{
			get
			{
				return this._ApplicantAddress1;
			}
			set
			{
				if ((this._ApplicantAddress1 != value))
				{
					this.OnApplicantAddress1Changing(value);
					this.SendPropertyChanging();
					this._ApplicantAddress1 = value;
					this.SendPropertyChanged("ApplicantAddress1");
					this.OnApplicantAddress1Changed();
				}
			}
		}
		
		/// <summary>
		/// No format check is made on this text; any string up to 100 characters fits the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicantEmail", DbType="NVarChar(100)")]
		public string ApplicantEmail
		{
			get
			{
				return this._ApplicantEmail;
			}
			set
			{
				if ((this._ApplicantEmail != value))
				{
					this.OnApplicantEmailChanging(value);
					this.SendPropertyChanging();
					this._ApplicantEmail = value;
					this.SendPropertyChanged("ApplicantEmail");
					this.OnApplicantEmailChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(25) limit, checked only by the database on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicantCell", DbType="NVarChar(25)")]
		public string ApplicantCell
		{
			get
			{
				return this._ApplicantCell;
			}
			set
			{
				if ((this._ApplicantCell != value))
				{
					this.OnApplicantCellChanging(value);
					this.SendPropertyChanging();
					this._ApplicantCell = value;
					this.SendPropertyChanged("ApplicantCell");
					this.OnApplicantCellChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as text with a 20-character limit, so leading zeros are kept as typed.
		/// </summary>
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
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
					this.OnCustomerNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImpID", DbType="Int")]
		public System.Nullable<int> ImpID
		{
			get
			{
				return this._ImpID;
			}
			set
			{
				if ((this._ImpID != value))
				{
					this.OnImpIDChanging(value);
					this.SendPropertyChanging();
					this._ImpID = value;
					this.SendPropertyChanged("ImpID");
					this.OnImpIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised before a property value changes, with an empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the new value is stored, carrying the property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so subclasses can alter the before-change notification; it does nothing with no
		/// subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments per call, since each one names the changed property.
		/// </summary>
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
