/*
 * Provides stateless numeric helpers over arrays and sequences. Variance builds on Mean,
 * StandardDeviation builds on Variance, and InverseNormalDistribution bisects over NormInv. The
 * rest stand alone, and several are extension methods on int, double and IEnumerable<double>.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static class Statistics
    {
        /// <summary>
        /// Tracks the indices of the largest and smallest values in one pass. {3, 1, 4} gives 4 - 1
        /// = 3, a single value gives 0, and an empty array throws IndexOutOfRangeException.
        /// </summary>
        public static float Range(float[] data)
        {
            int index1 = 0;
            int index2 = 0;
            for (int index = 1; index < data.Length; ++index)
            {
                if (data[index1] < data[index])
                    index1 = index;
                if (data[index2] > data[index])
                    index2 = index;
            }
            return data[index1] - data[index2];
        }

        /// <summary>
        /// Bisects [0, 1] until the bracket is at most 0.001 wide, moving the upper end down
        /// whenever NormInv of the midpoint exceeds probability. With probability 0, NormInv(0.5)
        /// is 0, so the result settles near 0.5, and min 10 with max 20 scales that to about 15.
        /// Scaling happens only when both bounds are positive.
        /// </summary>
        public static double InverseNormalDistribution(double probability, double min, double max)
        {
            double result = 0.0;
            double low = 0.0;
            double high = 1.0;
            double precision = Math.Pow(10.0, -3.0);
            while (high - low > precision)
            {
                result = (low + high) / 2.0;
                if (EldaRia.Statistics.NormInv(result) > probability)
                    high = result;
                else
                    low = result;
            }
            if (max > 0.0 && min > 0.0)
                result = result * (max - min) + min;
            return result;
        }

        public static double NormInv(double probability)
        {
            double q;
            // Inputs at or below 0 and at or above 1 are clamped to the edges of the central
            // region, so the logarithms below never see 0.
            if (probability <= 0.0)
                probability = 0.02425;
            if (probability >= 1.0)
                probability = 0.97575;
            double result = 0.0;
            // Below 0.02425 a tail formula in sqrt(-2 ln p) is used. Up to 0.97575 a rational
            // formula in p - 0.5 applies, and above that the lower-tail formula is mirrored with 1
            // - p and a flipped sign. NormInv(0.5) is 0 because the central formula is multiplied
            // by p - 0.5.
            if (probability < 0.02425)
            {
                q = Math.Sqrt(-2.0 * Math.Log(probability));
                result = (((((-0.00778489400243029 * q + -0.322396458041136) * q + -2.40075827716184) * q + -2.54973253934373) * q + 4.37466414146497) * q + 2.93816398269878) / ((((0.00778469570904146 * q + 0.32246712907004) * q + 2.445134137143) * q + 3.75440866190742) * q + 1.0);
            }
            else if (probability <= 0.97575)
            {
                q = probability - 0.5;
                double r = q * q;
                result = (((((-39.6968302866538 * r + 220.946098424521) * r + -275.928510446969) * r + 138.357751867269) * r + -30.6647980661472) * r + 2.50662827745924) * q / (((((-54.4760987982241 * r + 161.585836858041) * r + -155.698979859887) * r + 66.8013118877197) * r + -13.2806815528857) * r + 1.0);
            }
            else
            {
                if (probability >= 1.0)
                    return result;
                q = Math.Sqrt(-2.0 * Math.Log(1.0 - probability));
                result = -(((((-0.00778489400243029 * q + -0.322396458041136) * q + -2.40075827716184) * q + -2.54973253934373) * q + 4.37466414146497) * q + 2.93816398269878) / ((((0.00778469570904146 * q + 0.32246712907004) * q + 2.445134137143) * q + 3.75440866190742) * q + 1.0);
            }
            return result;
        }

        /// <summary>
        /// Shifts and scales the standard result: with mean 100 and sigma 15, probability 0.5 gives
        /// 100.
        /// </summary>
        public static double NormInv(double probability, double mean, double sigma)
        {
            double num = EldaRia.Statistics.NormInv(probability);
            return sigma*num + mean;
        }

        /// <summary>
        /// Any x of 1 or less, including 0 and negatives, gives 1, and 5 gives 120; results beyond
        /// 12! do not fit in an int.
        /// </summary>
        public static int Factorial(this int x)
        {
            if (x > 1)
                return x * EldaRia.Statistics.Factorial(x - 1);
            return 1;
        }

        private static double Interpolate(this double a, double b, double remainder)
        {
            return (b - a) * remainder;
        }

        /// <summary>
        /// Divides by the count, not the count minus one: {2, 4} has mean 3 and gives (1 + 1) / 2 =
        /// 1. Copying to a list first enumerates the source only once, and an empty sequence makes
        /// Average throw InvalidOperationException.
        /// </summary>
        public static double Variance(this IEnumerable<double> list)
        {
           List<double> values = list.ToList();
            double mean = EldaRia.Statistics.Mean(values);
            return values.Sum(number => Math.Pow(number - mean, 2.0)) / values.Count;
        }

        public static double StandardDeviation(this IEnumerable<double> list)
        {
            return Math.Sqrt(EldaRia.Statistics.Variance(list));
        }

        public static double Mean(this IEnumerable<double> list)
        {
            return Enumerable.Average(list);
        }

        /// <summary>
        /// Sorts the inclusive range leftIndex..rightIndex in place around its middle element, then
        /// recurses on each side; call it with 0 and Length - 1. Null elements or an empty array
        /// throw.
        /// </summary>
        public static void QuickSort(IComparable[] sortArray, int leftIndex, int rightIndex)
        {
            int i = leftIndex;
            int j = rightIndex;
            IComparable pivot = sortArray[(leftIndex + rightIndex) / 2];
            while (i <= j)
            {
                while (sortArray[i].CompareTo(pivot) < 0)
                    ++i;
                for (; sortArray[j].CompareTo(pivot) > 0; --j)
                {
                }
                if (i <= j)
                {
                    IComparable temp = sortArray[i];
                    sortArray[i] = sortArray[j];
                    sortArray[j] = temp;
                    ++i;
                    --j;
                }
            }
            if (leftIndex < j)
                EldaRia.Statistics.QuickSort(sortArray, leftIndex, j);
            if (i >= rightIndex)
                return;
            EldaRia.Statistics.QuickSort(sortArray, i, rightIndex);
        }
    }
}
