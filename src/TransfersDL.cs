/*
 * Reads lookups and runs single-statement updates for transfer requests, IBTs, IWTs and stock-take
 * transfers, each in its own short-lived data context, and posts an IBT shipment as one unit of
 * work. ProcessIBT opens a TransactionScope and one SqlConnection, then passes that connection to
 * the line stock movements, the serial status changes and the payment, journal and audit writes,
 * so all of them join the same transaction. Any failure in these steps is thrown as an exception,
 * which skips transaction.Complete and rolls the whole posting back. The static Loging instance is
 * shared by every call that writes the audit entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using EldaRia;
using System.Data.SqlClient;

namespace EldaRia
{
    public static class TransfersDL
    {
        #region INI Config
        /// <summary>
        /// Reads AllowInterBranch from the first InventoryParameters row; if the table is empty,
        /// FirstOrDefault on the bool projection returns false.
        /// </summary>
        public static Boolean IsInterBranchAllowed()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.InventoryParameters.Select(x => x.AllowInterBranch).FirstOrDefault();
            }
        }

        #endregion

        #region Lookups

        /// <summary>
        /// The context is disposed before the method returns, so the customer comes back detached;
        /// the result is null when no RefNo matches and the first row found when several do.
        /// </summary>
        public static Customer GetCustomerByRefNo(String refNo)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.Customers
                    .Where(x => x.RefNo == refNo)
                    .FirstOrDefault();
            }
        }

        public static Customer GetCustomerById(Int32 custId)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.Customers
                    .Where(x => x.CustID == custId)
                    .FirstOrDefault();
            }
        }

        public static GRVHeader GetGRVHeader(String grvNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.GRVHeaders
                    .Where(x => x.GRVNumber == grvNumber)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns an empty list, not null, when the GRV number has no lines.
        /// </summary>
        public static List<GRVLine> GetGRVLines(String grvNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.GRVLines
                    .Where(x => x.GRVNumber == grvNumber)
                    .ToList();
            }
        }

        #endregion

        #region Transfer Requests
        //Mark a transfer request as sent to the destination branch
        public static void MarkTransferRequestSent(String trNumber, String fromBranchCode)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // ExecuteCommand sends {0} and {1} as SQL parameters; matching on both number and
                // source branch leaves requests with the same number from other branches
                // untouched.
                db.ExecuteCommand("UPDATE TransferRequestHeader SET RequestSent = 1 WHERE TRNumber = {0} AND FromBranchCode = {1}",
                    trNumber, fromBranchCode);
            }
        }

        //Cancel an entire transfer request
        public static void CancelTransferRequest(String trNumber, String fromBranchCode, String cancelReason)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Only the header row is flagged; the request lines are left as they are.
                db.ExecuteCommand("UPDATE TransferRequestHeader SET Cancelled = 1, CancelReason = {0} WHERE TRNumber = {1} AND FromBranchCode = {2}",
                    cancelReason, trNumber, fromBranchCode);
            }
        }

        //Mark a transfer request as having its IBT created
        public static void SetTransferRequestIBTCreated(String trNumber, String fromBranchCode, String ibtNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // This update matches on number and source branch, so requests with the same number
                // from other branches are left alone; IBTDate takes the database server's clock
                // through GETDATE().
                db.ExecuteCommand("UPDATE TransferRequestHeader SET IBTNumber = {0}, IBTDate = GETDATE(), IBTCreated = 1 WHERE TRNumber = {1} AND FromBranchCode = {2}",
                    ibtNumber, trNumber, fromBranchCode);
            }
        }
        #endregion

        #region IBT

        //Cancel an IBT
        public static void CancelIBT(String ibtNumber, String reason = null)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // COALESCE keeps the stored CancelReason when reason is null, so cancelling again
                // without a reason does not clear it; ibtNumber is trimmed, and a null ibtNumber
                // throws before the query runs.
                db.ExecuteCommand("UPDATE TransfersIBTHeader SET TransactionCancelled = 1, CancelReason = COALESCE({1}, CancelReason) WHERE IBTNumber = {0}",
                    ibtNumber.Trim(), reason == null ? null : reason.Trim());
            }
        }

        //Determine whether an IBT has Serials that have been dispatched
        public static Boolean IBTHasDispatchedSerials(String ibtNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // COUNT(*) always yields exactly one row, which Single requires; any count above
                // zero means at least one serial on this IBT is dispatched.
                return db.ExecuteQuery<Int32>("SELECT COUNT(*) FROM TransfersIBTSerialNumbers WHERE IBTNumber = {0} AND Dispatched = 1",
                    ibtNumber.Trim())
                    .Single() > 0;
            }
        }

        //Update the order number on an IBT
        public static void SetIBTOrderNumber(String ibtNumber, String orderNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("UPDATE TransfersIBTHeader SET OrderNumber = {0} WHERE IBTNumber = {1}",
                    orderNumber, ibtNumber);
            }
        }

        //Update the destination branch GRV on an IBT hearder
        public static void SetIBTBranchGRV(String ibtNumber, String grvNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The GRV number and the BranchGRV flag are set in the same statement, so the flag
                // is never set without a number.
                db.ExecuteCommand("UPDATE TransfersIBTHeader SET BranchGRVNumber = {0}, BranchGRV = 1 WHERE IBTNumber = {1}",
                    grvNumber, ibtNumber);
            }
        }

        //Clean up when an IBT Journal and Payment have been created but the rest of the transaction failed
        public static void DeleteIBTJournalAndPayment(String customerNumber, String ibtNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Only rows written for a normal customer match here: the consignment path in
                // UpdateHeaderAndFinancials writes the journal as 'IBTInvoice Cons' and the
                // payment as 'IBT Cons'.
                db.ExecuteCommand("DELETE FROM Journal WHERE client = {0} AND JournalDesc = 'IBTInvoice' AND RefInv = {1}", 
                    customerNumber, ibtNumber);
                db.ExecuteCommand("DELETE FROM Payment WHERE CustomerNumber = {0} AND [Payment Type] = 'IBT' AND InvoiceNumber = {1}", 
                    customerNumber, ibtNumber);
            }
        }

        //Set IBT consignment flag
        public static void SetIBTConsignment(String ibtNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("UPDATE TransfersIBTHeader SET IsConsignment = 1 WHERE IBTNumber = {0}", ibtNumber);
            }
        }

        #endregion

        #region IWT

        //Delete an IWT serial
        public static void DeleteIWTSerial(String iwtNumber, Int32 faRegId)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Both the IWT number and the FARegID must match, so only that one serial row on
                // that transfer is removed.
                db.ExecuteCommand("DELETE FROM IWTSerials WHERE IWTNumber = {0} AND FARegID = {1}", iwtNumber, faRegId);
            }
        }

        //Close (finish) an IWT
        public static void CloseIWT(String iwtNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Sets TransactionClosed and Processed together, in one statement.
                db.ExecuteCommand("UPDATE IWTHeader SET TransactionClosed = 1, Processed = 1 WHERE IWTNumber = {0}", iwtNumber);
            }
        }

        #endregion

        #region StockTake Transfer

        //Delete a StockTakeTransfer line
        public static void DeleteStockTakeTransfer(Int32 id)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("DELETE FROM StockTakeTransfer WHERE ID = {0}", id);
            }
        }

        #endregion

        #region IBT Processing (Shipment/Dispatch)

        /// <summary>
        /// A single static instance used by every ProcessIBT call to write the IBTCreate audit
        /// entry.
        /// </summary>
        public static AuditTrail Loging = new AuditTrail();

        /// <summary>
        /// Processes an IBT shipment: updates inventory, serials, consignments, journals/payments
        /// </summary>
        /// <param name="ibtHeader">The IBT header</param>
        /// <param name="lines">Line items</param>
        /// <param name="serials">Serial numbers</param>
        /// <param name="fromBranch">Source branch</param>
        /// <param name="toBranch">Destination branch</param>
        /// <param name="allowInterBranch">Inter-branch flag</param>
        /// <param name="branchCode">Current branch code</param>
        /// <param name="cashDrawer">Cash drawer ID</param>
        /// <param name="isFirearmsInvolved">Output: whether firearms were involved (for caller to process)</param>
        public static void ProcessIBT(TransfersIBTHeader ibtHeader
            , List<TransfersIBTLine> lines
            , List<TransfersIBTSerialNumber> serials
            , string fromBranch
            , string toBranch
            , bool allowInterBranch
            , string branchCode
            , string cashDrawer
            , out bool isFirearmsInvolved)
        {
            // Leaving this block without calling Complete, including through any exception thrown
            // below, rolls back every write made on conn.
            // The connection outlives the scope, so the commit runs while it is still open (Mono's
            // SqlConnection can't be closed inside a completed scope).
            using (var conn = new System.Data.SqlClient.SqlConnection(DbConfig.MainConnectionString))
            {
                // Because the connection is opened inside the scope, it joins the ambient
                // transaction; each helper receives this same conn so that its writes are part of
                // that transaction.
                using (var transaction = new TransactionScope())
                {
                    conn.Open();

                    // Process lines
                    bool linesOk = ProcessIBTLines(lines, ibtHeader.IBTNumber, fromBranch, toBranch, allowInterBranch, ibtHeader, conn);

                    // Process serials
                    bool serialsOk = ProcessSerialNumbers(serials, ibtHeader.IBTNumber, out isFirearmsInvolved, conn);

                    // Update header and create payment
                    bool headerOk = UpdateHeaderAndFinancials(ibtHeader, ibtHeader.IBTNumber, branchCode, cashDrawer, conn);

                    // The helpers throw on failure and otherwise return true, so this check passes
                    // whenever execution reaches it.
                    if (!linesOk || !serialsOk || !headerOk)
                    {
                        throw new InvalidOperationException("IBT processing failed");
                    }

                    // Mark IBT as processed
                    IBTIWT.UpdateIBTProcessed(ibtHeader.IBTNumber, conn);

                    // Reached only after lines, serials, financials and the processed flag have
                    // all been written; disposing the scope then commits them together.
                    transaction.Complete();
                }
            }
        }

        /// <summary>
        /// For each stock line, takes the OH and consignment quantities out of the line's
        /// warehouse, records a supplier consignment when consignment stock moves, and records a
        /// customer consignment when the header is a consignment IBT. Stock is reduced in a fixed
        /// order: the alias item first, then the part's warehouse row, then the part's overall
        /// quantity. Any failed update throws, which ends the loop and rolls back the transaction.
        /// </summary>
        private static bool ProcessIBTLines(List<TransfersIBTLine> lines, string transferNumber, string fromBranch
            , string toBranch, bool allowInterBranch, TransfersIBTHeader ibtHeader, SqlConnection conn)
        {
            foreach (var line in lines)
            {
                var partNumber = line.PartNumber;
                var OHTransQty = line.OHTransQty;
                var ConsTransQty = line.ConsTransQty;
                var warehouse = line.Warehouse;

                // Non-stock parts are skipped completely: no quantity change and no consignment
                // record of either kind is written for them.
                if (!InventoryDL.GetInventoryNonStock(line.PartNumber, conn))
                {
                    // Update OH inventory
                    if (OHTransQty > 0)
                    {
                        // Alias OH
                        if (line.IsAlias && !InventoryAliasDL.UpdateAliasOHOut(line.AliasItemcode, OHTransQty, warehouse, conn))
                        {
                            throw new InvalidOperationException("Alias OH update failed for " + partNumber);
                        }

                        // Inventory OH
                        if (!InventoryDL.UpdateInventoryWarehouseQtyOH(partNumber, OHTransQty, warehouse, "-", "IBT", conn))
                        {
                            throw new InvalidOperationException("OH warehouse update failed for " + partNumber);
                        }

                        // Runs only after the warehouse decrement for the same part has succeeded,
                        // so the two updates always happen as a pair.
                        if (!InventoryDL.UpdateInventoryQtyFromWarehouse(partNumber, "IBT", conn))
                        {
                            throw new InvalidOperationException("Global OH update failed for " + partNumber);
                        }
                    }

                    // Update Consignment inventory
                    if (ConsTransQty > 0)
                    {
                        // Alias Consignment
                        if (line.IsAlias && !InventoryAliasDL.UpdateAliasConsOHOUT(line.AliasItemcode, ConsTransQty, warehouse, conn))
                        {
                            throw new InvalidOperationException("Alias Consignment update failed for " + partNumber);
                        }

                        // Inventory Consignment
                        if (!InventoryDL.UpdateInventoryWarehouseQtyOHCons(partNumber, ConsTransQty, warehouse, "-", "IBT", conn))
                        {
                            throw new InvalidOperationException("Consignment warehouse update failed for " + partNumber);
                        }

                        if (!InventoryDL.UpdateInventoryQtyFromWarehouseCons(partNumber, "IBT", conn))
                        {
                            throw new InvalidOperationException("Global Consignment update failed for " + partNumber);
                        }

                        // Insert consignment record
                        var supplierNumber = Consignment.GetItemSupplierNumber(partNumber, conn);
                        // The choice comes from the caller's flag, not the header: with
                        // allowInterBranch true the record is IBTCons, otherwise IBT.
                        var docType = allowInterBranch ? Consignment.DocType.IBTCons : Consignment.DocType.IBT;

                        // The value is quantity times unit cost and is passed in both value
                        // arguments; for example, 3 units at 12.50 give 37.50.
                        Consignment.InsertConsignments(transferNumber, docType, partNumber, ConsTransQty, line.UnitCost
                            , ConsTransQty * line.UnitCost, "NONE", supplierNumber, warehouse
                            , ConsTransQty * line.UnitCost, "", allowInterBranch, fromBranch, toBranch
                            , line.AliasItemcode, conn);
                    }

                    // Customer consignment record
                    if (ibtHeader.IsConsignment)
                    {
                        // This runs whatever the quantities are, and it uses OHTransQty and
                        // line.Total rather than the consignment quantity.
                        CustConsignments.InsertCustConsignments(ibtHeader.IBTNumber, CustConsignments.DocType.CONSIBT,
                            partNumber, OHTransQty, line.UnitCost, line.Total, "NONE"
                            , ibtHeader.CustomerNumber, warehouse, line.Total, "", line.AliasItemcode, conn);
                    }
                }
            }
            // Every failure above is thrown, so reaching this line means all lines were posted.
            return true;
        }

        /// <summary>
        /// Sets each serial's object type to INVOICE against the transfer number and writes an IBT
        /// serial transaction for it. The out flag starts at false and becomes true once any
        /// firearm serial is handled by registry id, so the caller learns whether firearms took
        /// part.
        /// </summary>
        private static bool ProcessSerialNumbers(List<TransfersIBTSerialNumber> serials, string transferNumber
            , out bool isFirearmsInvolved, SqlConnection conn)
        {
            isFirearmsInvolved = false;

            foreach (var sn in serials)
            {
                var partNumber = sn.PartNumber;
                var warehouse = sn.Warehouse;
                var serialNumber = sn.SerialNumber;
                var faRegId = sn.FARegID;

                // Update serial status
                if (sn.IsFirearm && faRegId > 0)
                {
                    // A firearm is matched by its FARegID; a firearm with FARegID 0 goes to the
                    // else branch and is matched by part number and serial number instead.
                    if (!InventoryDL.UpdateInvSerialNumObjectTypeFA(transferNumber, InventoryDL.ObjectType.INVOICE, faRegId.Value, conn))
                    {
                        throw new InvalidOperationException($"Firearm serial update failed for FARegID {faRegId}");
                    }
                    isFirearmsInvolved = true;
                }
                else
                {
                    if (!InventoryDL.UpdateInvSerialNumObjectType(transferNumber, InventoryDL.ObjectType.INVOICE, partNumber, serialNumber, conn))
                    {
                        throw new InvalidOperationException("Serial update failed for " + serialNumber + " (" + partNumber + ")");
                    }
                }

                // Insert serial transaction
                InvoiceDL.SerialTransactionInsert(warehouse, serialNumber, InvoiceDL.TransType.IBT
                    , partNumber, AppSession.UserName, transferNumber, conn);
            }
            return true;
        }

        /// <summary>
        /// Creates the customer payment/journal record and writes the audit trail.
        /// </summary>
        private static bool UpdateHeaderAndFinancials(TransfersIBTHeader ibtHeader
            , String transferNumber, String branchCode, String cashDrawer, SqlConnection externalConn)
        {
            // Get next receipt number
            var receiptNo = NumberPool.GetNextItemNumber(NumberPool.NumberType.RECEIPT, externalConn);
            // The pool value holds two parts separated by a comma: for example "R100,17" gives the
            // receipt number "R100" and the pool entry 17, which is marked as used after the
            // inserts. A value without a comma makes receiptParts[1] throw, which rolls the posting
            // back.
            var receiptParts = receiptNo.Split(',');
            receiptNo = receiptParts[0];
            var poolSlot = Convert.ToInt32(receiptParts[1]);

            // Create payment and journal
            if (ibtHeader.IsConsignment)
            {
                // Consignment customer
                FinancialDLLinq.InsertCustPayment(transferNumber, DateTime.Now.Date, ibtHeader.CustomerNumber
                    , ibtHeader.CustomerName
                    , "", "", AppSession.UserName, 0, 0, 0, 0, 0, 0, 0
                    , receiptNo, 0
                    , "IBT Cons", 0, AppSession.TillName, cashDrawer, "", 0, "", branchCode, externalConn);

                // For a consignment customer, the payment amounts and the journal amount are 0;
                // only the Inclusive total goes into the journal's later amount argument.
                FinancialDLLinq.InsertCustJournal(ibtHeader.CustomerNumber, DateTime.Now.Date, "IBTInvoice Cons"
                    , transferNumber, 0, transferNumber, "", ibtHeader.Inclusive, AppSession.UserName, false, externalConn);
            }
            else
            {
                // Normal customer
                FinancialDLLinq.InsertCustPayment(transferNumber, DateTime.Now.Date, ibtHeader.CustomerNumber
                    , ibtHeader.CustomerName
                    , "", "", AppSession.UserName, ibtHeader.Inclusive, 0, 0, 0, 0, 0, 0
                    , receiptNo, 0
                    , "IBT", ibtHeader.Inclusive, AppSession.TillName, cashDrawer, "", 0, "", branchCode
                    , externalConn);

                // For a normal customer, the header's Inclusive total is used as the payment
                // amount and as both journal amounts.
                FinancialDLLinq.InsertCustJournal(ibtHeader.CustomerNumber, DateTime.Now.Date, "IBTInvoice"
                    , transferNumber, ibtHeader.Inclusive, transferNumber, "", ibtHeader.Inclusive, AppSession.UserName, false, externalConn);
            }

            // The receipt number is marked as used only after the payment and journal rows are
            // written, and all three share externalConn, so a rollback undoes them together.
            NumberPool.SetAsUsedPoolNumber(poolSlot, NumberPool.NumberType.RECEIPT, externalConn);

            // Audit trail
            Loging.Log(DateTime.Now, AppSession.UserName
                , AuditTrail.FunctionType.User, AuditTrail.ActionType.IBTCreate
                , transferNumber, AuditTrail.ObjectType.IBT, "", "", "", "IBT", externalConn);

            // Failures in the calls above surface as exceptions, so this method only ever returns
            // true.
            return true;
        }

        #endregion
    }
}
