/*
 * Maps rows of the dbo.FAConfig table to FAConfig objects for LINQ to SQL. Each object holds an
 * identity ID, supplier numbers and names, a group and item code, several on/off flags and an
 * optional signature image. Each column setter returns early when the value is unchanged;
 * otherwise it calls the partial Changing hook, raises PropertyChanging, writes the field, raises
 * PropertyChanged with the property name and calls the partial Changed hook. There are no child
 * collections, so the constructor only calls OnCreated.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq.Expressions;


namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FAConfig")]
	public partial class FAConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every PropertyChanging event this class raises. The empty name tells listeners
		/// only that something is about to change, and the single instance avoids an allocation per
		/// set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the identity key; it is 0 on a new object unless set, until an insert is submitted
		/// and the database value is copied back.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// Every bool flag starts false on a new object, so inserting it unchanged stores 0 in each
		/// Bit NOT NULL column.
		/// </summary>
		private bool _UFASupplierEnable;
		
		private string _UFASupplierNumber;
		
		private string _UFASupplierName;
		
		private string _FAGroup;
		
		private string _UFAItemcode;
		
		private bool _FADispatchInvoiceRequired;
		
		private string _CFRSupplierNumber;
		
		private string _CFRSupplierName;
		
		private bool _UseSignPad;
		
		private bool _UseSavedSignature;
		
		/// <summary>
		/// Backs the only nullable column in this class: its DbType has no NOT NULL and CanBeNull
		/// is left at its default, so null is stored as a database NULL.
		/// </summary>
		private System.Data.Linq.Binary _Signature;
		
		private bool _SignatureOn271;

        private bool _EnableFAAmmo;

    #region Extensibility Method Definitions
    /// <summary>
    /// These partial methods have no body here, and a call to a partial method without an
    /// implementation does nothing. Changing hooks see the new value before the field is
    /// overwritten.
    /// </summary>
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUFASupplierEnableChanging(bool value);
    partial void OnUFASupplierEnableChanged();
    partial void OnUFASupplierNumberChanging(string value);
    partial void OnUFASupplierNumberChanged();
    partial void OnUFASupplierNameChanging(string value);
    partial void OnUFASupplierNameChanged();
    partial void OnFAGroupChanging(string value);
    partial void OnFAGroupChanged();
    partial void OnUFAItemcodeChanging(string value);
    partial void OnUFAItemcodeChanged();
    partial void OnFADispatchInvoiceRequiredChanging(bool value);
    partial void OnFADispatchInvoiceRequiredChanged();
    partial void OnCFRSupplierNumberChanging(string value);
    partial void OnCFRSupplierNumberChanged();
    partial void OnCFRSupplierNameChanging(string value);
    partial void OnCFRSupplierNameChanged();
    partial void OnUseSignPadChanging(bool value);
    partial void OnUseSignPadChanged();
    partial void OnUseSavedSignatureChanging(bool value);
    partial void OnUseSavedSignatureChanged();
    partial void OnSignatureChanging(System.Data.Linq.Binary value);
    partial void OnSignatureChanged();
    partial void OnSignatureOn271Changing(bool value);
    partial void OnSignatureOn271Changed();
    partial void OnEnableFAAmmoChanging(bool value);
    partial void OnEnableFAAmmoChanged();
    #endregion

    public FAConfig()
		{
			// OnCreated is the constructor's only step, and it runs after all fields have their
			// default values.
			OnCreated();
		}

		/// <summary>
		/// Storage makes LINQ to SQL write _ID directly when loading or syncing, bypassing the
		/// setter and its events. IsDbGenerated with AutoSync.OnInsert copies the database-assigned
		/// value back once an insert is submitted.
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
				// An unchanged value returns early with no hooks or events. For a bool, a change
				// is either a flip from false to true or from true to false.
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					// PropertyChanging is raised before the write so listeners can still read the
					// old value; PropertyChanged follows the write.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UFASupplierEnable", DbType="Bit NOT NULL")]
		public bool UFASupplierEnable
		{
			get
			{
				return this._UFASupplierEnable;
			}
			set
			{
				if ((this._UFASupplierEnable != value))
				{
					this.OnUFASupplierEnableChanging(value);
					this.SendPropertyChanging();
					this._UFASupplierEnable = value;
					this.SendPropertyChanged("UFASupplierEnable");
					this.OnUFASupplierEnableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UFASupplierNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UFASupplierNumber
		{
			get
			{
				return this._UFASupplierNumber;
			}
			set
			{
				// String != compares text, so assigning an equal string is treated as no change.
				if ((this._UFASupplierNumber != value))
				{
					this.OnUFASupplierNumberChanging(value);
					this.SendPropertyChanging();
					this._UFASupplierNumber = value;
					this.SendPropertyChanged("UFASupplierNumber");
					this.OnUFASupplierNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no fixed length, unlike the 50-character limit on the supplier number
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UFASupplierName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string UFASupplierName
		{
			get
			{
				return this._UFASupplierName;
			}
			set
			{
				if ((this._UFASupplierName != value))
				{
					this.OnUFASupplierNameChanging(value);
					this.SendPropertyChanging();
					this._UFASupplierName = value;
					this.SendPropertyChanged("UFASupplierName");
					this.OnUFASupplierNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FAGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FAGroup
		{
			get
			{
				return this._FAGroup;
			}
			set
			{
				if ((this._FAGroup != value))
				{
					this.OnFAGroupChanging(value);
					this.SendPropertyChanging();
					this._FAGroup = value;
					this.SendPropertyChanged("FAGroup");
					this.OnFAGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UFAItemcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UFAItemcode
		{
			get
			{
				return this._UFAItemcode;
			}
			set
			{
				if ((this._UFAItemcode != value))
				{
					this.OnUFAItemcodeChanging(value);
					this.SendPropertyChanging();
					this._UFAItemcode = value;
					this.SendPropertyChanged("UFAItemcode");
					this.OnUFAItemcodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FADispatchInvoiceRequired", DbType="Bit NOT NULL")]
		public bool FADispatchInvoiceRequired
		{
			get
			{
				return this._FADispatchInvoiceRequired;
			}
			set
			{
				if ((this._FADispatchInvoiceRequired != value))
				{
					this.OnFADispatchInvoiceRequiredChanging(value);
					this.SendPropertyChanging();
					this._FADispatchInvoiceRequired = value;
					this.SendPropertyChanged("FADispatchInvoiceRequired");
					this.OnFADispatchInvoiceRequiredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CFRSupplierNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CFRSupplierNumber
		{
			get
			{
				return this._CFRSupplierNumber;
			}
			set
			{
				if ((this._CFRSupplierNumber != value))
				{
					this.OnCFRSupplierNumberChanging(value);
					this.SendPropertyChanging();
					this._CFRSupplierNumber = value;
					this.SendPropertyChanged("CFRSupplierNumber");
					this.OnCFRSupplierNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CFRSupplierName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string CFRSupplierName
		{
			get
			{
				return this._CFRSupplierName;
			}
			set
			{
				if ((this._CFRSupplierName != value))
				{
					this.OnCFRSupplierNameChanging(value);
					this.SendPropertyChanging();
					this._CFRSupplierName = value;
					this.SendPropertyChanged("CFRSupplierName");
					this.OnCFRSupplierNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseSignPad", DbType="Bit NOT NULL")]
		public bool UseSignPad
		{
			get
			{
				return this._UseSignPad;
			}
			set
			{
				if ((this._UseSignPad != value))
				{
					this.OnUseSignPadChanging(value);
					this.SendPropertyChanging();
					this._UseSignPad = value;
					this.SendPropertyChanged("UseSignPad");
					this.OnUseSignPadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseSavedSignature", DbType="Bit NOT NULL")]
		public bool UseSavedSignature
		{
			get
			{
				return this._UseSavedSignature;
			}
			set
			{
				if ((this._UseSavedSignature != value))
				{
					this.OnUseSavedSignatureChanging(value);
					this.SendPropertyChanging();
					this._UseSavedSignature = value;
					this.SendPropertyChanged("UseSavedSignature");
					this.OnUseSavedSignatureChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this Image column out of the optimistic-concurrency comparison
		/// LINQ to SQL makes on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Signature", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Signature
		{
			get
			{
				return this._Signature;
			}
			set
			{
				// Assigning null when a signature is stored counts as a change, so both hooks run
				// and both events are raised.
				if ((this._Signature != value))
				{
					this.OnSignatureChanging(value);
					this.SendPropertyChanging();
					this._Signature = value;
					this.SendPropertyChanged("Signature");
					this.OnSignatureChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignatureOn271", DbType="Bit NOT NULL")]
		public bool SignatureOn271
		{
			get
			{
				return this._SignatureOn271;
			}
			set
			{
				if ((this._SignatureOn271 != value))
				{
					this.OnSignatureOn271Changing(value);
					this.SendPropertyChanging();
					this._SignatureOn271 = value;
					this.SendPropertyChanged("SignatureOn271");
					this.OnSignatureOn271Changed();
				}
			}
		}

        /// <summary>
        /// This column follows the same Bit NOT NULL pattern as the other flags, and it also starts
        /// false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EnableFAAmmo", DbType = "Bit NOT NULL")]
        public bool EnableFAAmmo
        {
            get
            {
                return this._EnableFAAmmo;
            }
            set
            {
                if ((this._EnableFAAmmo != value))
                {
                    this.OnEnableFAAmmoChanging(value);
                    this.SendPropertyChanging();
                    this._EnableFAAmmo = value;
                    this.SendPropertyChanged("EnableFAAmmo");
                    this.OnEnableFAAmmoChanged();
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is called by every setter before the field is written, always with the shared
		/// empty-name args.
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
				// A new args object carrying the property name is created on each call.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
