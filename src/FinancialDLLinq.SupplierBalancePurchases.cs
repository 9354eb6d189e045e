/*
 * Keeps a supplier's aged monthly balance and purchase totals up to date through LINQ to SQL, and
 * reads one bucket's balance back. UpdateSupplierBalancePurchases gets a period number for the
 * invoice date from GetSupplierBalPurchPeriodDays and reads the bucket's current values through
 * GetCurrentBalancePeriodValue and GetCurrentPurchasePeriodValue. It then writes new values to the
 * matching Supplier columns and submits. Periods -1 to -12 select the Last columns and 1 to 12 the
 * This columns, numbered by the period's absolute value. Both methods catch every exception, so
 * neither lets one reach its caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Posts one amount into the monthly bucket chosen for the invoice date. Errors of any
        /// kind, including an unknown supplier or a failed save, are swallowed, and the caller gets
        /// no signal.
        /// </summary>
        public static void UpdateSupplierBalancePurchases(String SupplierNumber, Double Amount, DateTime InvDate)
        {
            // The catch at the end covers building the context, the period lookup, both reads, the
            // supplier query and every SubmitChanges. Any exception from any of them ends the call
            // with nothing returned to show it, and no later step runs.
            try
            {
                // The Supplier entity loaded below is tracked by this context alone, so its
                // changes reach the database only through a SubmitChanges call made before this
                // using block disposes the context. Each switch branch makes that call before its
                // break.
                using (MelvinixDataContext _Context = new MelvinixDataContext())
                {
                    // what period does the new balance fall into
                    Int32 _Period = GetSupplierBalPurchPeriodDays(SupplierNumber, InvDate);
                    // The 0.0 is replaced at once by the helper's result. If the period has no
                    // case, or the helper's read fails, that result is also 0. The branch below
                    // then builds the new balance from 0 rather than from the stored figure.
                    Double _CurrentPeriodBalanceValue = 0.0;
                    // Both current values are read through separate data contexts before this
                    // context loads the supplier. The new total is built from those earlier reads,
                    // so a change committed in between is overwritten.
                    _CurrentPeriodBalanceValue = GetCurrentBalancePeriodValue(SupplierNumber, _Period);

                    // The same _Period value goes to both readers and to the switch, so the values
                    // read and the columns written belong to the same bucket.
                    Double _CurrentPeriodPurchaseValue = 0.0;
                    // This reading is used only in the negative-amount branches. For a positive
                    // amount or zero, the purchase value fetched here has no effect on what is
                    // written.
                    _CurrentPeriodPurchaseValue = GetCurrentPurchasePeriodValue(SupplierNumber, _Period);

                    // FirstOrDefault returns null for an unknown supplier number. The switch below
                    // would then throw, and the catch swallows it, so nothing is saved.
                    Supplier _Supplier = _Context.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();
                    // The period picks one pair of columns. For example, -3 selects BalanceLast03
                    // and SalesLast03, and 7 selects BalanceThis07 and SalesThis07. Zero, or any
                    // value beyond plus or minus twelve, falls through to default and writes
                    // nothing.
                    switch (_Period)
                    {
                        case -1: // Last 1 Month
                            // A negative amount is added back as a positive value to both the
                            // balance and the purchase total. A positive amount or zero only
                            // lowers the balance and leaves purchases alone. For example, with a
                            // balance of 100 and purchases of 50, posting -30 gives 130 and 80,
                            // while posting 30 gives a balance of 70.
                            if (Amount < 0)
                            {
                                // Because Amount is negative on this path, Amount * -1 is its
                                // absolute value, so posting -30 adds 30 to the stored balance.
                                _Supplier.BalanceLast01 = _CurrentPeriodBalanceValue + (Amount * -1);
                                // This starts from the purchase reading, not the balance reading.
                                // Both columns rise by the same amount, each from its own stored
                                // starting point.
                                _Supplier.SalesLast01 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                // Each branch commits immediately. The balance and purchase
                                // columns for one bucket are saved in the same SubmitChanges call.
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                // Nothing here keeps the result at or above zero. A stored balance
                                // of 20 minus an amount of 30 leaves -10 in BalanceLast01.
                                _Supplier.BalanceLast01 = _CurrentPeriodBalanceValue - Amount;
                                // On this path only BalanceLast01 has changed on the entity, so
                                // SalesLast01 keeps the value already stored for it.
                                _Context.SubmitChanges();
                            }
                            break;
                        // Cases -2 through -11 repeat the -1 logic unchanged, each on its own
                        // numbered pair of Last columns. An edit to the arithmetic has to be made
                        // in every case to keep the buckets consistent.
                        case -2: // Last 2 Months
                            if (Amount < 0)
                            {
                                // With a stored balance of 200 and purchases of 0, posting -50
                                // writes 250 here and 50 to SalesLast02 on the next line.
                                _Supplier.BalanceLast02 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast02 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                // A zero amount also takes this branch. It writes back the value
                                // just read, and SalesLast02 is left alone.
                                _Supplier.BalanceLast02 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            }
                            break;
                        // Period -3 maps to the third Last pair. The stray semicolon after this
                        // case's else block is an empty statement and changes nothing.
                        case -3: // Last 3 Months
                            if (Amount < 0)
                            {
                                _Supplier.BalanceLast03 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast03 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast03 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case -4: // Last 4 Months
                            if (Amount < 0)
                            {
                                // The negation turns, for example, -12.5 into 12.5 before it is
                                // added, so fractional amounts keep their cents as Double values.
                                _Supplier.BalanceLast04 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast04 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast04 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        // Period -5 works like the other Last cases: a negative amount raises both
                        // columns, and anything else lowers only BalanceLast05.
                        case -5: // Last 5 Months 
                            if (Amount < 0)
                            {
                                _Supplier.BalanceLast05 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast05 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast05 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case -6: // Last 6 Months
                            if (Amount < 0)
                            {
                                // The balance and purchase columns are written from two
                                // independent reads. If one read failed and returned 0, the two
                                // columns are built from different bases.
                                _Supplier.BalanceLast06 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast06 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast06 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case -7: // Last 7 Months
                            if (Amount < 0)
                            {
                                // Period -7 writes the seventh Last pair. Both assignments are
                                // made before SubmitChanges, so they go out together.
                                _Supplier.BalanceLast07 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast07 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast07 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case -8: // Last 8 Months
                            if (Amount < 0)
                            {
                                // Same rule as the other Last cases, on BalanceLast08 and
                                // SalesLast08.
                                _Supplier.BalanceLast08 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast08 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast08 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case -9: // Last 9 Months
                            if (Amount < 0)
                            {
                                // Same rule as the other Last cases, on BalanceLast09 and
                                // SalesLast09.
                                _Supplier.BalanceLast09 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast09 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast09 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case -10: // Last 10 Months
                            if (Amount < 0)
                            {
                                // Same rule as the other Last cases, on BalanceLast10 and
                                // SalesLast10.
                                _Supplier.BalanceLast10 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast10 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast10 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case -11: // Last 11 Months
                            if (Amount < 0)
                            {
                                // Same rule as the other Last cases, on BalanceLast11 and
                                // SalesLast11.
                                _Supplier.BalanceLast11 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast11 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast11 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        // The -12 bucket also covers balances twelve or more months old, as its
                        // label says, not just the twelfth month.
                        case -12: // Bal 12 Months +
                            // The arithmetic is identical to the other Last cases. Only the target
                            // columns, BalanceLast12 and SalesLast12, differ.
                            if (Amount < 0)
                            {
                                _Supplier.BalanceLast12 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesLast12 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceLast12 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        // Positive periods select the This columns instead of the Last ones, with
                        // the same sign rule. For example, with BalanceThis01 at 0, posting 40
                        // stores -40, and posting -40 stores 40 in both BalanceThis01 and
                        // SalesThis01.
                        case 1: // This Month
                            if (Amount < 0)
                            {
                                // Here the period value and the column number are the same, so
                                // period 1 writes BalanceThis01 and SalesThis01.
                                _Supplier.BalanceThis01 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis01 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis01 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        // Periods 2 to 12 follow the case 1 pattern. Period n writes BalanceThis
                        // and SalesThis with the two-digit form of n.
                        case 2: // This +1
                            if (Amount < 0)
                            {
                                _Supplier.BalanceThis02 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis02 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis02 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case 3: // This +2
                            if (Amount < 0)
                            {
                                // Same rule as case 1, on BalanceThis03 and SalesThis03.
                                _Supplier.BalanceThis03 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis03 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis03 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case 4: // This + 3
                            if (Amount < 0)
                            {
                                _Supplier.BalanceThis04 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis04 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis04 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case 5: // This + 4
                            if (Amount < 0)
                            {
                                // Same rule as case 1, on BalanceThis05 and SalesThis05.
                                _Supplier.BalanceThis05 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis05 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis05 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case 6: // This + 5
                            if (Amount < 0)
                            {
                                _Supplier.BalanceThis06 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis06 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis06 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case 7: // This + 6
                            if (Amount < 0)
                            {
                                // Same rule as case 1, on BalanceThis07 and SalesThis07.
                                _Supplier.BalanceThis07 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis07 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis07 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case 8: // This + 7
                            if (Amount < 0)
                            {
                                _Supplier.BalanceThis08 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis08 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis08 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case 9: // This + 8
                            if (Amount < 0)
                            {
                                // Same rule as case 1, on BalanceThis09 and SalesThis09.
                                _Supplier.BalanceThis09 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis09 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis09 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case 10: // This + 9
                            if (Amount < 0)
                            {
                                _Supplier.BalanceThis10 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis10 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis10 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        case 11: // This + 10
                            if (Amount < 0)
                            {
                                // Same rule as case 1, on BalanceThis11 and SalesThis11.
                                _Supplier.BalanceThis11 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis11 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                _Supplier.BalanceThis11 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        // Period 12 is the highest positive bucket. No case exists for 13 or
                        // above, so such values end up in default.
                        case 12: // This + 11
                            if (Amount < 0)
                            {
                                _Supplier.BalanceThis12 = _CurrentPeriodBalanceValue + (Amount * -1);
                                _Supplier.SalesThis12 = _CurrentPeriodPurchaseValue + (Amount * -1);
                                _Context.SubmitChanges();
                            }
                            else
                            {
                                // As in every non-negative branch, only the balance column
                                // changes, and SalesThis12 keeps its stored value.
                                _Supplier.BalanceThis12 = _CurrentPeriodBalanceValue - Amount;
                                _Context.SubmitChanges();
                            };
                            break;
                        // An unmatched period never dereferences _Supplier and never calls
                        // SubmitChanges. The method returns without a change and without an
                        // exception, even when the supplier number matched no row.
                        default:
                            break;
                    }
                }
            }
            catch (Exception Ex)
            { 
                //Update Supplier Purchases Balance Failed
            }
        }
        /// <summary>
        /// Reads the stored balance for one monthly bucket as a Double. Buckets -1 to -12 read the
        /// BalanceLast columns and 1 to 12 read the BalanceThis columns. Any other period returns
        /// 0.
        /// </summary>
        public static Double GetCurrentBalancePeriodValue(String _SupplierNumber, Int32 Period)
        {
            // Stays 0 for an out-of-range period or for any error.
            Double _CurrentBalance = 0.0;
            // The catch below covers the query and the cast. Whatever fails, the method still
            // reaches the return with _CurrentBalance holding whatever it had.
            try
            {
                // Each call opens and disposes its own context, so no entity stays tracked after
                // the read. The caller receives a plain Double.
                using (MelvinixDataContext _Context = new MelvinixDataContext())
                {
                    // The case labels match the writer's switch exactly. A period added to one
                    // switch needs the same case in the other, or reads and writes would use
                    // different columns.
                    switch (Period)
                    {
                        case -1: // Last 1 Month
                            // Single throws if there is no matching supplier or more than one. The
                            // catch then returns 0, which looks the same as a real zero balance.
                            // The cast to Double throws if the column is null, and that also ends
                            // up as 0.
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast01).Single();
                            break;
                        case -2: // Last 2 Months
                            // Each later case builds the same query and changes only the projected
                            // column, here BalanceLast02.
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast02).Single();
                            break;
                        case -3: // Last 3 Months
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast03).Single();
                            break;
                        case -4: // Last 4 Months
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast04).Single();
                            break;
                        case -5: // Last 5 Months 
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast05).Single();
                            break;
                        case -6: // Last 6 Months
                            // Same query as case -1, reading BalanceLast06.
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast06).Single();
                            break;
                        case -7: // Last 7 Months
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast07).Single();
                            break;
                        case -8: // Last 8 Months
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast08).Single();
                            break;
                        case -9: // Last 9 Months
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast09).Single();
                            break;
                        case -10: // Last 10 Months
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast10).Single();
                            break;
                        case -11: // Last 11 Months
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast11).Single();
                            break;
                        // This bucket holds balances aged twelve months and over.
                        case -12: // Bal 12 Months +
                            // Same query as case -1, reading BalanceLast12.
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceLast12).Single();
                            break;
                        case 1: // This Month
                            // Positive periods read the This columns. Period 1 reads
                            // BalanceThis01, matching the column the writer updates for that
                            // period.
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis01).Single();
                            break;
                        case 2: // This +1
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis02).Single();
                            break;
                        case 3: // This +2
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis03).Single();
                            break;
                        case 4: // This + 3
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis04).Single();
                            break;
                        case 5: // This + 4
                            // Same query as case 1, reading BalanceThis05.
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis05).Single();
                            break;
                        case 6: // This + 5
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis06).Single();
                            break;
                        case 7: // This + 6
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis07).Single();
                            break;
                        case 8: // This + 7
                            // Same query as case 1, reading BalanceThis08.
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis08).Single();
                            break;
                        case 9: // This + 8
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis09).Single();
                            break;
                        case 10: // This + 9
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis10).Single();
                            break;
                        case 11: // This + 10
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis11).Single();
                            break;
                        case 12: // This + 11
                            // Same query as case 1, reading BalanceThis12, the last This column.
                            _CurrentBalance = _Context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (Double)supp.BalanceThis12).Single();
                            break;
                        // An unmatched period, including 0, runs no query at all and returns 0.
                        default:
                            break;
                    }
                }
            }
            catch (Exception Ex) 
            {
                //Supplier Balance Error
            }
            // UpdateSupplierBalancePurchases adds to or subtracts from this value directly.
            // Whatever 0 comes back here, from a missing case, a failed query or a stored zero,
            // becomes the base for the next balance written.
            return _CurrentBalance;
        }
    }
}
