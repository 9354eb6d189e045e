/*
 * Maps one row of dbo.DepositInvConfig. Each row pairs a deposit group, type and brand with the
 * deposit percentage that applies to that combination, and also holds a database-generated key.
 * Every setter uses the same notify-then-write-then-notify sequence: it compares the values,
 * raises PropertyChanging, writes the field, and raises PropertyChanged with the name. The class
 * itself neither keeps group, type and brand combinations unique nor limits the percentage to any
 * range.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.DepositInvConfig")]
    public class DepositInvConfig : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared across all instances and every property, so each changing notification reuses the
        /// same empty-name arguments instead of allocating new ones.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;
        private string _DepositGroup;
        private string _DepositType;
        private string _DepositBrand;
        private double _PercDeposit;

        public DepositInvConfig() { }

        /// <summary>
        /// The key is assigned by the database and written back into _ID after insert through
        /// AutoSync.OnInsert. Until the insert is submitted it stays 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get { return this._ID; }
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
        /// String != compares values ordinally. An equal string from another instance raises no
        /// events, but a change of case only, such as "A" to "a", counts as a change.
        /// </summary>
        [Column(Storage = "_DepositGroup", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string DepositGroup
        {
            get { return this._DepositGroup; }
            set
            {
                if (this._DepositGroup != value)
                {
                    this.SendPropertyChanging();
                    this._DepositGroup = value;
                    this.SendPropertyChanged("DepositGroup");
                }
            }
        }

        [Column(Storage = "_DepositType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string DepositType
        {
            get { return this._DepositType; }
            set
            {
                if (this._DepositType != value)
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
            get { return this._DepositBrand; }
            set
            {
                if (this._DepositBrand != value)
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
            get { return this._PercDeposit; }
            set
            {
                // Double comparison, so assigning NaN raises both events every time.
                if ((this._PercDeposit != value))
                {
                    this.SendPropertyChanging();
                    this._PercDeposit = value;
                    this.SendPropertyChanged("PercDeposit");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before the write so a tracking listener can record the row's original values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after the write with the changed property's name.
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
