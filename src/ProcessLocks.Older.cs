/*
 * Makes sure the ProcessingLocks table holds a row, seeding one with every process flag cleared
 * when the table is empty. CheckForLockedRecord only looks for any row and calls
 * InsertProcessingLock when none exists. Both methods pass any exception on to the caller, so a
 * database failure is reported rather than hidden.
 */
using System;
using System.Linq;


namespace EldaRia
{
    public static class ProcessLocks
    {

        public static void CheckForLockedRecord()
        {
            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Any existing row counts, whatever its flags, so a table that is already
                    // seeded is left untouched.
                    if (DB.ProcessingLocks.FirstOrDefault() == null)
                    {
                        InsertProcessingLock();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void InsertProcessingLock()
        {
            try
            {
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    ProcessingLock PL = new ProcessingLock();

                    // Each process starts unlocked, with user "NONE" and its last-run time set to
                    // now.
                    PL.CustomerRefresh = false;
                    PL.CustomerRefreshUser = "NONE";
                    PL.LastCustomerRefresh = DateTime.Now;
                    PL.SupplierRefresh = false;
                    PL.SupplierRefreshUser = "NONE";
                    PL.LastSupplierRefreshDate = DateTime.Now;
                    PL.StatementRun = false;
                    PL.StatementRunUser = "NONE";
                    PL.LastStatementRun = DateTime.Now;
                    PL.AccountingUpdate = false;
                    PL.AccountingUpdateUser = "NONE";
                    PL.LastAccountingUpdate = DateTime.Now;

                    DB.ProcessingLocks.InsertOnSubmit(PL);
                    DB.SubmitChanges();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
