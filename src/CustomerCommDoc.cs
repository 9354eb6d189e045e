/*
 * Maps a row of dbo.CustomerCommDocs, which holds a document name and type tied to a communication
 * by the CommID value, to a LINQ to SQL entity. Its setters raise PropertyChanging before, and
 * PropertyChanged after, each real change so a DataContext can track edits. No association is
 * mapped, so nothing here keeps CommID in step with any other row.
 */
namespace EldaRia
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System.Collections.Generic;
    /// <summary>
    /// List of all documents attached to a created communication to be send.
    /// </summary>
    [Table(Name = "dbo.CustomerCommDocs")]
    public class CustomerCommDoc : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private System.Guid _DocID;

        private System.Nullable<int> _CommID;

        private string _DocName;

        private string _DocType;

        public CustomerCommDoc()
        {
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The Guid key is not database-generated, so the caller must assign DocID before the row
        /// is inserted; LINQ to SQL does not fill it in.
        /// </summary>
        [Column(Storage = "_DocID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid DocID
        {
            get
            {
                return this._DocID;
            }

            set
            {
                // Guid comparison is by value, so assigning an identical Guid raises no events.
                if ((this._DocID != value))
                {
                    this.SendPropertyChanging();
                    this._DocID = value;
                    this.SendPropertyChanged("DocID");
                }
            }
        }

        /// <summary>
        /// Nullable, so a document row can exist without a communication; null over null counts as
        /// unchanged in the guard.
        /// </summary>
        [Column(Storage = "_CommID", DbType = "Int")]
        public System.Nullable<int> CommID
        {
            get
            {
                return this._CommID;
            }

            set
            {
                if ((this._CommID != value))
                {
                    this.SendPropertyChanging();
                    this._CommID = value;
                    this.SendPropertyChanged("CommID");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) places no practical length limit on the name or the type, and neither
        /// setter validates its value.
        /// </summary>
        [Column(Storage = "_DocName", DbType = "NVarChar(MAX)")]
        public string DocName
        {
            get
            {
                return this._DocName;
            }

            set
            {
                if ((this._DocName != value))
                {
                    this.SendPropertyChanging();
                    this._DocName = value;
                    this.SendPropertyChanged("DocName");
                }
            }
        }

        [Column(Storage = "_DocType", DbType = "NVarChar(MAX)")]
        public string DocType
        {
            get
            {
                return this._DocType;
            }

            set
            {
                if ((this._DocType != value))
                {
                    this.SendPropertyChanging();
                    this._DocType = value;
                    this.SendPropertyChanged("DocType");
                }
            }
        }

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
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
