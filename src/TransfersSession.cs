/*
 * Holds one MelvinixDataContext for the whole life of the object, so entities read through its
 * queries stay tracked and the changes queued by Insert, Delete and DeleteAll are written together
 * by SaveChanges. Reset swaps in a fresh context and Dispose releases the current one. The query
 * methods cover transfer requests, IBTs, IWTs, stock lists and stock-take transfers; the Trimmed
 * variants and several Exists checks trim codes before comparing them, so padded values still
 * match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EldaRia
{
    /// <summary>
    /// DataContext manager for Transfers
    /// </summary>
    public sealed class TransfersSession : IDisposable
    {
        #region Enum

        /// <summary>
        /// The filters overlap: a cancelled request whose Completed is false appears under both
        /// Incomplete and Cancelled.
        /// </summary>
        public enum TransferRequestFilter
        {
            All,
            Incomplete,
            Completed,
            Cancelled
        }

        #endregion

        #region CRUD

        /// <summary>
        /// Disposes the context and replaces it: changes queued on the old one are not submitted, and
        /// entities fetched earlier are no longer tracked by SaveChanges.
        /// </summary>
        public void Reset()
        {
            _db.Dispose();
            _db = new MelvinixDataContext();
        }

        /// <summary>
        /// Writes every queued insert and delete, along with edits to tracked entities, in one
        /// SubmitChanges call.
        /// </summary>
        public void SaveChanges()
        {
            _db.SubmitChanges();
        }

        public void Insert<T>(T entity) where T : class
        {
            _db.GetTable<T>().InsertOnSubmit(entity);
        }

        public void Delete<T>(T entity) where T : class
        {
            _db.GetTable<T>().DeleteOnSubmit(entity);
        }

        /// <summary>
        /// Nothing is removed until SaveChanges runs.
        /// </summary>
        public void DeleteAll<T>(IEnumerable<T> entities) where T : class
        {
            _db.GetTable<T>().DeleteAllOnSubmit(entities);
        }

        public void Dispose()
        {
            _db.Dispose();
        }

        #endregion

        #region Transfers

        public TransferRequestHeader GetTransferRequest(String trNumber, String fromBranchCode)
        {
            return _db.TransferRequestHeaders
                .Where(x => x.TRNumber == trNumber && x.FromBranchCode == fromBranchCode)
                .FirstOrDefault();
        }

        /// <summary>
        /// Trims both the stored and the given branch code, so a padded FromBranchCode still
        /// matches; TRNumber must match exactly.
        /// </summary>
        public TransferRequestHeader GetTransferRequestTrimmed(String trNumber, String fromBranchCode)
        {
            return _db.TransferRequestHeaders
                .Where(x => x.TRNumber == trNumber && x.FromBranchCode.Trim() == fromBranchCode.Trim())
                .FirstOrDefault();
        }

        public List<TransferRequestLine> GetTransferRequestLines(String trNumber, String branchCode)
        {
            return _db.TransferRequestLines
                .Where(x => x.TRNumber == trNumber && x.BranchCode == branchCode)
                .ToList();
        }

        public List<TransferRequestLine> GetTransferRequestLinesTrimmed(String trNumber, String branchCode)
        {
            return _db.TransferRequestLines
                .Where(x => x.TRNumber == trNumber && x.BranchCode.Trim() == branchCode.Trim())
                .ToList();
        }

        /// <summary>
        /// The branch code is trimmed on both sides but TRNumber is not, so a padded request number
        /// will not match.
        /// </summary>
        public Boolean TransferRequestExists(String trNumber, String fromBranchCode)
        {
            var result = _db.TransferRequestHeaders
                .Where(IH => IH.TRNumber == trNumber
                && IH.FromBranchCode.Trim() == fromBranchCode.Trim())
                .FirstOrDefault();

            return result != null;
        }

        /// <summary>
        /// The branch code is compared trimmed and upper-cased, so "ab " matches "AB". A row whose
        /// PartNumber is null also reports false.
        /// </summary>
        public Boolean TransferRequestLineExists(Int32 id, String trNumber, String branchCode)
        {
            var result = _db.TransferRequestLines
                .Where(x => x.ID == id && x.TRNumber == trNumber && x.BranchCode.ToUpper().Trim() == branchCode.ToUpper().Trim())
                .Select(IL => IL.PartNumber)
                .FirstOrDefault();

            return result != null;
        }

        /// <summary>
        /// Every branch sorts by TRNumber as text, so "10" comes before "9"; All, the default
        /// branch, applies no filter.
        /// </summary>
        public List<TransferRequestHeader> GetTransferRequests(TransferRequestFilter filter)
        {
            switch (filter)
            {
                case TransferRequestFilter.Incomplete:
                    return _db.TransferRequestHeaders
                        .Where(x => x.Completed == false)
                        .OrderBy(x => x.TRNumber)
                        .ToList();
                case TransferRequestFilter.Completed:
                    return _db.TransferRequestHeaders
                        .Where(x => x.Completed == true)
                        .OrderBy(x => x.TRNumber)
                        .ToList();
                case TransferRequestFilter.Cancelled:
                    return _db.TransferRequestHeaders
                        .Where(x => x.Cancelled == true)
                        .OrderBy(x => x.TRNumber)
                        .ToList();
                default:
                    return _db.TransferRequestHeaders
                        .OrderBy(x => x.TRNumber).ToList();
            }
        }

        public TransfersIBTHeader GetIBT(String ibtNumber)
        {
            return _db.TransfersIBTHeaders
                .Where(x => x.IBTNumber == ibtNumber)
                .FirstOrDefault();
        }

        public List<TransfersIBTLine> GetIBTLines(String ibtNumber)
        {
            return _db.TransfersIBTLines
                .Where(x => x.IBTNumber == ibtNumber)
                .ToList();
        }

        public List<TransfersIBTSerialNumber> GetIBTSerials(String ibtNumber)
        {
            return _db.TransfersIBTSerialNumbers
                .Where(x => x.IBTNumber == ibtNumber)
                .ToList();
        }

        /// <summary>
        /// Projects PartNumber, so the check is true only when a row exists and its PartNumber is
        /// not null; the other ID-based Exists methods work the same way with their own column.
        /// </summary>
        public Boolean IBTLineExists(Int32 id)
        {
            var result = _db.TransfersIBTLines
                .Where(x => x.ID == id)
                .Select(IL => IL.PartNumber)
                .FirstOrDefault();

            return result != null;
        }

        public Boolean IBTSerialExists(Int32 id)
        {
            var result = _db.TransfersIBTSerialNumbers
                .Where(x => x.ID == id)
                .Select(IL => IL.SerialNumber)
                .FirstOrDefault();

            return result != null;
        }

        public List<IWTHeader> GetIWTs()
        {
            return _db.IWTHeaders.OrderBy(x => x.IWTNumber).ToList();
        }

        public IWTHeader GetIWT(String iwtNumber)
        {
            return _db.IWTHeaders
                .Where(x => x.IWTNumber == iwtNumber)
                .FirstOrDefault();
        }

        public List<IWTLine> GetIWTLines(String iwtNumber)
        {
            return _db.IWTLines
                .Where(x => x.IWTNumber == iwtNumber)
                .ToList();
        }

        public List<IWTSerial> GetIWTSerials(String iwtNumber)
        {
            return _db.IWTSerials
                .Where(x => x.IWTNumber == iwtNumber)
                .ToList();
        }

        public Boolean IWTExists(String iwtNumber)
        {
            var result = _db.IWTHeaders
                .Where(IH => IH.IWTNumber == iwtNumber)
                .FirstOrDefault();

            return result != null;
        }

        public Boolean IWTLineExists(Int32 id)
        {
            var result = _db.IWTLines
                .Where(x => x.ID == id)
                .Select(IL => IL.PartNumber)
                .FirstOrDefault();

            return result != null;
        }

        public Boolean IWTSerialExists(Int32 id)
        {
            var result = _db.IWTSerials
                .Where(x => x.ID == id)
                .Select(IL => IL.SerialNumber)
                .FirstOrDefault();

            return result != null;
        }

        public List<StockListInfo> GetStockLists()
        {
            return _db.StockListInfos.ToList();
        }

        public List<StockListInfo> GetOpenStockLists()
        {
            return _db.StockListInfos.Where(x => x.Imported == false).ToList();
        }

        public List<StockListInfo> GetOpenStockListsByName()
        {
            return _db.StockListInfos.Where(x => x.Imported == false)
                .OrderBy(x => x.StockList).ToList();
        }

        /// <summary>
        /// Trims and upper-cases both sides, so stock list names match regardless of case or
        /// padding.
        /// </summary>
        public List<StockTakeTransfer> GetStockTakeTransfers(String stockList)
        {
            return _db.StockTakeTransfers
                .Where(x => x.StockList.Trim().ToUpper() == stockList.Trim().ToUpper())
                .ToList();
        }

        public Boolean StockTakeTransferExists(Int32 id)
        {
            var result = _db.StockTakeTransfers
                .Where(x => x.ID == id)
                .Select(STT => STT.PartNumber)
                .FirstOrDefault();

            return result != null;
        }
        #endregion

        /// <summary>
        /// Created together with the session; Reset replaces it and Dispose releases it.
        /// </summary>
        private MelvinixDataContext _db = new MelvinixDataContext();

    }
}
