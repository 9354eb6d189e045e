/*
 * Finds and releases document numbers kept in transaction_numbers, read through the LINQ to SQL
 * context. GetListByPrefix returns the sequence numbers of all branches for one prefix in
 * ascending order; CheckNumberSequence scans that list for the next free number, and
 * DeleteNumberNotUsed deletes a row by its Number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;

namespace EldaRia
{
    public static partial class clsNumberSequencing
    {
        public static List<NumberList> GetListByPrefix(NumberPrefix Prefix)
        {
            List<NumberList> numbers = new List<NumberList>();
            using (MelvinixDataContext Db = new MelvinixDataContext())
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
        /// Returns the prefix text plus the first integer from 1000000 upward that is missing from
        /// the sorted list. For 1000000, 1000001, 1000003 the scan stops at 1000003 and gives
        /// prefix + 1000002. An unbroken run gives max + 1. An empty list, or one not starting at
        /// 1000000, gives prefix + 1000000. A repeated value also stops the scan, so 1000000,
        /// 1000000 gives prefix + 1000001.
        /// </summary>
        public static string CheckNumberSequence(NumberPrefix prefixNo)
        {
            int j = 1000000;
            int i = 0;
            string NoSeq = "";
            bool Gap = false;
            List<NumberList> Numbers = new List<NumberList>();

            using (MelvinixDataContext Db = new MelvinixDataContext())
            {

                Numbers = GetListByPrefix(prefixNo);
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

                };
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







        public static void DeleteNumberNotUsed(string Number)
        {
            using (MelvinixDataContext Db = new MelvinixDataContext())
            {
                // ExecuteCommand sends {0} as a SQL parameter, and a null Number becomes an empty
                // string.
                Db.ExecuteCommand("DELETE FROM transaction_numbers WHERE Number = {0}", Number ?? "");
            }
        }





    }


}
