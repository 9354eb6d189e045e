/*
 * Maps a dbo.Product row for LINQ to SQL: one string key, descriptive text columns, two bool
 * flags, and a set of nullable reading, unit and charge values. Each property guards its setter
 * with a != comparison, raises PropertyChanging before writing its field, and raises
 * PropertyChanged with its own name afterwards. The DataContext fills fields through the Storage
 * names without firing events. Every column is marked UpdateCheck.Never, and the upsize_ts
 * rowversion is flagged IsVersion, so conflict detection relies on that version column rather than
 * on comparing the other columns' original values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Product")]
	public class Product : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared empty-named args instance is reused by every setter; changing listeners
		/// learn that something is about to change, not what.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Serial_Number;
		
		private string _ISNumber;
		
		private string _Model;
		
		private string _ProductType;
		
		private string _Barcode;
		
		private string _Supplier;
		
		private string _InvoiceNumber;
		
		/// <summary>
		/// Dates in this class are plain strings. Nothing parses or validates them, and any
		/// comparison on them is textual, so "10/01" sorts before "9/01".
		/// </summary>
		private string _DateOfPurchase;
		
		private string _POPConfirmed;
		
		private bool _Alert;
		
		private string _Notes;
		
		private bool _Contract;
		
		private string _Customernumber;
		
		private string _CustomerName;
		
		private bool _UnitCharge;
		
		/// <summary>
		/// Nullable fields map columns without NOT NULL. Null and zero are distinct values, and the
		/// lifted != treats a change between them as real.
		/// </summary>
		private System.Nullable<double> _MinimumRental;
		
		private System.Nullable<int> _StartReading;
		
		private System.Nullable<int> _LastReading;
		
		/// <summary>
		/// Four Units values sit beside four UnitCharge values further down. Nothing in this class
		/// pairs, sums or bounds them.
		/// </summary>
		private System.Nullable<int> _Units1;
		
		private System.Nullable<int> _Units2;
		
		private System.Nullable<int> _Units3;
		
		private System.Nullable<int> _Units4;
		
		private System.Nullable<double> _UnitCharge1;
		
		private System.Nullable<double> _UnitCharge2;
		
		private System.Nullable<double> _UnitCharge3;
		
		private System.Nullable<double> _UnitCharge4;
		
		private string _DateFrom;
		
		private string _DateTo;
		
		private string _ProductGroup;
		
		/// <summary>
		/// Holds the server's rowversion bytes. The field is null until a row has been inserted or
		/// loaded.
		/// </summary>
		private System.Data.Linq.Binary _upsize_ts;

		public Product()
		{
		}
		
		/// <summary>
		/// The column name contains a space, hence the bracketed Name, while the property uses an
		/// underscore. The key is not generated, so the caller must supply it. LINQ to SQL rejects
		/// changes to identity members of a tracked entity, so a serial number cannot be edited in
		/// place.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Serial Number]", Storage="_Serial_Number", DbType="NVarChar(30) NOT NULL", CanBeNull=false, IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public string Serial_Number
		{
			get
			{
				return this._Serial_Number;
			}
			set
			{
				// Ordinal string comparison, so "SN01" and "sn01" count as different keys here.
				if ((this._Serial_Number != value))
				{
					this.SendPropertyChanging();
					this._Serial_Number = value;
					this.SendPropertyChanged("Serial_Number");
				}
			}
		}

        /// <summary>
        /// UpdateCheck.Never keeps this column's original value out of the WHERE clause of updates.
        /// With a version column present, a concurrent edit is detected through upsize_ts instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ISNumber", DbType = "NVarChar(30)", UpdateCheck = UpdateCheck.Never)]
        public string ISNumber
        {
            get
            {
                return this._ISNumber;
            }
            set
            {
                if ((this._ISNumber != value))
                {
                    // Raised before the write so the tracker can record the row as modified while
                    // the old value is still in place.
                    this.SendPropertyChanging();
                    this._ISNumber = value;
                    this.SendPropertyChanged("ISNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Model", DbType = "NVarChar(30)", UpdateCheck = UpdateCheck.Never)]
        public string Model
        {
            get
            {
                return this._Model;
            }
            set
            {
                if ((this._Model != value))
                {
                    this.SendPropertyChanging();
                    this._Model = value;
                    this.SendPropertyChanged("Model");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProductType", DbType = "NVarChar(30)", UpdateCheck = UpdateCheck.Never)]
        public string ProductType
        {
            get
            {
                return this._ProductType;
            }
            set
            {
                if ((this._ProductType != value))
                {
                    this.SendPropertyChanging();
                    this._ProductType = value;
                    this.SendPropertyChanged("ProductType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Barcode", DbType = "NVarChar(30)", UpdateCheck = UpdateCheck.Never)]
        public string Barcode
        {
            get
            {
                return this._Barcode;
            }
            set
            {
                if ((this._Barcode != value))
                {
                    this.SendPropertyChanging();
                    this._Barcode = value;
                    this.SendPropertyChanged("Barcode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Supplier", DbType = "NVarChar(30)", UpdateCheck = UpdateCheck.Never)]
        public string Supplier
        {
            get
            {
                return this._Supplier;
            }
            set
            {
                if ((this._Supplier != value))
                {
                    this.SendPropertyChanging();
                    this._Supplier = value;
                    this.SendPropertyChanged("Supplier");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvoiceNumber", DbType = "NVarChar(30)", UpdateCheck = UpdateCheck.Never)]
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
                    this.SendPropertyChanging();
                    this._InvoiceNumber = value;
                    this.SendPropertyChanged("InvoiceNumber");
                }
            }
        }

        /// <summary>
        /// Thirty characters of free text. Any format is accepted and stored exactly as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateOfPurchase", DbType = "NVarChar(30)", UpdateCheck = UpdateCheck.Never)]
        public string DateOfPurchase
        {
            get
            {
                return this._DateOfPurchase;
            }
            set
            {
                if ((this._DateOfPurchase != value))
                {
                    this.SendPropertyChanging();
                    this._DateOfPurchase = value;
                    this.SendPropertyChanged("DateOfPurchase");
                }
            }
        }

        /// <summary>
        /// A 15-character string rather than a bool, so any text, including null or "", can be
        /// stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_POPConfirmed", DbType = "NVarChar(15)", UpdateCheck = UpdateCheck.Never)]
        public string POPConfirmed
        {
            get
            {
                return this._POPConfirmed;
            }
            set
            {
                if ((this._POPConfirmed != value))
                {
                    this.SendPropertyChanging();
                    this._POPConfirmed = value;
                    this.SendPropertyChanged("POPConfirmed");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to a plain bool, which defaults to false. A new Product is inserted
        /// with Alert off unless it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Alert", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public bool Alert
        {
            get
            {
                return this._Alert;
            }
            set
            {
                if ((this._Alert != value))
                {
                    this.SendPropertyChanging();
                    this._Alert = value;
                    this.SendPropertyChanged("Alert");
                }
            }
        }

        /// <summary>
        /// NText holds unbounded text, so there is no length cap on the mapped column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Notes", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                if ((this._Notes != value))
                {
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// Also defaults to false on a new instance, like the other non-nullable bits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Contract", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public bool Contract
        {
            get
            {
                return this._Contract;
            }
            set
            {
                if ((this._Contract != value))
                {
                    this.SendPropertyChanging();
                    this._Contract = value;
                    this.SendPropertyChanged("Contract");
                }
            }
        }

        /// <summary>
        /// Mapped at 20 characters, against 50 for CustomerName.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Customernumber", DbType = "NVarChar(20)", UpdateCheck = UpdateCheck.Never)]
        public string Customernumber
        {
            get
            {
                return this._Customernumber;
            }
            set
            {
                if ((this._Customernumber != value))
                {
                    this.SendPropertyChanging();
                    this._Customernumber = value;
                    this.SendPropertyChanged("Customernumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerName", DbType = "NVarChar(50)", UpdateCheck = UpdateCheck.Never)]
        public string CustomerName
        {
            get
            {
                return this._CustomerName;
            }
            set
            {
                if ((this._CustomerName != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerName = value;
                    this.SendPropertyChanged("CustomerName");
                }
            }
        }

        /// <summary>
        /// A bool flag, separate from the nullable doubles UnitCharge1 to UnitCharge4 below;
        /// nothing here links the flag to them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitCharge", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public bool UnitCharge
        {
            get
            {
                return this._UnitCharge;
            }
            set
            {
                if ((this._UnitCharge != value))
                {
                    this.SendPropertyChanging();
                    this._UnitCharge = value;
                    this.SendPropertyChanged("UnitCharge");
                }
            }
        }

        /// <summary>
        /// Float maps to double?, so null can stand for an unset minimum, distinct from 0.0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MinimumRental", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<double> MinimumRental
        {
            get
            {
                return this._MinimumRental;
            }
            set
            {
                // Lifted comparison: null to null raises nothing, null to 0.0 raises both events,
                // and 5.0 to 5.0 raises nothing.
                if ((this._MinimumRental != value))
                {
                    this.SendPropertyChanging();
                    this._MinimumRental = value;
                    this.SendPropertyChanged("MinimumRental");
                }
            }
        }

        /// <summary>
        /// Readings are nullable ints. No check keeps LastReading at or above StartReading.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StartReading", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<int> StartReading
        {
            get
            {
                return this._StartReading;
            }
            set
            {
                // Going from 120 to null, or from null to 120, counts as a change; null to null
                // does not.
                if ((this._StartReading != value))
                {
                    this.SendPropertyChanging();
                    this._StartReading = value;
                    this.SendPropertyChanged("StartReading");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastReading", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<int> LastReading
        {
            get
            {
                return this._LastReading;
            }
            set
            {
                if ((this._LastReading != value))
                {
                    this.SendPropertyChanging();
                    this._LastReading = value;
                    this.SendPropertyChanged("LastReading");
                }
            }
        }

        /// <summary>
        /// The first of four unit counts; each is an independent nullable column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Units1", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<int> Units1
        {
            get
            {
                return this._Units1;
            }
            set
            {
                // A value of 0 replacing null fires the events because the lifted != sees a
                // difference.
                if ((this._Units1 != value))
                {
                    this.SendPropertyChanging();
                    this._Units1 = value;
                    this.SendPropertyChanged("Units1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Units2", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<int> Units2
        {
            get
            {
                return this._Units2;
            }
            set
            {
                if ((this._Units2 != value))
                {
                    this.SendPropertyChanging();
                    this._Units2 = value;
                    this.SendPropertyChanged("Units2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Units3", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<int> Units3
        {
            get
            {
                return this._Units3;
            }
            set
            {
                if ((this._Units3 != value))
                {
                    this.SendPropertyChanging();
                    this._Units3 = value;
                    this.SendPropertyChanged("Units3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Units4", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<int> Units4
        {
            get
            {
                return this._Units4;
            }
            set
            {
                if ((this._Units4 != value))
                {
                    this.SendPropertyChanging();
                    this._Units4 = value;
                    this.SendPropertyChanged("Units4");
                }
            }
        }

        /// <summary>
        /// The first of four nullable charges. Like the counts, each is stored and compared on its
        /// own.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitCharge1", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<double> UnitCharge1
        {
            get
            {
                return this._UnitCharge1;
            }
            set
            {
                // NaN is never equal to itself, so assigning NaN raises both events on every set.
                if ((this._UnitCharge1 != value))
                {
                    this.SendPropertyChanging();
                    this._UnitCharge1 = value;
                    this.SendPropertyChanged("UnitCharge1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitCharge2", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<double> UnitCharge2
        {
            get
            {
                return this._UnitCharge2;
            }
            set
            {
                if ((this._UnitCharge2 != value))
                {
                    this.SendPropertyChanging();
                    this._UnitCharge2 = value;
                    this.SendPropertyChanged("UnitCharge2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitCharge3", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<double> UnitCharge3
        {
            get
            {
                return this._UnitCharge3;
            }
            set
            {
                if ((this._UnitCharge3 != value))
                {
                    this.SendPropertyChanging();
                    this._UnitCharge3 = value;
                    this.SendPropertyChanged("UnitCharge3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitCharge4", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<double> UnitCharge4
        {
            get
            {
                return this._UnitCharge4;
            }
            set
            {
                if ((this._UnitCharge4 != value))
                {
                    this.SendPropertyChanging();
                    this._UnitCharge4 = value;
                    this.SendPropertyChanged("UnitCharge4");
                }
            }
        }

        /// <summary>
        /// Ten characters of text, enough for a form such as yyyy-MM-dd or dd/MM/yyyy. Nothing here
        /// checks the format.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateFrom", DbType = "NVarChar(10)", UpdateCheck = UpdateCheck.Never)]
        public string DateFrom
        {
            get
            {
                return this._DateFrom;
            }
            set
            {
                if ((this._DateFrom != value))
                {
                    this.SendPropertyChanging();
                    this._DateFrom = value;
                    this.SendPropertyChanged("DateFrom");
                }
            }
        }

        /// <summary>
        /// Nothing relates DateTo to DateFrom; an end text earlier than the start text is stored as
        /// given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DateTo", DbType = "NVarChar(10)", UpdateCheck = UpdateCheck.Never)]
        public string DateTo
        {
            get
            {
                return this._DateTo;
            }
            set
            {
                if ((this._DateTo != value))
                {
                    this.SendPropertyChanging();
                    this._DateTo = value;
                    this.SendPropertyChanged("DateTo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProductGroup", DbType = "NVarChar(30)", UpdateCheck = UpdateCheck.Never)]
        public string ProductGroup
        {
            get
            {
                return this._ProductGroup;
            }
            set
            {
                if ((this._ProductGroup != value))
                {
                    this.SendPropertyChanging();
                    this._ProductGroup = value;
                    this.SendPropertyChanged("ProductGroup");
                }
            }
        }

        /// <summary>
        /// Rowversion is written by the server on every insert and update. Because the column is
        /// IsDbGenerated, it is not sent in INSERT or UPDATE statements, and AutoSync.Always reads
        /// the new value back after both. IsVersion makes it the member the DataContext compares to
        /// detect a concurrent edit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_upsize_ts", AutoSync = AutoSync.Always, DbType = "rowversion", IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public Binary upsize_ts
        {
            get
            {
                return this._upsize_ts;
            }
            set
            {
                // Binary's equality operator compares byte contents, so two separate instances
                // holding the same version count as equal and raise nothing.
                if ((this._upsize_ts != value))
                {
                    this.SendPropertyChanging();
                    this._upsize_ts = value;
                    this.SendPropertyChanged("upsize_ts");
                }
            }
        }

        /// <summary>
        /// Both events fire only through the helpers below, and only when a setter sees a different
        /// value.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscriber, the call is skipped.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The setter passes its own name literal. A listener bound to a property refreshes only if
		/// that literal matches the property name exactly.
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
