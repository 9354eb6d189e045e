/*
 * Carries one user's account record: login passwords, name and contact details, role flags,
 * default warehouse, commission settings and three sales target levels.
 */
using System;

namespace EldaRia
{
    public class UserAccount
    {
        public int UserID { get; set; }
        /// <summary>
        /// Text properties start as empty strings rather than null, so a new account can be read
        /// without null checks.
        /// </summary>
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";
        public string SuperPassword { get; set; } = "";
        public string FACPassword { get; set; } = "";
        public string Title { get; set; } = "";
        public string Initial { get; set; } = "";
        public string Firstname { get; set; } = "";
        public string Surname { get; set; } = "";
        public string EMail { get; set; } = "";
        public string CellNumber { get; set; } = "";
        /// <summary>
        /// A new account starts active, while the role flags start false, numeric rates and targets
        /// start at zero, and LastCommPaid starts null.
        /// </summary>
        public bool Active { get; set; } = true;
        public string Notes { get; set; } = "";
        public bool Salesman { get; set; }
        public bool ExternalSalesman { get; set; }
        public bool Technician { get; set; }
        public bool POSOnly { get; set; }
        public string DefaultWarehouse { get; set; } = "";
        public bool EnableCommStruct { get; set; }
        public double CommissionPerc { get; set; }
        public double TechniciansCost { get; set; }
        public double SalesTarget1 { get; set; }
        public double SalesTarget2 { get; set; }
        public double SalesTarget3 { get; set; }
        public double CommissionPerc1 { get; set; }
        public double CommissionPerc2 { get; set; }
        public double CommissionPerc3 { get; set; }
        public DateTime? LastCommPaid { get; set; }

    }
}
