/*
 * Clears flags on goods-received lines and lists the numbers of all CCVHeader records. Each flag
 * update matches GRVLine rows by GRVNumber and PartNumber and sets the flag to 0. It runs on the
 * caller's open connection when one is passed, and by itself through Db.TryExecute otherwise.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
    public static partial class CCVGIN
    {
        #region Update

        /// <summary>
        /// Every GRVLine with this GRVNumber and part gets ShortSupply 0; repeating the call
        /// changes nothing further.
        /// </summary>
        public static void GRVLineUpdateShortSupply(string GRVNumber, string ItemCode, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE GRVLine set ShortSupply = 0 WHERE GRVNumber = @GRVNumber and PartNumber = @ItemCode", new { GRVNumber, ItemCode });
            }
            else
            {
                Db.TryExecute("UPDATE GRVLine set ShortSupply = 0 WHERE GRVNumber = @GRVNumber and PartNumber = @ItemCode",
                    Db.Text("@GRVNumber", GRVNumber),
                    Db.Text("@ItemCode", ItemCode));
            }
        }

        public static void GRVLineUpdateNotONotR(string GRVNumber, string ItemCode, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn, "UPDATE GRVLine set NotONotR = 0 WHERE GRVNumber = @GRVNumber and PartNumber = @ItemCode", new { GRVNumber, ItemCode });
            }
            else
            {
                Db.TryExecute("UPDATE GRVLine set NotONotR = 0 WHERE GRVNumber = @GRVNumber and PartNumber = @ItemCode",
                    Db.Text("@GRVNumber", GRVNumber),
                    Db.Text("@ItemCode", ItemCode));
            }
        }

        #endregion

        #region List

        public class CCVList
        {
            public string CCVNumber { get; set; }
        }

        /// <summary>
        /// Reads every CCVNumber; ToList materialises them before the data context is disposed.
        /// </summary>
        public static List<CCVList> GetCCVNumbers()
        {
            var Lists = new List<CCVList>();

            using (var Con = new MelvinixDataContext())
            {
                Lists = (from T in Con.CCVHeaders
                         select new CCVList
                         {
                             CCVNumber = T.CCVNumber
                         }).ToList();
            }

            return Lists;
        }

        #endregion
    }
}
