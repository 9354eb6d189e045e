/*
 * Maps rows of dbo.SupplierItemsSupplied to plain objects with three nullable columns. Unlike the
 * other mapped classes here, it raises no change events, so a DataContext cannot learn of edits
 * from the object itself. No column is marked IsPrimaryKey, and LINQ to SQL requires one before it
 * will insert, update or delete through a type.
 */
using System;
using System.Data.Linq;

namespace EldaRia
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierItemsSupplied")]
    public class SupplierItemsSupplied
    {
        private string _PartNumber;
        
        private string _SupplierNumber;
        
        /// <summary>
        /// This is nullable because the DateTime column allows NULL. The != in the setter treats
        /// null and a date as different, and two nulls as equal.
        /// </summary>
        private System.Nullable<DateTime> _DeliveryDate;

        public SupplierItemsSupplied()
        {
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50)")]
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
                    this._PartNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
        public string SupplierNumber
        {
            get
            {
                return this._SupplierNumber;
            }
            set
            {
                if ((this._SupplierNumber != value))
                {
                    this._SupplierNumber = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryDate", DbType="DateTime")]
        public System.Nullable<DateTime> DeliveryDate
        {
            get
            {
                return this._DeliveryDate;
            }
            set
            {
                if ((this._DeliveryDate != value))
                {
                    this._DeliveryDate = value;
                }
            }
        }
    }
}
