/*
 * Maps one row of the dbo.StatsInvSuppCust table to an object that LINQ to SQL can load, track and
 * write back. Each column has a private field named as Storage in its Column attribute, which LINQ
 * to SQL fills directly when loading, and a public property. When a setter gets a value that
 * differs from the stored one, it raises PropertyChanging, stores the value and then raises
 * PropertyChanged with the property's name. Both events go out only through the two protected Send
 * methods, so any subscriber, such as a DataContext tracking the row, hears about every change
 * made through the properties.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StatsInvSuppCust")]
    public class StatsInvSuppCust : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging event from every row. It can be shared
        /// because it carries only an empty property name, so a listener learns that some column is
        /// about to change but not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// LINQ to SQL writes this field through the Storage name, not the setter, so loading rows
        /// and reading back the generated identity raise no change events.
        /// </summary>
        private int _Id;
        
        private System.DateTime _TransDate;
        
        private double _InvStockVal;
        
        private double _SuppAgeing;
        
        private double _CustAgeing;
        
        private double _SuppAgeingWS;
        
        private double _SuppAgeingBR;
        
        private double _CustAgeingWS;
        
        private double _CustAgeingBR;

        public StatsInvSuppCust()
        {
        }
        
        /// <summary>
        /// IDENTITY with IsDbGenerated means the database picks the key on insert.
        /// AutoSync.OnInsert makes LINQ to SQL read that value back into _Id after SubmitChanges,
        /// so a new object holds its default of 0 until then unless a caller sets it.
        /// </summary>
        [Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    // This is raised before the field is overwritten so a tracking DataContext can
                    // still copy the original value. If it ran after the assignment, the copy
                    // would already hold the new value.
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// DateTime.MinValue, the default for a new object, is below the smallest value SQL
        /// Server's datetime type accepts, so TransDate must be set before the row is inserted.
        /// </summary>
        [Column(Storage="_TransDate", DbType="DateTime NOT NULL")]
        public System.DateTime TransDate
        {
            get
            {
                return this._TransDate;
            }
            set
            {
                if ((this._TransDate != value))
                {
                    this.SendPropertyChanging();
                    this._TransDate = value;
                    this.SendPropertyChanged("TransDate");
                }
            }
        }
        
        [Column(Storage="_InvStockVal", DbType="Float NOT NULL")]
        public double InvStockVal
        {
            get
            {
                return this._InvStockVal;
            }
            set
            {
                // Because the test uses != on double, assigning NaN always counts as a change: NaN
                // never equals itself, so setting NaN twice raises both events twice. Writing an
                // equal value, such as 0.0 over 0.0, raises nothing.
                if ((this._InvStockVal != value))
                {
                    this.SendPropertyChanging();
                    this._InvStockVal = value;
                    this.SendPropertyChanged("InvStockVal");
                }
            }
        }
        
        [Column(Storage="_SuppAgeing", DbType="Float NOT NULL")]
        public double SuppAgeing
        {
            get
            {
                return this._SuppAgeing;
            }
            set
            {
                if ((this._SuppAgeing != value))
                {
                    this.SendPropertyChanging();
                    this._SuppAgeing = value;
                    this.SendPropertyChanged("SuppAgeing");
                }
            }
        }
        
        [Column(Storage="_CustAgeing", DbType="Float NOT NULL")]
        public double CustAgeing
        {
            get
            {
                return this._CustAgeing;
            }
            set
            {
                if ((this._CustAgeing != value))
                {
                    this.SendPropertyChanging();
                    this._CustAgeing = value;
                    this.SendPropertyChanged("CustAgeing");
                }
            }
        }
        
        [Column(Storage="_SuppAgeingWS", DbType="Float NOT NULL")]
        public double SuppAgeingWS
        {
            get
            {
                return this._SuppAgeingWS;
            }
            set
            {
                if ((this._SuppAgeingWS != value))
                {
                    this.SendPropertyChanging();
                    this._SuppAgeingWS = value;
                    this.SendPropertyChanged("SuppAgeingWS");
                }
            }
        }
        
        [Column(Storage="_SuppAgeingBR", DbType="Float NOT NULL")]
        public double SuppAgeingBR
        {
            get
            {
                return this._SuppAgeingBR;
            }
            set
            {
                if ((this._SuppAgeingBR != value))
                {
                    this.SendPropertyChanging();
                    this._SuppAgeingBR = value;
                    this.SendPropertyChanged("SuppAgeingBR");
                }
            }
        }
        
        [Column(Storage="_CustAgeingWS", DbType="Float NOT NULL")]
        public double CustAgeingWS
        {
            get
            {
                return this._CustAgeingWS;
            }
            set
            {
                if ((this._CustAgeingWS != value))
                {
                    this.SendPropertyChanging();
                    this._CustAgeingWS = value;
                    this.SendPropertyChanged("CustAgeingWS");
                }
            }
        }
        
        [Column(Storage="_CustAgeingBR", DbType="Float NOT NULL")]
        public double CustAgeingBR
        {
            get
            {
                return this._CustAgeingBR;
            }
            set
            {
                if ((this._CustAgeingBR != value))
                {
                    this.SendPropertyChanging();
                    this._CustAgeingBR = value;
                    this.SendPropertyChanged("CustAgeingBR");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the event field is null, and invoking it would throw, so the
            // check is needed.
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
