using System;
using System.Linq;

namespace EldaRia
{
    /// <summary>
    /// Reads and sets the flags held in the ProcessingLocks table. Only the first row is ever read
    /// or written, so the table is expected to hold a single row; CheckForLockedRecord creates it.
    /// Reading a flag and then setting it are separate calls, so two users can both see it as
    /// unlocked.
    /// </summary>
    public static class ProcessLocks
    {
        public static bool IsSupplierRefreshLocked()
        {
            using (var db = new MelvinixDataContext())
            {
                // Returns false when the table has no row, because FirstOrDefault gives the
                // default bool.
                return db.ProcessingLocks.Select<ProcessingLock, bool>(PLocks => PLocks.SupplierRefresh).FirstOrDefault();
            }
        }

        public static bool IsCustomerRefreshLocked()
        {
            using (var db = new MelvinixDataContext())
            {
                return db.ProcessingLocks.Select<ProcessingLock, bool>(PLocks => PLocks.CustomerRefresh).FirstOrDefault();
            }
        }

        public static bool IsStatementRunLocked()
        {
            using (var db = new MelvinixDataContext())
            {
                return db.ProcessingLocks.Select<ProcessingLock, bool>(PLocks => PLocks.StatementRun).FirstOrDefault();
            }
        }

        /// <summary>
        /// Sets the supplier-refresh flag and records the user and time. If no row exists, nothing
        /// happens and no error is raised.
        /// </summary>
        public static void UpdateSupplierRefreshLocked(Boolean Lock, string SupplierRefreshUser)
        {
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    ProcessingLock PLock = db.ProcessingLocks.FirstOrDefault();

                    if (PLock != null)
                    {
                        PLock.SupplierRefresh = Lock;
                        PLock.SupplierRefreshUser = SupplierRefreshUser;
                        PLock.LastSupplierRefreshDate = DateTime.Now;
                        db.SubmitChanges();
                    }



                }

            }

            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike the supplier version there is no null check here. With no row, the
        /// NullReferenceException is passed on to the caller.
        /// </summary>
        public static void UpdateCustomerRefreshLocked(Boolean Lock, string CustomerRefreshUser)
        {
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    ProcessingLock PLock = db.ProcessingLocks.FirstOrDefault();

                    PLock.CustomerRefresh = Lock;
                    PLock.CustomerRefreshUser = CustomerRefreshUser;
                    PLock.LastCustomerRefresh = DateTime.Now;
                    db.SubmitChanges();

                }

            }

            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Ensures the single lock row exists. Call this before the Update methods, which cannot
        /// create it. Two concurrent first calls can each insert a row.
        /// </summary>
        public static void CheckForLockedRecord()
        {
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    ProcessingLock PLock = db.ProcessingLocks.FirstOrDefault();

                    if (PLock == null)
                    {
                        InsertProcessingLock();
                    }

                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates the lock row with every process unlocked, the user set to "NONE" and the
        /// timestamps set to now. Callers should go through CheckForLockedRecord, because calling
        /// this directly adds another row and only the first row is ever read.
        /// </summary>
        public static void InsertProcessingLock()
        {
            try
            {
                using (var db = new MelvinixDataContext())
                {

                    ProcessingLock PLock = new ProcessingLock();

                    PLock.CustomerRefresh = false;
                    PLock.CustomerRefreshUser = "NONE";
                    PLock.LastCustomerRefresh = DateTime.Now;

                    PLock.SupplierRefresh = false;
                    PLock.SupplierRefreshUser = "NONE";
                    PLock.LastSupplierRefreshDate = DateTime.Now;

                    PLock.StatementRun = false;
                    PLock.StatementRunUser = "NONE";
                    PLock.LastStatementRun = DateTime.Now;

                    PLock.AccountingUpdate = false;
                    PLock.AccountingUpdateUser = "NONE";
                    PLock.LastAccountingUpdate = DateTime.Now;

                    db.ProcessingLocks.InsertOnSubmit(PLock);



                    db.SubmitChanges();

                }

            }

            catch (Exception ex)
            {
                throw;
            }
        }

    }
}
