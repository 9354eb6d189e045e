/*
 * Declares a plain record for one supplier of an item, tied to its part number, with costs, dates,
 * lead times and ordering flags.
 */
using System;
using System.Data.SqlClient;

namespace EldaRia
{
    public class InventorySupplierRow
    {
        public int ID { get; set; }
        public string PartNumber { get; set; } = "";
        public string SupplierNumber { get; set; } = "";
        public string SupplierName { get; set; } = "";
        public string SupplierItemCode { get; set; } = "";
        /// <summary>
        /// Nullable costs, dates and lead times let an unrecorded value stay null instead of
        /// reading as zero.
        /// </summary>
        public double? LastCost { get; set; }
        public DateTime? LastCostDate { get; set; }
        public double? ListCost { get; set; }
        public DateTime? ListCostDate { get; set; }
        public DateTime? LastOrderDate { get; set; }
        public double? LeadTimeDays { get; set; }
        public double? SupplierLeadTime { get; set; }
        public double MinOrderQty { get; set; }
        public bool IsPreferred { get; set; }
        /// <summary>
        /// A new row starts active, and its string properties start empty rather than null.
        /// </summary>
        public bool Active { get; set; } = true;
        public string Notes { get; set; } = "";
    }
}
