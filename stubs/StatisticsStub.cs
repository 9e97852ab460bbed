// Stand-in for ValriTo's uscStatistics ActiveX control, which cannot be had here (there is no COM
// under Mono). It implements the project's own ValriTo.uscStatistics and computes the statistics of
// the series it is given; MathNet.Numerics does the sums and the distributions. The type library
// marks the real control as licensed; the project holds no licence check, and this stand-in neither
// makes a key nor checks one.
using System;
using MathNet.Numerics.Distributions;
using MathNet.Numerics.Statistics;
using ValriTo;

namespace Stubs
{
    public class StatisticsStub : uscStatistics
    {
        /// <summary>
        /// A 1-D array of numbers as a series; a missing or empty one raises an ArgumentException.
        /// </summary>
        private static double[] Series(object value)
        {
            var source = value as Array;
            if (source == null || source.Length == 0) throw new ArgumentException("The series is empty.");
            var series = new double[source.Length];
            int i = 0;
            foreach (object item in source) series[i++] = Numbers.Value(item, false);
            return series;
        }

        private static void Pair(object a, object b, out double[] first, out double[] second)
        {
            first = Series(a);
            second = Series(b);
            if (first.Length != second.Length) throw new ArgumentException("The two series have different lengths, " + first.Length + " and " + second.Length + ".");
        }

        /// <summary>
        /// The autocovariance at that lag, divided by n.
        /// </summary>
        private static double Autocov(double[] x, int lag)
        {
            double mean = x.Mean(), sum = 0;
            for (int t = 0; t + lag < x.Length; t++) sum += (x[t] - mean) * (x[t + lag] - mean);
            return sum / x.Length;
        }

        public double dAutocov(ref int lLag, ref object afMemory)
        {
            return Autocov(Series(afMemory), lLag);
        }

        /// <summary>
        /// Repaints the real control; the stand-in draws nothing.
        /// </summary>
        public void Refresh() { }

        public float get_fN(float fLambdaGamma)
        {
            return (float)Normal.CDF(0, 1, fLambdaGamma);
        }

        public float get_fT(float fGamma, int lDegree)
        {
            return (float)StudentT.InvCDF(0, 1, lDegree, fGamma);
        }

        /// <summary>
        /// The Yule-Walker system of an AR(lP) model: lP rows of autocorrelations, the right-hand
        /// side as last column.
        /// </summary>
        public object adARMatrixGenerate(ref int lP, ref object afMemory)
        {
            double[] x = Series(afMemory);
            double variance = Autocov(x, 0);
            var correlation = new double[lP + 1];
            for (int lag = 0; lag <= lP; lag++) correlation[lag] = Autocov(x, lag) / variance;
            var system = new double[lP, lP + 1];
            for (int i = 0; i < lP; i++)
            {
                for (int j = 0; j < lP; j++) system[i, j] = correlation[System.Math.Abs(i - j)];
                system[i, lP] = correlation[i + 1];
            }
            return system;
        }

        public double dTheilInequality(ref object afMemoryOrigin, ref object afMemoryForecast)
        {
            double[] origin, forecast;
            Pair(afMemoryOrigin, afMemoryForecast, out origin, out forecast);
            double error = 0, forecastSquares = 0, originSquares = 0;
            for (int i = 0; i < origin.Length; i++)
            {
                error += (forecast[i] - origin[i]) * (forecast[i] - origin[i]);
                forecastSquares += forecast[i] * forecast[i];
                originSquares += origin[i] * origin[i];
            }
            int n = origin.Length;
            return System.Math.Sqrt(error / n) / (System.Math.Sqrt(forecastSquares / n) + System.Math.Sqrt(originSquares / n));
        }

        public double dDeterminationMeasurement(ref object afMemoryA, ref object afMemoryB)
        {
            double[] a, b;
            Pair(afMemoryA, afMemoryB, out a, out b);
            double r = Correlation.Pearson(a, b);
            return r * r;
        }

        public double dCovariance(ref object afMemoryA, ref object afMemoryB)
        {
            double[] a, b;
            Pair(afMemoryA, afMemoryB, out a, out b);
            return a.PopulationCovariance(b);
        }

        public double dVariance(ref object afMemory)
        {
            return Series(afMemory).PopulationVariance();
        }

        public double dAverage(ref object afMemory)
        {
            return Series(afMemory).Mean();
        }

        /// <summary>
        /// The share of periods without shortfall: values that are not negative.
        /// </summary>
        public double dServiceDegree(ref object afMemory)
        {
            double[] x = Series(afMemory);
            return (double)Array.FindAll(x, value => value >= 0).Length / x.Length;
        }
    }
}
