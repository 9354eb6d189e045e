using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;

namespace EldaRia
{
    /// <summary>
    /// Hands out transaction numbers made of a prefix name followed by a sequence starting at
    /// 1000000. For example, INV at sequence 1000000 becomes "INV1000000".
    /// </summary>
    public static class clsNumberSequencing
    {
        public class NumberList
        {
            public int Numbers { get; set; }
            public string Prefix { get; set; }
            public string Branch { get; set; }
        }
        /// <summary>
        /// Returns every used number for the prefix across all branches, sorted in ascending
        /// sequence order.
        /// </summary>
        public static List<NumberList> GetListByPrefix(NumberPrefix Prefix)
        {
            List<NumberList> numbers = new List<NumberList>();
            using (FeroxDataContext Db = new FeroxDataContext())
            {
                numbers = (from T in Db.transaction_numbers
                           where T.TransID == Prefix.ToString()
                           select new NumberList
                           {
                               Branch = T.Branch,
                               Numbers = T.SequenceNo,
                               Prefix = T.TransID
                           }).OrderBy(x => x.Numbers).ToList();
            }
            return numbers;
        }
        /// <summary>
        /// Proposes the next number for a prefix, looking across all branches. It scans upward from
        /// 1000000 and returns the first missing value, so a gap is reused before the sequence
        /// grows. For example, with 1000000, 1000001 and 1000003 in use, it returns prefix+1000002.
        /// </summary>
        public static string CheckNumberSequence(NumberPrefix prefixNo)
        {
            int j = 1000000;
            int i = 0;
            string NoSeq = "";
            bool Gap = false;
            List<NumberList> Numbers = new List<NumberList>();

            using (FeroxDataContext Db = new FeroxDataContext())
            {

                Numbers = GetListByPrefix(prefixNo);
                List<int> NumberArray = new List<int>();
                // The list must be in ascending order for this scan to work. A duplicate also
                // stops it, because the repeated value no longer equals the expected number.
                foreach (NumberList N in Numbers)
                {
                    NumberArray.Add(N.Numbers);
                    if (N.Numbers.Equals(j))
                    {
                        j = j + 1;
                    }
                    else
                    {
                        Gap = true;
                        break;
                    }

                };
                // With no gap, the maximum equals the last expected value, so the result is the
                // same j the loop produced. With no rows, j stays at 1000000.
                if (!Gap && NumberArray.Count > 0)
                {
                    i = NumberArray.Max();
                    j = i + 1;
                    NoSeq = prefixNo.ToString() + j.ToString();
                }
            }
            // This overwrites the value built above, so the result always comes from j.
            NoSeq = prefixNo.ToString() + j.ToString();
            return NoSeq;
        }

        /// <summary>
        /// Does the same as CheckNumberSequence but restricted to one branch, so each branch fills
        /// its own gaps independently.
        /// </summary>
        public static string CheckNumberSequenceByBranch(NumberPrefix prefixNo,string BranchCode)
        {
            int j = 1000000;
            int i = 0;
            string NoSeq = "";
            bool Gap = false;
            List<NumberList> Numbers = new List<NumberList>();

            using (FeroxDataContext Db = new FeroxDataContext())
            {

                // The branch must match exactly here, but the temp-number lookup ignores case.
                // Branch codes with different casing can therefore give different results in the
                // two lookups.
                Numbers = GetNumbersByPrefixAndBranch(prefixNo, BranchCode);
                List<int> NumberArray = new List<int>();
                foreach (NumberList N in Numbers)
                {
                    NumberArray.Add(N.Numbers);
                    if (N.Numbers.Equals(j))
                    {
                        j = j + 1;
                    }
                    else
                    {
                        Gap = true;
                        break;
                    }

                }
                if (!Gap && NumberArray.Count > 0)
                {
                    i = NumberArray.Max();
                    j = i + 1;
                    NoSeq = prefixNo.ToString() + j.ToString();
                }
            }
            NoSeq = prefixNo.ToString() + j.ToString();
            return NoSeq;
        }

        public static List<NumberList> GetNumbersByPrefixAndBranch(NumberPrefix Prefix, string Branch)
        {
            List<NumberList> numbers = new List<NumberList>();
            using (FeroxDataContext Db = new FeroxDataContext())
            {
                numbers = (from T in Db.transaction_numbers
                           where T.TransID == Prefix.ToString() && T.Branch == Branch
                           select new NumberList
                           {
                               Numbers = T.SequenceNo,
                               Prefix = T.TransID,
                               Branch=T.Branch
                           }).OrderBy(x => x.Numbers).ToList();
            }
            return numbers;
        }

        /// <summary>
        /// Permanently records a number as used. SNumber is the numeric part and Number is the full
        /// prefixed string.
        /// </summary>
        public static void CreateNumber(NumberPrefix PF, int SNumber, string Number, string Branch)
        {
            transaction_number FNum = new transaction_number();

            using (FeroxDataContext Db = new FeroxDataContext())
            {
                FNum.SequenceNo = SNumber;
                FNum.TransID = PF.ToString();
                FNum.Number = Number;
                FNum.Branch = Branch;

                Db.transaction_numbers.InsertOnSubmit(FNum);
                Db.SubmitChanges();
            }
        }

        /// <summary>
        /// Reserves a number in the temporary table so that other callers skip it until NumberUsed
        /// moves it to the permanent table.
        /// </summary>
        public static void CreateTempNumber(string TransactionNo, string BranchCode)
        {
            using (FeroxDataContext Db = new FeroxDataContext())
            {
                transaction_numbers_temp FNum = new transaction_numbers_temp();

                FNum.SequenceNo = TransactionNo;
                FNum.Branch = BranchCode;

                Db.transaction_numbers_temps.InsertOnSubmit(FNum);
                Db.SubmitChanges();
            }
        }

        /// <summary>
        /// Checks only the temporary reservations, not the permanent table. It compares branch
        /// codes without regard to case.
        /// </summary>
        public static bool CheckIfNumberUsed(string TransactionNo, string BranchCode)
        {
            bool Exist = false;
            using (FeroxDataContext Db = new FeroxDataContext())
            {
                Exist = Db.transaction_numbers_temps.Any(x => x.SequenceNo == TransactionNo && x.Branch.ToUpper() == BranchCode.ToUpper());
            }
            return Exist;
        }

        public static void DeleteTempNumber(string TransactionNo, string BranchCode)
        {
            using (FeroxDataContext Db = new FeroxDataContext())
            {
                Db.ExecuteCommand("DELETE FROM transaction_numbers_temp WHERE SequenceNo = {0} AND Branch = {1}", TransactionNo ?? "", BranchCode ?? "");
            }
        }

        /// <summary>
        /// Deletes every permanent record with this full number, in all branches.
        /// </summary>
        public static void DeleteNumberNotUsed(string Number)
        {
            using (FeroxDataContext Db = new FeroxDataContext())
            {
                Db.ExecuteCommand("DELETE FROM transaction_numbers WHERE Number = {0}", Number ?? "");
            }
        }

        /// <summary>
        /// Reserves the next free number for the branch. It starts from the first gap and steps
        /// past numbers that other callers have already reserved. The reservation stays in place
        /// until NumberUsed is called.
        /// </summary>
        public static string CreateNewNumber(NumberPrefix PF, string BranchCode, out int SeqNumber)
        {
            string PFN = "";
            int SEQ = 0;
            PFN = CheckNumberSequenceByBranch(PF, BranchCode);
            while (true)
            {
                bool Exist = CheckIfNumberUsed(PFN, BranchCode);
                // Splits at the boundary between letters and digits, so S[1] is the sequence. For
                // example, "GRV1000005" splits into "GRV" and "1000005".
                string[] S = Regex.Split(PFN, @"(?<=[a-zA-Z])(?=\d)|(?<=\d)(?=[a-zA-Z])");
                SEQ = Convert.ToInt32(S[1].ToString());
                if (Exist == false)
                {
                    break;
                }
                else
                {
                    SEQ = SEQ + 1;
                    PFN = PF.ToString() + SEQ.ToString();
                }
            }
            // The check above and this insert are two separate round trips. Two callers running at
            // the same moment can therefore both pick the same free number.
            CreateTempNumber(PFN, BranchCode);
            SeqNumber = SEQ;
            return PFN;
        }

        /// <summary>
        /// Commits a reserved number: first it records the number as used, then it releases the
        /// temporary reservation.
        /// </summary>
        public static void NumberUsed(NumberPrefix PF, int SNumber, string Number, string Branch)
        {
            CreateNumber(PF, SNumber, Number,Branch);
            DeleteTempNumber(Number, Branch);
        }

        /// <summary>
        /// The enum names are the exact text stored in TransID and used as number prefixes, so
        /// renaming a member changes which stored numbers it matches.
        /// </summary>
        public enum NumberPrefix
        {
            BOI, BRES, INV, Q, PO, C, CN, CE, GRV, S, BO, R, PN, JC,GCARD,STR,DN
        }


    }


}
