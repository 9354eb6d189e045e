/*
 * Resets the ACCJournals table to a fixed list of client and supplier journals. Every existing row
 * is deleted first, then literal rows are inserted one raw SQL command at a time through a
 * MelvinixDataContext. Each row carries a party code ('CLNT' or 'SPLR'), a journal name, the
 * letter 'C' and the text 'False'. SuppFinancials is a separate plain holder of supplier figures,
 * and nothing in this file fills or reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        /// <summary>
        /// Repeated calls leave the same contents because the delete always runs first, and any row
        /// added to ACCJournals by other means is lost on each call.
        /// </summary>
        public static void SetUpAccJournals()
        {
            using (var dx = new MelvinixDataContext())
            {
                // Each ExecuteCommand is sent as its own statement and no transaction is opened
                // here, so if a later insert throws, the delete and the inserts before it have
                // already been sent.
                dx.ExecuteCommand("DELETE FROM ACCJournals");

                // The inserts give no column list, so the four values must match the table's
                // column count and order.
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Credit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Credit Adjustment Inclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Debit Adjustment Inclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Bad Debt','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Discount','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Handling Fee','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Interest','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Interest Reversal','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Loan','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Loan Payment','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Storage Fee','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Payment Reversal','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Credit Adjustment Exclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Debit Adjustment Exclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','VAT Debit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','VAT Credit','C','False')");

                // Several names, such as the adjustment, handling fee and VAT journals, appear
                // under both codes, and only the party code tells those rows apart.
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Supplier Discount','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Supplier Credit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Supplier Interest','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Debit Adjustment Inclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Credit Adjustment Inclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Over Payment','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Under Payment','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Handling Fee','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Credit Adjustment Exclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Debit Adjustment Exclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','VAT Debit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','VAT Credit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Rebate','C','False')");
            }
        }


        /// <summary>
        /// Holds one set of figures with no logic of its own: a text Period, Sales and Balance
        /// pairs under Last and This, and a CurrentBalance, all settable doubles.
        /// </summary>
        public class SuppFinancials
        {
            public string Period { get; set; }
            public double SalesLast { get; set; }
            public double BalanceLast { get; set; }
            public double SalesThis { get; set; }
            public double BalanceThis { get; set; }
            public double CurrentBalance { get; set; }
        }
    }
}
