/*
 * Maps each row of the dbo.FAAmmoConfig table to an object for LINQ to SQL: a database-generated
 * integer key plus three required text columns. Every setter first compares the new value with the
 * stored one. Only when they differ does it raise PropertyChanging, store the value, then raise
 * PropertyChanged with the property's name, so any listener hears of an edit both before and after
 * it happens.
 */
namespace EldaRia
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FAAmmoConfig")]
    public class FAAmmoConfig : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// event, so no arguments object is allocated per change; listeners learn that something is
        /// changing, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _AMMOGroup;

        private string _AMMOType;

        private string _AMMOBrand;

        public FAAmmoConfig()
        {
        }

        /// <summary>
        /// The database assigns this key on insert and AutoSync.OnInsert reads it back into _ID
        /// once the insert is submitted, so a new object holds 0 until then.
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
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// The column is NOT NULL and holds at most 50 characters; the setter checks neither, so a
        /// null or longer string is not stopped here and only meets those limits at the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AMMOGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string AMMOGroup
        {
            get
            {
                return this._AMMOGroup;
            }
            set
            {
                // String != compares contents, so assigning text equal to the stored value raises
                // no events; for example "X" over "X" does nothing.
                if ((this._AMMOGroup != value))
                {
                    this.SendPropertyChanging();
                    this._AMMOGroup = value;
                    this.SendPropertyChanged("AMMOGroup");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AMMOType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string AMMOType
        {
            get
            {
                return this._AMMOType;
            }
            set
            {
                if ((this._AMMOType != value))
                {
                    this.SendPropertyChanging();
                    this._AMMOType = value;
                    this.SendPropertyChanged("AMMOType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AMMOBrand", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string AMMOBrand
        {
            get
            {
                return this._AMMOBrand;
            }
            set
            {
                if ((this._AMMOBrand != value))
                {
                    this.SendPropertyChanging();
                    this._AMMOBrand = value;
                    this.SendPropertyChanged("AMMOBrand");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived class can change how notifications go out; it does nothing when no
        /// handler is attached.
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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
