using System;

using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace EldaRia
{
    /// <summary>
    /// Static helpers over the tNumberPool table. Each row is keyed by a NUMBERTYPE string equal to
    /// a NumberType member name and holds thirty slots, Num1 to Num30. A slot holds a free number,
    /// "0" for an empty slot, or "number,INUSE" once it has been handed out.
    /// </summary>
    public static class NumberpoolDLLinq
    {
        /// <summary>
        /// The member names are used as strings through ToString() to find the pool row, so
        /// renaming a member stops its row from matching. The integer values are not used in this
        /// file.
        /// </summary>
        public enum NumberType
        {
            INVOICE = 1,
            CREDIT = 2,
            DEBIT = 3,
            GRV = 4,
            QUOTE = 5,
            JOBCARD = 6,
            RECEIPT = 7,
            PORDER = 8,
            CCV = 9,
            GIN = 10,
            CASHDISB = 11,
            PAYMENT = 12,
            IBT = 13,
            IWT = 14,
            CUST = 15,
            SUPP = 16,
            SERVDOCK = 17,
            LEGALARM = 18,
            BORDER = 19,
            CONSINV = 20,
            CREDITEXCH = 21,
            TRAINING = 22,
            TRANSPORT = 23,
            EMPLOYEE = 24,
            HOSPITALITY = 25,
            ACCBOOKING = 26,
            AMMODISP = 27,
            TRANSREQ = 28,
            PROJECT = 29,
            GCARD = 30,
            CUSTCONS = 31,
        }

        /// <summary>
        /// Neither NumberField nor PrefixField is read in this file. Their numbering does not
        /// follow NumberType after 20, for example UserFieldF1 sits at 27 and DebitNoteNumberStart
        /// at 28.
        /// </summary>
        public enum NumberField
        {
            InvoiceNumberStart = 1,
            CreditNumberStart = 2,
            ReceiptNumberStart = 3,
            GRVNumberStart = 4,
            QuoteNumberStart = 5,
            JobNumberStart = 6,
            OrderNumberStart = 7,
            CCVNumberStart = 8,
            GINNumberStart = 9,
            PaymentNumberStart = 10,
            DisbursementNumberStart = 11,
            IBTInStart = 12,
            IBTOutStart = 13,
            WarehouseTransferStart = 14,
            CustomerNumberStart = 15,
            SupplierNumberStart = 16,
            ServiceDocketNumberStart = 17,
            LegalyArmedStart = 18,
            BOrderStart = 19,
            ConsStart = 20,
            ExchangeNumberStart = 21,
            TrainingNumberStart = 22,
            VehicleNumberStart = 23,
            EmployeeNumberStart = 24,
            HospitalityNumberStart = 25,
            AccBookingNumberStart = 26,
            UserFieldF1 = 27,
            DebitNoteNumberStart = 28,
            TransferRequestNumberStart = 29,
            ProjectNumberStart = 30,
            GCNumberStart = 31,
            CustConsStart = 32,
        }

        public enum PrefixField
        {
            InvoiceNumberPrefix = 1,
            CreditNumberPrefix = 2,
            ReceiptNumberPrefix = 3,
            GRVNumberPrefix = 4,
            QuoteNumberPrefix = 5,
            JobNumberPrefix = 6,
            OrderNumberPrefix = 7,
            CCVNumberPrefix = 8,
            GINNumberPrefix = 9,
            PaymentNumberPrefix = 10,
            DisbursementNumberPrefix = 11,
            IBTInPrefix = 12,
            IBTOutPrefix = 13,
            WarehouseTransferPrefix = 14,
            CustomerNumberPrefix = 15,
            SupplierNumberPrefix = 16,
            ServiceDocketNumberPrefix = 17,
            LegalyArmedPrefix = 18,
            BOrderPrefix = 19,
            ConsPrefix = 20,
            ExchangeNumberPrefix = 21,
            TrainingNumberPrefix = 22,
            VehicleNumberPrefix = 23,
            EmployeeNumberPrefix = 24,
            HospitalityNumberPrefix = 25,
            AccBookingNumberPrefix = 26,
            UserFieldS1 = 27,
            DebitNoteNumberPrefix = 28,
            TransferRequestNumberPrefix = 29,
            ProjectNumberPrefix = 30,
            GCNumberPrefix = 31, 
            CustConsPrefix = 32
        }

        /// <summary>
        /// Reserves the lowest free number for the type, marks its slot INUSE and returns
        /// "number,slot". For example, if slot 3 holds "INV105" and is the lowest, the result is
        /// "INV105,3". Any exception is swallowed and the empty string is returned, so callers must
        /// treat "" as failure.
        /// </summary>
        public static string GetNextItemNumber(NumberType ThisNumberType)
        {
            string retNumber = "";
            string number = "";
            int startNumIndex = 0;
            tNumberPool nmp = new tNumberPool();
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // FirstOrDefault returns null when no row exists for the type. The first
                    // assignment below then throws and the method returns "".
                    nmp = db.tNumberPools.Where(NUMP => NUMP.NUMBERTYPE == ThisNumberType.ToString()).FirstOrDefault();
                    // GetNumber uses its own data context, so the lookup and this update are
                    // separate reads. Two callers running at the same time can both read the same
                    // slot as free before either one submits.
                    number = GetNumber(ThisNumberType, out startNumIndex);

                    // The slot index is 1-based and is never 0 after a successful lookup. An index
                    // outside 1 to 30 matches no case, so nothing is marked, yet the number is
                    // still returned.
                    switch (startNumIndex)
                    {
                        case 1:
                            // The ",INUSE" suffix is what GetNumber and CleanUpNumberPool test
                            // for, so the comma-separated format must be kept.
                            nmp.Num1 = number + ",INUSE";
                            break;
                        case 2:
                            nmp.Num2 = number + ",INUSE";
                            break;
                        case 3:
                            nmp.Num3 = number + ",INUSE";
                            break;
                        case 4:
                            nmp.Num4 = number + ",INUSE";
                            break;
                        case 5:
                            nmp.Num5 = number + ",INUSE";
                            break;
                        case 6:
                            nmp.Num6 = number + ",INUSE";
                            break;
                        case 7:
                            nmp.Num7 = number + ",INUSE";
                            break;
                        case 8:
                            nmp.Num8 = number + ",INUSE";
                            break;
                        case 9:
                            nmp.Num9 = number + ",INUSE";
                            break;
                        case 10:
                            nmp.Num10 = number + ",INUSE";
                            break;
                        case 11:
                            nmp.Num11 = number + ",INUSE";
                            break;
                        case 12:
                            nmp.Num12 = number + ",INUSE";
                            break;
                        case 13:
                            nmp.Num13 = number + ",INUSE";
                            break;
                        case 14:
                            nmp.Num14 = number + ",INUSE";
                            break;
                        case 15:
                            nmp.Num15 = number + ",INUSE";
                            break;
                        case 16:
                            nmp.Num16 = number + ",INUSE";
                            break;
                        case 17:
                            nmp.Num17 = number + ",INUSE";
                            break;
                        case 18:
                            nmp.Num18 = number + ",INUSE";
                            break;
                        case 19:
                            nmp.Num19 = number + ",INUSE";
                            break;
                        case 20:
                            nmp.Num20 = number + ",INUSE";
                            break;
                        case 21:
                            nmp.Num21 = number + ",INUSE";
                            break;
                        case 22:
                            nmp.Num22 = number + ",INUSE";
                            break;
                        case 23:
                            nmp.Num23 = number + ",INUSE";
                            break;
                        case 24:
                            nmp.Num24 = number + ",INUSE";
                            break;
                        case 25:
                            nmp.Num25 = number + ",INUSE";
                            break;
                        case 26:
                            nmp.Num26 = number + ",INUSE";
                            break;
                        case 27:
                            nmp.Num27 = number + ",INUSE";
                            break;
                        case 28:
                            nmp.Num28 = number + ",INUSE";
                            break;
                        case 29:
                            nmp.Num29 = number + ",INUSE";
                            break;
                        case 30:
                            nmp.Num30 = number + ",INUSE";
                            break;
                    }

                    // The number is only returned after SubmitChanges succeeds. If the save
                    // throws, the catch returns "" and no number is reserved.
                    db.SubmitChanges();
                    retNumber = number + "," + startNumIndex.ToString();
                }
            }
            catch (Exception)
            {
            }

            return retNumber;
        }

        /// <summary>
        /// Walks every pool row and resolves each INUSE slot. For INVOICE rows, a number that
        /// already appears on an invoice header is retired to "0"; otherwise the bare number is put
        /// back as free. For every other type, any INUSE slot is simply cleared to "0", with no
        /// check against stored documents.
        /// </summary>
        public static void CleanUpNumberPool()
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // This loads the entire table. Each row is then fetched again by type below,
                    // and the first match wins if a type appears on more than one row.
                    var allTypes = db.tNumberPools.Select(NUMP => NUMP).ToList();

                    foreach (var nmp in allTypes)
                    {
                        // The type is trimmed here so that the equality query below still matches
                        // when NUMBERTYPE is stored with trailing spaces.
                        string NumType = nmp.NUMBERTYPE.Trim();

                        tNumberPool ThisNumType = db.tNumberPools.Where(NUMP => NUMP.NUMBERTYPE == NumType.ToString()).FirstOrDefault();

                        // ToString() throws if the slot is null. The catch below then ends the
                        // whole cleanup, and rows already submitted stay changed.
                        if (ThisNumType.Num1.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                // The "number,INUSE" value splits into the number at index 0 and
                                // the marker at index 1. Only the number is checked and kept.
                                string[] strNums = ThisNumType.Num1.ToString().Split(',');

                          
                                // CheckIsInUse also calls NumberPool.SetAsUsedPoolNumber with slot
                                // 1 when the number is found on an invoice, so that a second pool
                                // record is updated as well.
                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 1))
                                {
                                    ThisNumType.Num1 = "0";
                                }
                                else
                                {
                                    // Removing the suffix returns the number to the pool, so
                                    // GetNextItemNumber can hand it out again.
                                    ThisNumType.Num1 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num1 = "0";
                            }
                        }

                        if (ThisNumType.Num2.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num2.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 2))
                                {
                                    ThisNumType.Num2 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num2 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num2 = "0";
                            }
                        }

                        if (ThisNumType.Num3.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num3.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 3))
                                {
                                    ThisNumType.Num3 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num3 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num3 = "0";
                            }
                        }

                        if (ThisNumType.Num4.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num4.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 4))
                                {
                                    ThisNumType.Num4 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num4 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num4 = "0";
                            }
                        }


                        if (ThisNumType.Num5.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num5.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 5))
                                {
                                    ThisNumType.Num5 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num5 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num5 = "0";
                            }
                        }


                        if (ThisNumType.Num6.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num6.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 6))
                                {
                                    ThisNumType.Num6 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num6 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num6 = "0";
                            }
                        }

                        if (ThisNumType.Num7.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num7.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 7))
                                {
                                    ThisNumType.Num7 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num7 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num7 = "0";
                            }
                        }


                        if (ThisNumType.Num8.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num8.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 8))
                                {
                                    ThisNumType.Num8 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num8 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num8 = "0";
                            }
                        }


                        if (ThisNumType.Num9.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num9.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 9))
                                {
                                    ThisNumType.Num9 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num9 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num9 = "0";
                            }
                        }


                        if (ThisNumType.Num10.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num10.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 10))
                                {
                                    ThisNumType.Num10 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num10 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num10 = "0";
                            }
                        }


                        if (ThisNumType.Num11.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num11.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 11))
                                {
                                    ThisNumType.Num11 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num11 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num11 = "0";
                            }
                        }


                        if (ThisNumType.Num12.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num12.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 12))
                                {
                                    ThisNumType.Num12 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num12 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num12 = "0";
                            }
                        }


                        if (ThisNumType.Num13.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num13.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 13))
                                {
                                    ThisNumType.Num13 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num13 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num13 = "0";
                            }
                        }


                        if (ThisNumType.Num14.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num14.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 14))
                                {
                                    ThisNumType.Num14 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num14 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num14 = "0";
                            }
                        }


                        if (ThisNumType.Num15.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num15.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 15))
                                {
                                    ThisNumType.Num15 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num15 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num15 = "0";
                            }
                        }


                        if (ThisNumType.Num16.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num16.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 16))
                                {
                                    ThisNumType.Num16 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num16 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num16 = "0";
                            }
                        }


                        if (ThisNumType.Num17.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num17.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 17))
                                {
                                    ThisNumType.Num17 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num17 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num17 = "0";
                            }
                        }


                        if (ThisNumType.Num18.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num18.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 18))
                                {
                                    ThisNumType.Num18 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num18 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num18 = "0";
                            }
                        }


                        if (ThisNumType.Num19.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num19.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 19))
                                {
                                    ThisNumType.Num19 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num19 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num19 = "0";
                            }
                        }


                        if (ThisNumType.Num20.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num20.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 20))
                                {
                                    ThisNumType.Num20 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num20 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num20 = "0";
                            }
                        }


                        if (ThisNumType.Num21.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num21.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 21))
                                {
                                    ThisNumType.Num21 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num21 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num21 = "0";
                            }
                        }


                        if (ThisNumType.Num22.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num22.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 22))
                                {
                                    ThisNumType.Num22 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num22 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num22 = "0";
                            }
                        }


                        if (ThisNumType.Num23.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num23.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 23))
                                {
                                    ThisNumType.Num23 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num23 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num23 = "0";
                            }
                        }


                        if (ThisNumType.Num24.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num24.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 24))
                                {
                                    ThisNumType.Num24 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num24 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num24 = "0";
                            }
                        }


                        if (ThisNumType.Num25.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num25.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 25))
                                {
                                    ThisNumType.Num25 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num25 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num25 = "0";
                            }
                        }


                        if (ThisNumType.Num26.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num26.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 26))
                                {
                                    ThisNumType.Num26 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num26 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num26 = "0";
                            }
                        }


                        if (ThisNumType.Num27.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num27.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 27))
                                {
                                    ThisNumType.Num27 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num27 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num27 = "0";
                            }
                        }


                        if (ThisNumType.Num28.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num28.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 28))
                                {
                                    ThisNumType.Num28 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num28 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num28 = "0";
                            }
                        }


                        if (ThisNumType.Num29.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num29.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 29))
                                {
                                    ThisNumType.Num29 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num29 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num29 = "0";
                            }
                        }


                        if (ThisNumType.Num30.ToString().Contains("INUSE"))
                        {
                            //clean up the number pool
                            if (NumType.ToString() == "INVOICE")
                            {
                                string[] strNums = ThisNumType.Num30.ToString().Split(',');

                                if (NumberpoolDLLinq.CheckIsInUse(NumberpoolDLLinq.NumberType.INVOICE, strNums[0], 30))
                                {
                                    ThisNumType.Num30 = "0";
                                }
                                else
                                {
                                    ThisNumType.Num30 = strNums[0];
                                }
                            }
                            else
                            {
                                ThisNumType.Num30 = "0";
                            }
                        }

                        // Changes are submitted once per row. A failure on a later row leaves the
                        // earlier rows already saved.
                        db.SubmitChanges();

                    } //end For Each

                }//end Using


            }
            catch (Exception)
            {
            }

        } //end function


        /// <summary>
        /// Returns "index;value" for the smallest entry, where the index is 0-based. For [7, 3, 3]
        /// the result is "1;3", because ties keep the first match. An empty array returns
        /// "0;2147483647".
        /// </summary>
        public static string FindMin(params int[] values)
        {
            string retVal = "";

            // Starting at Int32.MaxValue lets any real entry win the first comparison. The strict
            // < keeps the earliest index when values are equal.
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
        /// parameter X receives the 1-based slot index. Any exception leaves X at 0 and returns "".
        /// </summary>
        private static string GetNumber(NumberType ThisNumberType, out int X)
        {
            string retNumber = "";
            string number = "";
            int startNumIndex = 0;
            string headLetter = "";
            X = 0;

            // Holds thirty entries, one per NumN slot, in property order.
            int[] thisvals = new int[30];

            tNumberPool nmp = new tNumberPool();
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    nmp = db.tNumberPools.Where(NUMP => NUMP.NUMBERTYPE == ThisNumberType.ToString()).FirstOrDefault();

                    int i = 0;

                    string fullNum = "";

                    // Reflection order decides which property maps to which slot. The code assumes
                    // the first readable property is NUMBERTYPE and the next thirty are Num1 to
                    // Num30, in that order. Adding or reordering properties on tNumberPool would
                    // shift every slot.
                    foreach (PropertyInfo p in nmp.GetType().GetProperties())
                    {
                        if (p.CanRead)
                        {
                            // The first property (i == 0) is skipped as the key. Property i maps
                            // to thisvals[i - 1]. If more than 30 properties follow, the write
                            // goes out of range, throws, and the method returns "".
                            if (i > 0)
                            {
                                // Appending " " turns a null value into a non-null string before
                                // Contains and Trim are called.
                                if (!(p.GetValue(nmp, null) + " ").Contains("INUSE"))
                                {
                                    if ((p.GetValue(nmp, null) + " ").Trim() == "0")
                                    {
                                        // Both empty ("0") and INUSE slots get 1000000000, a
                                        // sentinel larger than any real candidate, so FindMin
                                        // passes over them.
                                        thisvals[i - 1] = 1000000000;
                                    }
                                    else
                                    {
                                        fullNum = (p.GetValue(nmp, null) + " ").Trim();
                                        // General.CleanNumber is expected to strip the prefix and
                                        // leave the digits. This value is also reused further down
                                        // to measure the prefix length.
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

                    // The prefix is taken from the last free slot read, not from the winning slot.
                    // For "INV105" the digits are "105", so the head is "INV". This assumes every
                    // slot in a row shares the same prefix and has no leading zeros in its digits.
                    int length = startNumIndex.ToString().Length;

                    // If every slot was "0" or INUSE, fullNum stays empty while startNumIndex is
                    // 0. Substring(0, -1) then throws and the method returns "".
                    headLetter = fullNum.Substring(0, numberLength - length);

                    string minValue = FindMin(thisvals);

                    string[] values = minValue.Split(';');

                    // FindMin gives a 0-based index, so 1 is added to get the NumN slot number.
                    int newstartNumIndex = Convert.ToInt32(values[0]) + 1;

                    // A row of only sentinels would produce 1000000000 as the number, but the
                    // Substring call above throws first in that case.
                    number = headLetter + values[1].ToString().Trim();

                    X = newstartNumIndex;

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
        /// customer (for CUST), and then marks slot x as used through NumberPool. Any other type
        /// always returns false and changes nothing.
        /// </summary>
        private static bool CheckIsInUse(NumberType ThisNumberType, string ThisNumber, int x)
        {
            bool wasAssigned = false;

            if (ThisNumberType == NumberType.INVOICE)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // InvoiceNumber is compared untrimmed on the database side, whereas the
                    // customer check trims both sides.
                    bool isInUse = db.InvoiceHeaders.Any(i => i.InvoiceNumber == ThisNumber.Trim());

                    wasAssigned = isInUse;

                    if (isInUse)
                    {
                        NumberPool.SetAsUsedPoolNumber(x, NumberPool.NumberType.INVOICE);
                    }
                }
            }

            if (ThisNumberType == NumberType.CUST)
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    bool isInUse = db.Customers.Any(i => i.CustomerNumber.Trim() == ThisNumber.Trim());

                    wasAssigned = isInUse;

                    if (isInUse)
                    {
                        NumberPool.SetAsUsedPoolNumber(x, NumberPool.NumberType.CUST);
                    }
                }
            }

            return wasAssigned;
        }//end function


    } //end class









}//end namespace
