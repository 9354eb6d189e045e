/*
 * Maps rows of dbo.StocktakeLocations to StocktakeLocation objects for LINQ to SQL, with a
 * database-generated ID and a location name. Each setter raises PropertyChanging, writes the
 * field, then raises PropertyChanged, and does so only when the value actually differs.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    [Table(Name = "dbo.StocktakeLocations")]
    public class StocktakeLocation : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private string _Location;

        public StocktakeLocation()
        {
        }

        /// <summary>
        /// The database assigns this identity on insert, and AutoSync.OnInsert copies it back, so a
        /// new location reads 0 until it has been submitted.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if ((_ID != value))
                {
                    SendPropertyChanging();
                    _ID = value;
                    SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Location starts null, yet its column is NOT NULL, so a new location needs it set before
        /// insert; the 50-character limit is checked only by the database.
        /// </summary>
        [Column(Storage = "_Location", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                // Assigning the same text again raises no events.
                if ((_Location != value))
                {
                    SendPropertyChanging();
                    _Location = value;
                    SendPropertyChanged("Location");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
