/*
 * Hands out document numbers of the form prefix plus sequence, such as INV1000002, per branch and
 * prefix. CreateNewNumber finds the lowest free sequence value from the permanent
 * transaction_numbers table, skips any value reserved in transaction_numbers_temp or stored, and
 * reserves the one it picks. When the document is saved, NumberUsed records the number permanently
 * and releases the reservation. Each method opens its own data context, so the steps do not share
 * a transaction; CreateNewNumber holds a lock on the branch and prefix from check to reservation.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace EldaRia
{
    public static partial class clsNumberSequencing
    {
        public enum NumberPrefix
        {
            /// <summary>
            /// Each member's ToString() text is both the prefix of the number string and the
            /// TransID stored in the database.
            /// </summary>
            BOI,BRES,INV,Q,PO,C,CN,CE,GRV,S,BO,R,PN,JC,GCARD,STR,DN
        }

        /// <summary>
        /// One stored number, projected from a transaction_numbers row.
        /// </summary>
        public class NumberList
        {
            public int Numbers { get; set; }
            public string Prefix { get; set; }
            public string Branch { get; set; }
        }

        /// <summary>
        /// Walks the stored sequence values in ascending order from 1000000 and returns the first
        /// gap. For example, stored 1000000, 1000001, 1000003 gives prefix+1000002. With no rows it
        /// returns prefix+1000000.
        /// </summary>
        public static string CheckNumberSequenceByBranch(NumberPrefix prefixNo, string BranchCode)
        {
            int newTransactionNumber = 1000000;

            using (var db = new MelvinixDataContext())
            {
                var NumberList = GetNumbersByPrefixAndBranch(prefixNo, BranchCode);
                List<int> listNumber = new List<int>();
                foreach(var item in NumberList)
                {
                    listNumber.Add(item.Numbers);
                    // If the first stored value is not 1000000, for example 1000005, this branch
                    // returns 1000000 at once.
                    if(item.Numbers.Equals(newTransactionNumber))
                    {
                        newTransactionNumber++;
                        continue;
                    }
                    else
                    {
                        return prefixNo.ToString()+newTransactionNumber;
                    }
                }
                // Reached only when there is no gap. Max+1 then equals the counter, for example
                // 1000000 and 1000001 give 1000002.
                if (listNumber.Count > 0)
                {
                    newTransactionNumber = listNumber.Max()+1;
                }
            }

            return prefixNo.ToString()+newTransactionNumber;
        }

        public static List<NumberList> GetNumbersByPrefixAndBranch(NumberPrefix Prefix, string Branch)
        {
            List<NumberList> nlist = new List<NumberList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The ascending order is required, because the gap search above depends on it.
                nlist = db.transaction_numbers.Where(T => T.TransID == Prefix.ToString() && T.Branch == Branch)
                .Select(T => new NumberList 
                { 
                        Numbers = T.SequenceNo, 
                        Prefix = T.TransID, 
                        Branch = T.Branch
                }).OrderBy(x=>x.Numbers).ToList();
              
            }
            return nlist;

        }

       

        /// <summary>
        /// Writes the permanent record. SNumber is the numeric part and Number is the full string.
        /// </summary>
        public static void CreateNumber(NumberPrefix PF,int SNumber, string Number, string Branch)
        {

            transaction_number newNum = new transaction_number();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                newNum.SequenceNo = SNumber;
                newNum.TransID = PF.ToString();
                newNum.Number = Number;
                newNum.Branch = Branch;
                db.transaction_numbers.InsertOnSubmit(newNum);
                db.SubmitChanges();
            }

        }

        /// <summary>
        /// Reserves a full number string so other callers skip it while the document is open.
        /// </summary>
        public static void CreateTempNumber(string TransactionNo,string BranchCode)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                transaction_numbers_temp TempNumber = new transaction_numbers_temp();
                TempNumber.SequenceNo = TransactionNo;
                TempNumber.Branch = BranchCode;
                db.transaction_numbers_temps.InsertOnSubmit(TempNumber);
                db.SubmitChanges();
            }
        }

        public static bool CheckIfNumberUsed(string TransactionNo, string BranchCode)
        {
            bool isUsed = false;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The branch is compared case-insensitively here, but DeleteTempNumber passes it
                // as given.
                isUsed = db.transaction_numbers_temps.Any(x => x.SequenceNo == TransactionNo && x.Branch.ToUpper() == BranchCode.ToUpper());
            }
            return isUsed;
        }

        public static void DeleteTempNumber(string TransactionNo, string BranchCode)
        {
            using(MelvinixDataContext db = new MelvinixDataContext())
            {
                // The {0} and {1} placeholders are sent as command parameters, not spliced into
                // the SQL text.
                db.ExecuteCommand("DELETE FROM transaction_numbers_temp WHERE SequenceNo = {0} AND Branch = {1}", TransactionNo, BranchCode);
            }
        }

        /// <summary>
        /// SeqNumber returns the numeric part, which callers later pass to NumberUsed.
        /// </summary>
        public static string CreateNewNumber(NumberPrefix PF, string BranchCode, out int SeqNumber)
        {
            string TransNumber = "";
            int SequenceNumber = 0;
            // An exclusive lock on this branch and prefix, held by a session of its own from the
            // free-check to the reservation, so two callers cannot both find and reserve the same
            // number. The session is not pooled, so closing it at the end releases the lock.
            using var lockConn = new SqlConnection(new SqlConnectionStringBuilder(DbConfig.MainConnectionString) { Enlist = false, Pooling = false }.ConnectionString);
            using var lockCmd = new SqlCommand("DECLARE @r int; EXEC @r = sp_getapplock @Resource = @res, @LockMode = N'Exclusive', @LockOwner = N'Session', @LockTimeout = 30000;" +
                " IF @r < 0 RAISERROR(N'Another user is taking a number for this branch and prefix (status %d).', 16, 1, @r);", lockConn);
            lockCmd.Parameters.AddWithValue("@res", "Melvinix.NumberSequencing." + PF + "." + BranchCode.ToUpper());
            lockConn.Open();
            lockCmd.ExecuteNonQuery();
            TransNumber = CheckNumberSequenceByBranch(PF, BranchCode);
            List<NumberList> stored = GetNumbersByPrefixAndBranch(PF, BranchCode);
           
            while (true)
            {
                
                // Splits at letter/digit boundaries, so "INV1000003" becomes ["INV","1000003"] and
                // index 1 is the digits.
                string[] SeparatedChar = Regex.Split(TransNumber, @"(?<=[a-zA-Z])(?=\d)|(?<=\d)(?=[a-zA-Z])");
                SequenceNumber = Convert.ToInt32(SeparatedChar[1].ToString());
                bool isUsed = CheckIfNumberUsed(TransNumber, BranchCode)
                    || stored.Any(x => x.Numbers == SequenceNumber);
                if (!isUsed)
                {
                    break;
                }
                // A reserved or stored number moves the candidate up by one. Both the temp table and
                // the permanent numbers read above are checked again.
                SequenceNumber++;
                TransNumber = PF.ToString() + SequenceNumber;
            }
            
            CreateTempNumber(TransNumber, BranchCode);
            SeqNumber = SequenceNumber;
            return TransNumber;
        }

        /// <summary>
        /// The number is recorded before the reservation is deleted, so it stays in at least one of
        /// the two tables the whole time.
        /// </summary>
        public static void NumberUsed(NumberPrefix PF, int SNumber, string Number, string Branch)
        {
            CreateNumber(PF, SNumber, Number, Branch);
            DeleteTempNumber(Number, Branch);
        }
       
    }
}
