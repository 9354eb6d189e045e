/*
 * Maps one row of dbo.FAAmmoCals to an object through LINQ to SQL, pairing an item code, barcode
 * and description with an FACal value. It follows the same pattern as CustFALicense: the mapper
 * writes the private Storage fields directly on load, while setters raise PropertyChanging, store
 * a differing value and raise PropertyChanged with the property name. Id comes from the database
 * identity on insert.
 */
namespace EldaRia
{
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    [Table(Name="dbo.FAAmmoCals")]
    public class FAAmmoCal : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private int _Id;
        private string _Itemcode;
        private string _Barcode;
        private string _Description;
        private string _FACal;

        public FAAmmoCal()
        {
        }

        /// <summary>
        /// Stays 0 on a new object until the row is inserted and the generated identity is read
        /// back.
        /// </summary>
        [Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Id
        {
            get => 
                this._Id;
            set
            {
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Itemcode and Description are NVarChar(MAX), so their length has no column limit, unlike
        /// Barcode and FACal at 50 characters; all four are NOT NULL yet start as null.
        /// </summary>
        [Column(Storage="_Itemcode", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string Itemcode
        {
            get => 
                this._Itemcode;
            set
            {
                // An equal string raises no events, so reassigning the same code does not mark the
                // row as modified.
                if (this._Itemcode != value)
                {
                    this.SendPropertyChanging();
                    this._Itemcode = value;
                    this.SendPropertyChanged("Itemcode");
                }
            }
        }

        [Column(Storage="_Barcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Barcode
        {
            get => 
                this._Barcode;
            set
            {
                if (this._Barcode != value)
                {
                    this.SendPropertyChanging();
                    this._Barcode = value;
                    this.SendPropertyChanged("Barcode");
                }
            }
        }

        [Column(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string Description
        {
            get => 
                this._Description;
            set
            {
                if (this._Description != value)
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        [Column(Storage="_FACal", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string FACal
        {
            get => 
                this._FACal;
            set
            {
                if (this._FACal != value)
                {
                    this.SendPropertyChanging();
                    this._FACal = value;
                    this.SendPropertyChanged("FACal");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no handlers there is no event and no allocation; otherwise each change gets new
        /// args with its property name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Reuses the static empty-name args, so handlers cannot tell which property is about to
        /// change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

    }
}
