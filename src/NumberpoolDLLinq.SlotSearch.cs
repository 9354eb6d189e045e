/*
 * Chooses the lowest free number from a tNumberPool row for a number type, and checks whether a
 * number is already on an invoice header or a customer. GetNumber reads the row's properties by
 * reflection, skipping the first, and turns each slot into an int. Slots marked "INUSE" or "0"
 * become 1000000000 so they lose to real numbers. FindMin then returns the position and value of
 * the smallest slot. CheckIsInUse queries the matching table and, on a hit, marks that slot as
 * used through NumberPool.
 */
using System;

using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace EldaRia
{
    public static partial class NumberpoolDLLinq
    {
        /// <summary>
        /// Returns "index;value" for the smallest element, with a 0-based index. Ties keep the
        /// earliest element because the comparison is strict. For example, 5,3,3 gives "1;3", and
        /// empty input gives "0;2147483647".
        /// </summary>
        public static string FindMin(params int[] values)
        {
            string retVal = "";

            // Starting at Int32.MaxValue lets any smaller element replace it.
            int min = Int32.MaxValue;
            int index = 0, minIndex = 0;

            foreach (int number in values)
            {
                if (number < min)
                {
                    min = number;

                    minIndex = index;
                }
                index++;
            }
            retVal = minIndex.ToString() + ";" + min.ToString();

            return retVal;
        }


        /// <summary>
        /// Finds the lowest free number for the type and returns it with its prefix. The out
        /// parameter slot receives the 1-based slot index. Any exception leaves it at 0 and returns "".
        /// </summary>
        private static string GetNumber(NumberType ThisNumberType, out int slot)
        {
            string retNumber = "";
            string number = "";
            int startNumIndex = 0;
            string headLetter = "";
            slot = 0;

            // Position i-1 holds the slot read from the i-th property, counted from 0.
            int[] thisvals = new int[30];

            tNumberPool nmp = new tNumberPool();
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    nmp = db.tNumberPools.Where(NUMP => NUMP.NUMBERTYPE == ThisNumberType.ToString()).FirstOrDefault();

                    int i = 0;

                    string fullNum = "";

                    foreach (PropertyInfo p in nmp.GetType().GetProperties())
                    {
                        if (p.CanRead)
                        {
                            // i counts every property, readable or not, so positions follow
                            // property order and index 0 is never stored.
                            if (i > 0)
                            {
                                // Appending " " turns a null value into a string, so Contains and
                                // Trim are safe to call on it.
                                if (!(p.GetValue(nmp, null) + " ").Contains("INUSE"))
                                {
                                    if ((p.GetValue(nmp, null) + " ").Trim() == "0")
                                    {
                                        // 1000000000 sits above any real pool value, so FindMin
                                        // skips used or empty slots while any free slot exists.
                                        thisvals[i - 1] = 1000000000;
                                    }
                                    else
                                    {
                                        // fullNum and startNumIndex end up holding the last free
                                        // slot seen, and the prefix after the loop is derived from
                                        // them.
                                        fullNum = (p.GetValue(nmp, null) + " ").Trim();
                                        startNumIndex = Convert.ToInt32(General.CleanNumber(fullNum));

                                        thisvals[i - 1] = startNumIndex;
                                    }

                                }
                                else
                                {
                                    thisvals[i - 1] = 1000000000;
                                }
                            }
                        }
                        i++;
                    }

                    //length of the full number:
                    int numberLength = fullNum.Length;

                    int length = startNumIndex.ToString().Length;

                    // The prefix is whatever leads the number before its digits. For example, if
                    // CleanNumber turns "INV00123" into 123, then 8 - 3 gives the prefix "INV00".
                    headLetter = fullNum.Substring(0, numberLength - length);

                    string minValue = FindMin(thisvals);

                    string[] values = minValue.Split(';');

                    // Adding 1 to FindMin's 0-based index gives the 1-based slot handed back
                    // through slot.
                    int newstartNumIndex = Convert.ToInt32(values[0]) + 1;

                    // values[1] is the smallest number, so the result is that prefix followed by
                    // the smallest number.
                    number = headLetter + values[1].ToString().Trim();

                    slot = newstartNumIndex;

                    retNumber = number;
                }
            }
            catch (Exception)
            {
            }

            return retNumber;
        }//end function



        /// <summary>
        /// Returns true when the number already exists on an invoice header (for INVOICE) or on a
        /// customer (for CUST), and then marks that slot as used through NumberPool. Any other type
        /// always returns false and changes nothing.
        /// </summary>
        private static bool CheckIsInUse(NumberType ThisNumberType, string ThisNumber, int slot)
        {
            // The two type checks are independent, and any other type passes both with wasAssigned
            // still false.
            bool wasAssigned = false;

            if (ThisNumberType == NumberType.INVOICE)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    bool isInUse = db.InvoiceHeaders.Any(i => i.InvoiceNumber == ThisNumber.Trim());

                    wasAssigned = isInUse;

                    if (isInUse)
                    {
                        NumberPool.SetAsUsedPoolNumber(slot, NumberPool.NumberType.INVOICE);
                    }
                }
            }

            if (ThisNumberType == NumberType.CUST)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Customer numbers are trimmed on both sides of the comparison, while invoice
                    // numbers trim only the input.
                    bool isInUse = db.Customers.Any(i => i.CustomerNumber.Trim() == ThisNumber.Trim());

                    wasAssigned = isInUse;

                    if (isInUse)
                    {
                        NumberPool.SetAsUsedPoolNumber(slot, NumberPool.NumberType.CUST);
                    }
                }
            }

            return wasAssigned;
        }//end function


    } //end class









}//end namespace
