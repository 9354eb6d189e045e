using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    /// <summary>
    /// Static helpers for forecasting, spread, normal-distribution values, quartiles, median, mode
    /// and sorting; none of them keep state between calls.
    /// </summary>
    public static class Statistics
    {
        /// <summary>
        /// Fits a least-squares line through the paired points and evaluates it at x = 30, whatever
        /// the inputs; for x = {1,2,3} and y = {2,4,6} the slope is 2, the intercept 0 and the
        /// result 60.
        /// </summary>
        public static double Forcast(double[] xVal, double[] yVal)
        {
            double xValSum = 0, yValSum = 0, intercept,
                  SumBiasXSquared = 0, SumBiasXY = 0;

            double[] x = xVal;
            double[] y = yVal;

            // The x and y means are taken over their own lengths, but the bias loop below indexes
            // x by y.Length, so y must not be longer than x.
            for (int i = 0; i < x.Length; i++)
            {
                xValSum += x[i];
            }

            xValSum = xValSum / (x.Length);

            for (int i = 0; i < y.Length; i++)
            {
                yValSum += y[i];
            }

            yValSum = yValSum / (y.Length);

            for (int i = 0; i < y.Length; i++)
            {
                SumBiasXY += (x[i] - xValSum) * (y[i] - yValSum);
                SumBiasXSquared += Math.Pow(x[i] - xValSum, 2);

            }

            // When every x value is equal the squared-bias sum is zero, and the slope comes out as
            // NaN or infinity rather than an exception.
            double gradient = SumBiasXY / SumBiasXSquared;
            intercept = yValSum - gradient * xValSum;
            double newXVal = 30;
            return intercept + gradient * newXVal;
        }

        /// <summary>
        /// Walks the array once, tracking the index of the largest and the smallest value; an empty
        /// array throws on the final read, and a single element gives zero.
        /// </summary>
        public static float Range(float[] data)
        {
            int maxIndex = 0;
            int minIndex = 0;

            for (int i = 1; i < data.Length; ++i)
            {
                if (data[maxIndex] < data[i]) 
                    maxIndex = i;
                if (data[minIndex] > data[i]) 
                    minIndex = i;
            }

            return data[maxIndex] - data[minIndex];
        }

        /// <summary>
        /// Bisects on [0, 1] until the interval is narrower than 0.001, moving the upper bound down
        /// whenever NormalDistribution(midpoint, 0, 1) exceeds the requested probability.
        /// </summary>
        public static double InverseNormalDistribution(double probability, double min, double max)
        {
            double result = 0;
            double low = 0, high = 1;
            double precision = Math.Pow(10, -3);

            while (high - low > precision)
            {
                result = (low + high) / 2;
                if (NormalDistribution(result, 0, 1) > probability)
                {
                    high = result;
                }
                else
                {
                    low = result;
                }
            }

            // The result is rescaled into [min, max] only when both bounds are positive; with
            // either bound zero or negative the raw value in [0, 1] is returned.
            if (max > 0 && min > 0)
            {
                result = result * (max - min) + min;
            }

            return result;
        }

        /// <summary>
        /// Cumulative normal probability at x, found by standardising to z and using one of three
        /// rational approximations chosen by the size of |z|.
        /// </summary>
        public static double NormalDistribution(double x, double mean, double sigma)
        {
            int i;
            double ltemp, p, Ntmp, Dtmp, z, q;

            double z_i = (x - mean) / sigma;

            double zabs = Math.Abs(z_i);

            double[] cephes_p = new double[]{2.2352520354606837,161.02823106855587,1067.6894854603709,
                                            18154.98125334356, 6.568233791820745e-02};

            double[] cephes_q = new double[] {47.202581904688245,976.0985517377767,
                              10260.932208618979, 45507.78933502673};

            double[] cephes_p2 = new double[] {3.9894151208813466e-01,8.883149794388377,
            9.350665613217785e+01,5.972702763948002e+02,2.4945375852903726e+03,6.848190450536283e+03,
            1.1602651437647350e+04,9842.714838383978, 1.0765576773720192e-8};

            double[] cephes_q2 = new double[] {22.266688044328117,
                              235.387901782625,
                              1519.3775994075547,
                              6485.558298266761,
                              18615.571640885097,
                              34900.95272114598,
                              38912.00328609327,
                              19685.429676859992};

            double[] cephes_p3 = new double[] {2.1589853405795699e-1,1.274011611602473639e-1,
                                               2.224527787064980572e-2,1.421619193227893466e-3,
                                               2.911287495116879293e-5,2.307344176494017471e-2};

            double[] cephes_q3 = new double[] {1.28426009614491121e0,4.68238212480865118e-1,
                                             6.59881378689285515e-2,3.78239633202758244e-3,
                                             7.29751555083966205e-5};

            // Central band: the odd series in z is added to 0.5, so z = 0 gives exactly 0.5.
            if (zabs <= 0.66291)
            {
                z = 0.0;

                // Below double.Epsilon the square is left at zero.
                if (zabs > double.Epsilon)
                    z = z_i * z_i;

                Ntmp = cephes_p[4] * z;
                Dtmp = z;

                for (i = 0; i < 3; ++i)
                {
                    Ntmp = (Ntmp + cephes_p[i]) * z;
                    Dtmp = (Dtmp + cephes_q[i]) * z;
                }

                ltemp = z_i * (Ntmp + cephes_p[3]) / (Dtmp + cephes_q[3]);

                ltemp = 0.5 + ltemp;
            }
            else if (zabs <= 5.656854248)
            {
                Ntmp = cephes_p2[8] * zabs;
                Dtmp = zabs;
                for (i = 0; i < 7; ++i)
                {
                    Ntmp = (Ntmp + cephes_p2[i]) * zabs;
                    Dtmp = (Dtmp + cephes_q2[i]) * zabs;
                }
                ltemp = (Ntmp + cephes_p2[7]) / (Dtmp + cephes_q2[7]);

                // The exponent is split at a multiple of 1/1.6 so that exp(-z²/2) is the product
                // of two smaller factors; for |z| = 2.0 the split point is 1.875 and delta is
                // 0.484375.
                z = Math.Floor(zabs * 1.6) / 1.6;
                double delta = (zabs - z) * (zabs + z);

                ltemp =
                  Math.Exp(-(z * z * 0.5)) * Math.Exp(-(delta * 0.5)) * ltemp;
                q = 1.0 - ltemp;
                if (z_i > 0.0)
                {
                    ltemp = q;
                }
            }
            else
            {
                p = 1 / (z_i * z_i);
                Ntmp = cephes_p3[5] * p;
                Dtmp = p;

                for (i = 0; i < 4; i++)
                {

                    Ntmp = (Ntmp + cephes_p3[i]) * p;
                    Dtmp = (Dtmp + cephes_q3[i]) * p;
                }

                ltemp = p * (Ntmp + cephes_p3[4]) / (Dtmp + cephes_q3[4]);

                ltemp = (0.3989422804014327e0 - ltemp) / zabs;

                z = Math.Floor(z_i * 1.6) / 1.6;
                double delta = (z_i - z) * (z_i + z);

                ltemp =
                  Math.Exp(-(z * z * 0.5)) * Math.Exp(-(delta * 0.5)) * ltemp;
                q = 1.0 - ltemp;
                if (z_i > 0.0)
                {
                    ltemp = q;
                }

            }

            // Results too small to represent are flushed to zero so the caller never sees a
            // subnormal value.
            if (ltemp < double.Epsilon)
                ltemp = 0.0;

            return ltemp;
        }

        /// <summary>
        /// Returns the standard-normal quantile for a probability, using separate rational fits for
        /// the lower tail, the centre and the upper tail.
        /// </summary>
        public static double NormInv(double probability)
        {
            double result;

            // Probabilities at or below 0 and at or above 1 are clamped to the tail boundaries, so
            // Math.Log is never given zero; the final branch is therefore unreachable.
            if (probability <= 0.0)
                probability = 0.02425;

            if (probability >= 1.0)
                probability = 0.97575;

            if (probability < 0.02425)
            {
                //somwhere on the left hand side
                result = Math.Sqrt(-2 * Math.Log(probability));
                result = (((((-0.00778489400243029 * result + -0.322396458041136) * result +
                    -2.40075827716184) * result + -2.54973253934373) * result +
                    4.37466414146497) * result + 2.93816398269878) /
                    ((((0.00778469570904146 * result + 0.32246712907004) * result +
                    2.445134137143) * result + 3.75440866190742) * result + 1.0);
            }
            else if (probability <= 0.97575)
            {
                //somewhere central or near right tail
                var temp = probability - 0.5;
                var temp2 = temp * temp;
                result = (((((-39.6968302866538 * temp2 + 220.946098424521) * temp2 +
                    -275.928510446969) * temp2 + 138.357751867269) * temp2 +
                    -30.6647980661472) * temp2 + 2.50662827745924) * temp /
                    (((((-54.4760987982241 * temp2 + 161.585836858041) * temp2 +
                    -155.698979859887) * temp2 + 66.8013118877197) * temp2 +
                    -13.2806815528857) * temp2 + 1.0);
            }
            else if (probability < 1.0)
            {
                //somewhere at the far right tail
                result = Math.Sqrt(-2 * Math.Log(1 - probability));
                result = -(((((-0.00778489400243029 * result + -0.322396458041136) * result +
                    -2.40075827716184) * result + -2.54973253934373) * result +
                    4.37466414146497) * result + 2.93816398269878) /
                    ((((0.00778469570904146 * result + 0.32246712907004) * result +
                    2.445134137143) * result + 3.75440866190742) * result + 1.0);
            }
            else
            {
                //edge case
                result = 0.0;
            }
            return result;
        }

        /// <summary>
        /// Scales the standard quantile onto a normal distribution with the given mean and sigma.
        /// </summary>
        public static double NormInv(double probability, double mean, double sigma)
        {
            double result = NormInv(probability);
            return (sigma * result + mean);
        }

        /// <summary>
        /// Computes C(n, k)·p^k·(1−p)^(n−k) with int factorials, which overflow beyond 12!, so
        /// trials must stay at 12 or fewer for the combination to be right.
        /// </summary>
        public static double BinomialProbability(int trials, double successProbability, int successes)
        {
            var comb = Factorial(trials) / (Factorial(trials - successes) * Factorial(successes));
            return comb * Math.Pow(successProbability, successes) *
                         Math.Pow(1 - successProbability, trials - successes);
        }

        /// <summary>
        /// Recursive; every value of 1 or less, negatives included, returns 1.
        /// </summary>
        public static int Factorial(this int x)
        {
            return x <= 1 ? 1 : x * Factorial(x - 1);
        }

        public static double LowerQuartile(this IOrderedEnumerable<double> list)
        {
            return GetQuartile(list, 0.25);
        }

        public static double UpperQuartile(this IOrderedEnumerable<double> list)
        {
            return GetQuartile(list, 0.75);
        }

        public static double MiddleQuartile(this IOrderedEnumerable<double> list)
        {
            return GetQuartile(list, 0.5);
        }

        public static double InterQuartileRange(this IOrderedEnumerable<double> list)
        {
            return UpperQuartile(list) - LowerQuartile(list);
        }

        /// <summary>
        /// The position is quartile·(n+1), 1-based, and is shifted down by one for ElementAt; for n
        /// = 7 and 0.25 the position is 2, giving element index 1 with no interpolation.
        /// </summary>
        private static double GetQuartile(IOrderedEnumerable<double> list, double quartile)
        {
            var position = quartile * (list.Count() + 1);
            var remainder = position % 1;
            position = Math.Floor(position) - 1;
            // A fractional position interpolates between the two neighbours; for n = 4 and 0.25
            // the position is 1.25, so the result lies a quarter of the way from element 0 to
            // element 1.
            if (remainder.Equals(0))
            {
                // Positions before the first element or past the last one, as with very short
                // lists, make ElementAt throw.
                return list.ElementAt((int)position);
            }
            else
            {
                var val1 = list.ElementAt((int)position);
                var val2 = list.ElementAt((int)position + 1);
                var interpolation = val1.Interpolate(val2, remainder);
                return val1 + interpolation;
            }
        }

        private static double Interpolate(this double a, double b, double remainder)
        {
            return (b - a) * remainder;
        }

        /// <summary>
        /// Population variance, dividing by n rather than n−1; an empty list throws from Average.
        /// </summary>
        public static double Variance(this IEnumerable<double> list)
        {
            var values = list.ToList();
            var mean = values.Mean();
            var deviations = values.Sum(number => Math.Pow(number - mean, 2));
            return deviations / (values.Count);
        }

        public static double StandardDeviation(this IEnumerable<double> list)
        {
            return Math.Sqrt(list.Variance());
        }

        public static double Mean(this IEnumerable<double> list)
        {
            return list.Average();
        }

        /// <summary>
        /// Sorts a copy, so the caller's order is left alone; an even count averages the two middle
        /// values, and for 5 items 2.5 rounds up to 3, selecting index 2.
        /// </summary>
        public static double Median(this IEnumerable<double> list)
        {
            var numbersArr = list.OrderBy(numbers => numbers).ToList();

            int count = numbersArr.Count();
            double median;

            if (count % 2 == 0)
            {
                int temp = count / 2;

                median = (numbersArr.ElementAt(temp - 1) + numbersArr.ElementAt(temp)) / 2.0;
            }
            else
            {
                double temp = count / 2.0;
                temp = Math.Round(temp, MidpointRounding.AwayFromZero);

                median = numbersArr.ElementAt((int)(temp - 1));
            }

            return median;
        }

       /// <summary>
       /// Returns every value that ties for the highest count, and returns nothing when no value
       /// repeats; an empty input throws from Max.
       /// </summary>
       public static IEnumerable<double> Modes(this IEnumerable<double> list)
        {
            var groups = list.GroupBy(values => values)
                .Select(valueCluster =>
                    new
                    {
                        Value = valueCluster.Key,
                        Occurrence = valueCluster.Count()
                    }).ToList();
            var maxOccurrence = groups.Max(g => g.Occurrence);
            return groups.Where(x => x.Occurrence == maxOccurrence && maxOccurrence > 1).Select(x => x.Value);
        }

        /// <summary>
        /// Bayes' rule: P(A|B) = P(A)P(B|A) / (P(A)P(B|A) + (1−P(A))(1−pNotA)), so the third
        /// argument enters as its complement.
        /// </summary>
        public static double ConditionalProbability(double pA, double pBa, double pNotA)
        {

            return (pA * pBa) / ((pA * pBa) + (1 - pA) * (1 - pNotA));
        }

        /// <summary>
        /// Hoare-style in-place quicksort over the inclusive range [leftIndex, rightIndex], using
        /// the middle element as pivot; elements must not be null.
        /// </summary>
        public static void QuickSort(IComparable[] sortArray, int leftIndex, int rightIndex)
        {
            var i = leftIndex;
            var j = rightIndex;
            IComparable pivot = sortArray[(leftIndex + rightIndex) / 2];
            while (i <= j)
            {
                while (sortArray[i].CompareTo(pivot) < 0)
                {
                    i++;
                }
                while (sortArray[j].CompareTo(pivot) > 0)
                {
                    j--;
                }
                // After a swap both cursors step past the swapped pair, so each sub-range that is
                // recursed into is strictly smaller than the current one.
                if (i <= j)
                {
                    IComparable temp = sortArray[i];
                    sortArray[i] = sortArray[j];
                    sortArray[j] = temp;
                    i++;
                    j--;
                }
            }
            if (leftIndex < j)
                QuickSort(sortArray, leftIndex, j);
            if (i < rightIndex)
                QuickSort(sortArray, i, rightIndex);
        }

    }
}
