/*
 * Computes a stock service level by feeding lead time and gross margin into a closed-form z-score
 * and a normal-distribution approximation. It also reads the minimum mark-up and bulk-discount
 * settings from the first InventoryParameters row, opening a new data context for each call and
 * disposing it when the call ends.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        #region Optimal Stock Level Tools


        public static double ComputeServicelevel(double LeadTime, double GrossMargin)
        {

            // z = sqrt(2*ln(GM*own/LT/hs/sqrt(2*pi)))
            System.Double GM3 = 0;
            GM3 = GrossMargin * 3;
            System.Double LeadTimeFraction;
            // The lead time is divided by 30 and then by 365, so LeadTime 30 gives 1/365, about
            // 0.00274.
            LeadTimeFraction = LeadTime / 30 / 365;
            System.Double Ratio;
            System.Double constant = 2.50662827;
            // 2.50662827 is sqrt(2*pi). If GM3 / LeadTimeFraction / constant is at most 1, its log is zero or
            // negative and Math.Sqrt returns NaN, so the service level comes back as NaN. A
            // LeadTime of 0 makes LeadTimeFraction zero and the ratio infinite, which gives NORMSDIST(infinity)
            // = 1.
            Ratio = GM3 / LeadTimeFraction / constant;

            // With GrossMargin 0.1 and LeadTime 30, the ratio is 0.3 × 365 / 2.5066, about 43.68.
            // Its log is about 3.777, so z is sqrt(7.554), about 2.75, and the service level is
            // about 0.997.
            return NORMSDIST(Math.Sqrt(2 * Math.Log(Ratio)));
        }



        /*Normsdist(x) returms the values od =normsdist*/
        public static double NORMSDIST(double z)
        {
            double N;
            double sign = 1;
            // erf is evaluated on the absolute value, and the sign then restores symmetry, so
            // NORMSDIST(-z) equals 1 - NORMSDIST(z).
            if (z < 0)
                sign = -1;
            N = 0.5 * (1 + sign * erf(Math.Abs(z) / Math.Sqrt(2)));
            return N;
        }
        private static double erf(double x)
        {
            // constants
            double a1 = 0.254829592;
            double a2 = -0.284496736;
            double a3 = 1.421413741;
            double a4 = -1.453152027;
            double a5 = 1.061405429;
            double p = 0.3275911;

            // The rational approximation holds only for non-negative x, so x is forced
            // non-negative here.
            x = Math.Abs(x);

            // A&S formula 7.1.26
            double t = 1.0 / (1.0 + p * x);
            double y = 1.0 - (((((a5 * t + a4) * t) + a3) * t + a2) * t + a1) * t * Math.Exp(-x * x);

            return y;
        }


        #endregion




        #region EasyProcure



        //:Minimum Mark-Up
        public static bool IsMinMUEnabled()
        {
            
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Only the first row is read, and an empty table yields false.
                    return db.InventoryParameters.Select(IP => IP.EnableMinMarkUp).FirstOrDefault();
                    
                }
            }
            catch (Exception)
            {

                // The catch rethrows with the stack trace intact and adds no handling.
                throw;
            }
        }

        public static double GetMinMU()
        {
            double result = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Single throws when the table has zero rows or more than one, whereas the
                    // flag readers fall back to false.
                    result = db.InventoryParameters.Select(IP => IP.MinMarkUpPerc).Single();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        #region User Fields

        // :Bulk Discounting
        public static bool IsBulkDiscEnabled()
        {
            
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The UserFieldB1 column acts as the bulk-discount switch, and it reads as
                    // false when there are no rows.
                    return db.InventoryParameters.Select(IP => IP.UserFieldB1).FirstOrDefault();
                    
                }
            }
            catch (Exception)
            {

                throw;
            }
        }



        #endregion

        #endregion

        #region Get Branch Codes
        #endregion

        #region GTB Ammo Check

        #endregion

        #region Add-Delete A Code




        #endregion
    }
}
