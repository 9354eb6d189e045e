/*
 * Maps one row of dbo.OrderLineBO for LINQ to SQL. Seven backing fields hold the columns, and each
 * public property returns its field. On a real change, a setter raises PropertyChanging before the
 * write and PropertyChanged after it. The DataContext fills the fields directly through the
 * Storage names, so loading a row raises no events, and it listens to these notifications to find
 * which tracked rows need an UPDATE on submit.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EldaRia
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OrderLineBO")]
	public class OrderLineBO : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance with an empty property name serves every changing notification,
		/// so setters allocate nothing for it. Listeners learn that the object is about to change,
		/// not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _OLBOID;
		
		private string _OrderNumber;
		
		private string _PartNumber;
		
		private double _BOQty;
		
		private string _BONumber;
		
		private bool _PONotified;
		
		private bool _GRVNotified;

		public OrderLineBO()
		{
		}
		
		/// <summary>
		/// The server assigns this identity. AutoSync.OnInsert makes the DataContext copy the new
		/// key back into _OLBOID after an insert, so a new, unsubmitted row still reads 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OLBOID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int OLBOID
		{
			get
			{
				return this._OLBOID;
			}
			set
			{
				// Equal values skip the whole block, so assigning the current key raises no events
				// and leaves the row unmodified.
				if ((this._OLBOID != value))
				{
					// Changing is raised before the field is written so a change tracker can
					// capture the old value. If these two lines were swapped, the tracker would
					// only ever see the new value.
					this.SendPropertyChanging();
					this._OLBOID = value;
					this.SendPropertyChanged("OLBOID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OrderNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string OrderNumber
        {
            get
            {
                return this._OrderNumber;
            }
            set
            {
                // String != compares contents ordinally, so "A1" and "a1" count as different and
                // both events fire.
                if ((this._OrderNumber != value))
                {
                    this.SendPropertyChanging();
                    this._OrderNumber = value;
                    this.SendPropertyChanged("OrderNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string PartNumber
        {
            get
            {
                return this._PartNumber;
            }
            set
            {
                if ((this._PartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BOQty", DbType = "Float NOT NULL")]
        public double BOQty
        {
            get
            {
                return this._BOQty;
            }
            set
            {
                // This is a double comparison. NaN never equals itself, so assigning NaN raises
                // both events on every set, while 0.0 and -0.0 compare equal and raise nothing.
                if ((this._BOQty != value))
                {
                    this.SendPropertyChanging();
                    this._BOQty = value;
                    this.SendPropertyChanged("BOQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BONumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string BONumber
        {
            get
            {
                return this._BONumber;
            }
            set
            {
                if ((this._BONumber != value))
                {
                    this.SendPropertyChanging();
                    this._BONumber = value;
                    this.SendPropertyChanged("BONumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PONotified", DbType = "Bit NOT NULL")]
        public bool PONotified
        {
            get
            {
                return this._PONotified;
            }
            set
            {
                if ((this._PONotified != value))
                {
                    this.SendPropertyChanging();
                    this._PONotified = value;
                    this.SendPropertyChanged("PONotified");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVNotified", DbType = "Bit NOT NULL")]
        public bool GRVNotified
        {
            get
            {
                return this._GRVNotified;
            }
            set
            {
                if ((this._GRVNotified != value))
                {
                    this.SendPropertyChanging();
                    this._GRVNotified = value;
                    this.SendPropertyChanged("GRVNotified");
                }
            }
        }


        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscriber, this does nothing. Being protected virtual, a subclass can extend
		/// what happens before each write.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object carries the name literal passed by the setter. That literal must
		/// match the property name for bound listeners to refresh the right member.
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
