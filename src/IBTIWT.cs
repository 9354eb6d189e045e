/*
 * Status updates shared by inter-branch (IBT) and inter-warehouse (IWT) transfers.
 */
using System.Data.SqlClient;

namespace EldaRia
{
    public static class IBTIWT
    {
        /// <summary>
        /// Marks the IBT as processed (the flag the month-end check reads), on the caller's
        /// connection so that it joins the caller's transaction.
        /// </summary>
        public static void UpdateIBTProcessed(string ibtNumber, SqlConnection externalConn)
        {
            SharedConnection.Execute(externalConn, "UPDATE TransfersIBTHeader SET Processed = 1 WHERE IBTNumber = @ibtNumber", new { ibtNumber });
        }
    }
}
