/*
 * Maps rows of the dbo.Codes table to objects for LINQ to SQL, with one property per column backed
 * by a private field. Every setter runs the same sequence when the value differs: the partial
 * Changing hook, PropertyChanging, the field write, PropertyChanged with the property name, then
 * the partial Changed hook. Raising PropertyChanging before the write lets a DataContext tracking
 * the object see it while the field still holds its old value. ID is the identity primary key,
 * filled by the database on insert rather than by callers.
 */
namespace EldaRia
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Codes")]
    public partial class CodeLookup : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One instance with an empty property name is reused for every PropertyChanging raise, so
        /// listeners learn only that this object is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _CodeType;

        /// <summary>
        /// Backs Code1, which maps to the column named Code rather than a column matching the
        /// property name.
        /// </summary>
        private string _Code1;

        /// <summary>
        /// Null stands for a NULL in the column and is kept distinct from false.
        /// </summary>
        private System.Nullable<bool> _Active;

        private string _CodeText;

        private string _CodeNo1;

        private string _CodeNo2;

        private string _CodeNo3;

        /// <summary>
        /// Held as text of up to 20 characters, not as a DateTime, so nothing here parses or checks
        /// the format.
        /// </summary>
        private string _ModDate;

        /// <summary>
        /// The Money column maps to a nullable decimal, so fractional amounts keep decimal
        /// precision instead of going through floating point.
        /// </summary>
        private System.Nullable<decimal> _CoreListTarget;

        private string _LinkGroup;

        private string _WebLinkID;

        /// <summary>
        /// Stays 0 on a new object until the database assigns the identity value on insert.
        /// </summary>
        private int _ID;

        #region Extensibility Method Definitions
        /// <summary>
        /// Each pair is a hook another part of this partial class may implement; when none does,
        /// the calls in the setters are dropped along with their argument evaluation.
        /// </summary>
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

        /// <summary>
        /// Leaves every field at its default: strings and nullables null, ID 0.
        /// </summary>
        public CodeLookup()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeType", DbType = "NVarChar(30)")]
        public string CodeType
        {
            get
            {
                return this._CodeType;
            }
            set
            {
                // String != compares contents, so assigning text equal to the current value, for
                // example "ABC" over "ABC", raises no events and calls no hooks.
                if ((this._CodeType != value))
                {
                    // The Changing hook receives the incoming value while _CodeType still holds
                    // the old one, so it can compare the two.
                    this.OnCodeTypeChanging(value);
                    this.SendPropertyChanging();
                    this._CodeType = value;
                    this.SendPropertyChanged("CodeType");
                    this.OnCodeTypeChanged();
                }
            }
        }

        /// <summary>
        /// Queries written against Code1 translate to the Code column through the Name setting.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "Code", Storage = "_Code1", DbType = "NVarChar(30)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Active", DbType = "Bit")]
        public System.Nullable<bool> Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                // The lifted comparison treats null and false as different, so changing null to
                // false raises both events.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeText", DbType = "NVarChar(50)")]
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

        /// <summary>
        /// All three CodeNo columns share the same NVarChar(10) width and the same setter sequence.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeNo1", DbType = "NVarChar(10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeNo2", DbType = "NVarChar(10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodeNo3", DbType = "NVarChar(10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ModDate", DbType = "NVarChar(20)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CoreListTarget", DbType = "Money")]
        public System.Nullable<decimal> CoreListTarget
        {
            get
            {
                return this._CoreListTarget;
            }
            set
            {
                // Decimal equality ignores scale, so setting 1.00 over a stored 1.0 counts as no
                // change and raises nothing.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LinkGroup", DbType = "NVarChar(255)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebLinkID", DbType = "NVarChar(30)")]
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

        /// <summary>
        /// Storage points LINQ to SQL at _ID, so values it loads or syncs back after insert are
        /// written to the field rather than through this setter; AutoSync.OnInsert reads the
        /// generated identity back once the row is inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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

        /// <summary>
        /// Virtual so a derived class can change how the notice is raised; with no subscribers
        /// nothing happens.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing notice, a new args object is built each time because it carries the
        /// specific property name.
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
