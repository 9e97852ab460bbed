/*
 * xUnit tests check ValriTo.uscStatistics and GalvaTec.MatrixShow through the classes in Stubs.
 * They cover one-series measures, two-series comparisons, distribution values, solving an AR(2)
 * system with MathStub's solver, matrix cell storage and the rejection of bad input. Series go in
 * as object by ref, since the interface methods take them that way.
 */
using System;
using Stubs;
using Xunit;

// ValriTo.uscStatistics and GalvaTec.MatrixShow with the stand-ins behind them.
public class StatisticsTests
{
    private readonly ValriTo.uscStatistics statistics = new StatisticsStub();

    [Fact]
    public void DescribesOneSeries()
    {
        object series = new[] { 2, -1, 4, 3 };
        int lag = 1;
        // Mean (2 - 1 + 4 + 3) / 4 = 2. The deviations 0, -3, 2, 1 square to 14, and 14 / 4 = 3.5,
        // so the variance divides by n.
        Assert.Equal(2, statistics.dAverage(ref series), 9);
        Assert.Equal(3.5, statistics.dVariance(ref series), 9);
        // ((0)(-3) + (-3)(2) + (2)(1)) / 4
        Assert.Equal(-1, statistics.dAutocov(ref lag, ref series), 9);
        Assert.Equal(0.75, statistics.dServiceDegree(ref series), 9);
    }

    [Fact]
    public void ComparesTwoSeries()
    {
        object a = new double[] { 1, 2, 3 }, b = new double[] { 2, 4, 5 };
        // Means are 2 and 11/3, and the deviation products are 5/3 + 0 + 4/3 = 3; 3 / 3 gives a
        // covariance of 1.
        Assert.Equal(1, statistics.dCovariance(ref a, ref b), 9);
        // cov^2 / (var a * var b)
        Assert.Equal(1.0 / (2.0 / 3 * 14.0 / 9), statistics.dDeterminationMeasurement(ref a, ref b), 9);
        // The root mean squared difference is sqrt((1 + 4 + 4) / 3) = sqrt 3, divided by the root
        // mean squares sqrt(45/3) and sqrt(14/3).
        Assert.Equal(Math.Sqrt(3) / (Math.Sqrt(15) + Math.Sqrt(14.0 / 3)), statistics.dTheilInequality(ref a, ref b), 9);
    }

    [Fact]
    public void GivesDistributionValues()
    {
        // The precision argument 3 compares rounded to three decimals: the normal CDF at 1.96 and
        // the t quantile at 0.975 with 10 degrees of freedom.
        Assert.Equal(0.975, statistics.get_fN(1.96f), 3);
        Assert.Equal(2.228, statistics.get_fT(0.975f, 10), 3);
    }

    [Fact]
    public void ArSystemSolvesToTheSeriesCoefficients()
    {
        var random = new Random(7);
        var x = new double[20000];
        // AR(2) with coefficients 0.5 and -0.3 and uniform noise in [-0.5, 0.5). A fixed seed
        // keeps each run the same.
        for (int t = 2; t < x.Length; t++) x[t] = 0.5 * x[t - 1] - 0.3 * x[t - 2] + random.NextDouble() - 0.5;
        object series = x;
        int order = 2;
        object system = statistics.adARMatrixGenerate(ref order, ref series);
        bool validate = true;
        var coefficients = (double[])new MathStub().adEquationSystemSolve(ref system, ref validate);
        // One decimal of tolerance allows for sampling error in the estimate.
        Assert.Equal(0.5, coefficients[0], 1);
        Assert.Equal(-0.3, coefficients[1], 1);
    }

    [Fact]
    public void MatrixShowKeepsCells()
    {
        GalvaTec.MatrixShow show = new MatrixShowStub();
        show.SetadMatrix(1, 2, 7.5);
        show.SetadMatrix(0, 0, 1);
        // A cell never set reads as 0.
        Assert.Equal(new[] { 1, 0, 7.5 }, new[] { show.adMatrix(0, 0), show.adMatrix(0, 1), show.adMatrix(1, 2) });
        object grid = new[,] { { 1, 2 }, { 3, 4 } };
        show.Assign(ref grid);
        Assert.Equal(4, show.adMatrix(1, 1));
    }

    [Fact]
    public void RejectsWhatDoesNotFit()
    {
        object empty = new double[0], three = new double[] { 1, 2, 3 }, two = new double[] { 1, 2 };
        Assert.Contains("empty", Assert.Throws<ArgumentException>(() => statistics.dAverage(ref empty)).Message);
        Assert.Contains("different lengths", Assert.Throws<ArgumentException>(() => statistics.dCovariance(ref three, ref two)).Message);
        GalvaTec.MatrixShow show = new MatrixShowStub();
        show.SetadMatrix(1, 1, 1);
        Assert.Contains("outside", Assert.Throws<ArgumentException>(() => show.adMatrix(2, 0)).Message);
    }
}
