/*
 * Maps rows of dbo.PMPCons1 to plain objects holding a part number, a supplier number and three
 * optional floating-point quantities. Unlike the other mapped classes here it raises no change
 * events and marks no column as primary key, so LINQ to SQL can query its rows but cannot insert,
 * update or delete them through SubmitChanges. Setters only store the value when it differs from
 * the current one.
 */
namespace EldaRia
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;
    using System.Linq.Expressions;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PMPCons1")]
    public class PMPCons1
    {
        private string _PartNumber;

        /// <summary>
        /// SQL Float maps to double, and Nullable lets a database NULL stay distinct from a
        /// quantity of 0.
        /// </summary>
        private System.Nullable<double> _GRVQty;

        private System.Nullable<double> _INVQty;

        private System.Nullable<double> _CredQty;

        private string _SupplierNumber;

        public PMPCons1()
        {
        }

        /// <summary>
        /// Both text columns allow NULL and hold at most 50 characters; no length check is made
        /// here.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVQty", DbType="Float")]
        public System.Nullable<double> GRVQty
        {
            get
            {
                return this._GRVQty;
            }
            set
            {
                // Nullable != is lifted: null against 0 counts as different, so setting 0 over
                // null stores it, while assigning null over null does nothing.
                if ((this._GRVQty != value))
                {
                    this._GRVQty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INVQty", DbType="Float")]
        public System.Nullable<double> INVQty
        {
            get
            {
                return this._INVQty;
            }
            set
            {
                if ((this._INVQty != value))
                {
                    this._INVQty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CredQty", DbType="Float")]
        public System.Nullable<double> CredQty
        {
            get
            {
                return this._CredQty;
            }
            set
            {
                if ((this._CredQty != value))
                {
                    this._CredQty = value;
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
    }
}
