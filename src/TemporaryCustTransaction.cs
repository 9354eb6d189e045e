/*
 * Maps rows of dbo.TemporaryCustTransactions to LINQ to SQL objects: a database-generated key, a
 * required integer TempID, and nullable text columns for customer names, an identity number, a
 * transaction reference and a transaction type. Each setter ignores a value equal to the stored
 * one. Otherwise it raises PropertyChanging, assigns the field and raises PropertyChanged with the
 * property name, in that order, so listeners see the old value first and the new one after. Both
 * events go out through the two protected virtual Send methods at the end of the class.
 */
namespace EldaRia
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TemporaryCustTransactions")]
    public class TemporaryCustTransaction : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every instance: the empty property name tells PropertyChanging listeners that
        /// the object is about to change without naming a property, and avoids a new allocation per
        /// setter call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private int _TempID;

        private string _CustSurname;

        private string _CustName;

        private string _TransactionReference;

        private string _CustIDNo;

        private string _TransactionType;

        public TemporaryCustTransaction()
        {
        }

        /// <summary>
        /// Because Storage names the field, LINQ to SQL fills _ID directly when loading rows, so
        /// loading raises no change events; after an insert the generated key is written back the
        /// same way.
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
        /// Both the int type and the NOT NULL column rule out null, so an object whose TempID is
        /// never set keeps 0, and 0 is what an insert would store.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TempID", DbType="Int NOT NULL")]
        public int TempID
        {
            get
            {
                return this._TempID;
            }
            set
            {
                if ((this._TempID != value))
                {
                    this.SendPropertyChanging();
                    this._TempID = value;
                    this.SendPropertyChanged("TempID");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) gives the surname, name and ID-number columns no 50-character cap, while
        /// the reference and type columns below are limited to 50.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustSurname", DbType="NVarChar(MAX)")]
        public string CustSurname
        {
            get
            {
                return this._CustSurname;
            }
            set
            {
                if ((this._CustSurname != value))
                {
                    this.SendPropertyChanging();
                    this._CustSurname = value;
                    this.SendPropertyChanged("CustSurname");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustName", DbType="NVarChar(MAX)")]
        public string CustName
        {
            get
            {
                return this._CustName;
            }
            set
            {
                if ((this._CustName != value))
                {
                    this.SendPropertyChanging();
                    this._CustName = value;
                    this.SendPropertyChanged("CustName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionReference", DbType="NVarChar(50)")]
        public string TransactionReference
        {
            get
            {
                return this._TransactionReference;
            }
            set
            {
                // Assigning the same text again raises no events, so rebinding an unchanged value
                // leaves listeners undisturbed.
                if ((this._TransactionReference != value))
                {
                    this.SendPropertyChanging();
                    this._TransactionReference = value;
                    this.SendPropertyChanged("TransactionReference");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustIDNo", DbType="NVarChar(MAX)")]
        public string CustIDNo
        {
            get
            {
                return this._CustIDNo;
            }
            set
            {
                if ((this._CustIDNo != value))
                {
                    this.SendPropertyChanging();
                    this._CustIDNo = value;
                    this.SendPropertyChanged("CustIDNo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionType", DbType="NVarChar(50)")]
        public string TransactionType
        {
            get
            {
                return this._TransactionType;
            }
            set
            {
                if ((this._TransactionType != value))
                {
                    this.SendPropertyChanging();
                    this._TransactionType = value;
                    this.SendPropertyChanged("TransactionType");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before the field is overwritten, so a listener reading the property at this point
        /// still sees the old value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new arguments object carrying the property name is made for each call, unlike the
        /// shared empty one used for PropertyChanging.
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
