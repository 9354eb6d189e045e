using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using EldaRia;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        /// <summary>
        /// Writes IsRconciled into the Reconciled column of the payment with this ID. The integer is
        /// concatenated into the command text; the ID goes as a parameter.
        /// </summary>
        public static void UpdateReconciled(int ID, int IsRconciled)
        {
            try
            {
                using (var context = new MelvinixDataContext())
                {
                    context.ExecuteCommand("UPDATE Payment SET Reconciled = " + IsRconciled + " WHERE ID = {0}", ID);
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
