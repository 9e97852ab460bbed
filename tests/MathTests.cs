/*
 * Tests PrivoLor.Math with a MathStub behind it. The tests cover matrix building and block
 * selection, determinants, reduction and equation solving, and small number helpers. They also
 * cover argument checks that apply only while validate is true. The event tests count handler
 * calls around adEquationSystemSolve and dDeterminant, which fire Advance once per eliminated
 * column. They check that subscribing, unsubscribing and disposing a provider add and remove sinks
 * one at a time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using PrivoLor;
using Stubs;
using Xunit;

// PrivoLor.Math with the stand-in behind it; its events go through the project's __Math_EventProvider.
public class MathTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a fresh stub with no handlers
    /// left over and validate back at true.
    /// </summary>
    private readonly PrivoLor.Math math = new MathStub();
    private bool validate = true;

    [Fact]
    public void BuildsMatrices()
    {
        // Values fill row by row, giving [1 2; 3 4] and the column [5; 6].
        object left = math.afMxGenerate(2, 2, 1, 2, 3, 4), right = math.afMxGenerate(2, 1, 5, 6);
        Assert.Equal(new double[,] { { 1, 2 }, { 3, 4 } }, left);
        Assert.Equal(new double[,] { { 1, 2, 5 }, { 3, 4, 6 } }, math.afMxCPlus(ref left, ref right, ref validate));
        object bottom = new double[,] { { 7, 8 } };
        Assert.Equal(new double[,] { { 1, 2 }, { 3, 4 }, { 7, 8 } }, math.afMxRPlus(ref left, ref bottom, ref validate));

        // Indices count from the source's lower bound, here 1.
        var source = Array.CreateInstance(typeof(int), new[] { 3, 3 }, new[] { 1, 1 });
        for (int i = 1; i <= 3; i++) for (int j = 1; j <= 3; j++) source.SetValue(10 * i + j, i, j);
        object block = source;
        int top = 2, leftColumn = 1, rows = 2, columns = 2;
        // Top 2 minus lower bound 1 is index 1, and left 1 is index 0, so the 2 × 2 block covers
        // rows 2–3 and columns 1–2 of the source: 21, 22 / 31, 32.
        Assert.Equal(new double[,] { { 21, 22 }, { 31, 32 } }, math.vMxSelection(ref block, ref top, ref leftColumn, ref rows, ref columns, ref validate));
    }

    [Fact]
    public void DoesLinearAlgebra()
    {
        object m = new double[,] { { 2, 1, 3 }, { 0, 4, 1 }, { 1, 0, 2 } };
        // The cofactor expansion gives 2·(8 − 0) − 1·(0 − 1) + 3·(0 − 4) = 5. The check uses 9
        // decimal places because elimination divides by pivots.
        Assert.Equal(5, math.dDeterminant(ref m, ref validate), 9);
        int row = 1, column = 0;
        // With lower bound 0, row 1 and column 0 are the second row and first column; dropping
        // them leaves [1 3; 0 2].
        Assert.Equal(new double[,] { { 1, 3 }, { 0, 2 } }, math.afSubdeterminant(ref m, ref row, ref column, ref validate));

        object reducible = new double[,] { { 1, 2, 3 }, { 2, 4, 7 } };
        // Column 0 swaps in the pivot 2, which leaves [1 2 3.5; 0 0 −0.5]. Column 1 has no pivot
        // left. Column 2 pivots −0.5, which clears the 3.5 above it.
        Assert.Equal(new double[,] { { 1, 2, 0 }, { 0, 0, 1 } }, math.adMxReduce(ref reducible));

        // x + y = 3, x - y = 1
        object system = new double[,] { { 1, 1, 3 }, { 1, -1, 1 } };
        // From x + y = 3 and x − y = 1 follow x = 2 and y = 1.
        Assert.Equal(new double[] { 2, 1 }, (double[])math.adEquationSystemSolve(ref system, ref validate));
    }

    [Fact]
    public void DoesNumbers()
    {
        int five = 5;
        // 2·3·4·5 = 120.
        Assert.Equal(120, math.lFaculty(ref five));
        object a = 2.5, b = 7;
        // The boxed argument itself is returned, not a converted copy, which is why Assert.Same
        // works; 7 and 2.5 are compared as doubles.
        Assert.Same(b, math.vMax(ref a, ref b, ref validate));
        Assert.Same(a, math.vMin(ref a, ref b, ref validate));
    }

    [Fact]
    public void ReportsProgressWhileSolving()
    {
        var seen = new List<int[]>();
        // Two columns make Report pass 1, 50 and then 2, 100; this handler turns the percent into
        // −50 and −100.
        __Math_AdvanceEventHandler first = (ref int absolut, ref int relative) => relative = -relative;
        __Math_AdvanceEventHandler second = (ref int absolut, ref int relative) => seen.Add(new[] { absolut, relative });
        math.Advance += first;
        math.Advance += second;
        object system = new double[,] { { 1, 1, 3 }, { 1, -1, 1 } };
        math.adEquationSystemSolve(ref system, ref validate);
        // Steps done and percent done; the second handler is given what the first wrote back.
        Assert.Equal(new[] { new[] { 1, -50 }, new[] { 2, -100 } }, seen);

        math.Advance -= first;
        math.Advance -= second;
        math.adEquationSystemSolve(ref system, ref validate);
        // With both handlers removed, the second solve adds nothing to seen.
        Assert.Equal(2, seen.Count);
    }

    [Fact]
    public void ValidatesOnlyWhenAsked()
    {
        object notSquare = new double[,] { { 1, 2, 3 }, { 4, 5, 6 } };
        Assert.Contains("not square", Assert.Throws<ArgumentException>(() => math.dDeterminant(ref notSquare, ref validate)).Message);
        object text = "many", one = 1;
        // A string's type code lies outside the numeric range from SByte to Decimal.
        Assert.Contains("not a number", Assert.Throws<ArgumentException>(() => math.vMax(ref text, ref one, ref validate)).Message);
        object wide = new double[,] { { 1 } }, tall = new double[,] { { 1 }, { 2 } };
        // One row beside two rows cannot be joined.
        Assert.Contains("rows", Assert.Throws<ArgumentException>(() => math.afMxCPlus(ref wide, ref tall, ref validate)).Message);
        object source = new double[,] { { 1, 2 }, { 3, 4 } };
        int top = 1, left = 1, rows = 2, columns = 1;
        // Row 1 plus 2 rows reaches past the 2 rows of the source.
        Assert.Contains("outside", Assert.Throws<ArgumentException>(() => math.vMxSelection(ref source, ref top, ref left, ref rows, ref columns, ref validate)).Message);
        object singular = new double[,] { { 1, 2, 3 }, { 2, 4, 6 } };
        // The second row is twice the first, so column 1 has no pivot and elimination returns a
        // determinant of 0.
        Assert.Contains("singular", Assert.Throws<ArgumentException>(() => math.adEquationSystemSolve(ref singular, ref validate)).Message);

        validate = false;
        // Without validation the singular system still yields one value per row, read from the
        // last column.
        Assert.Equal(2, ((double[])math.adEquationSystemSolve(ref singular, ref validate)).Length);
        // Unvalidated, a 2 × 3 matrix is eliminated over its first 2 columns. The swap for pivot 4
        // gives −1, then −4, and the second pivot 0.75 gives −3, which is det [1 2; 4 5].
        Assert.Equal(-3, math.dDeterminant(ref notSquare, ref validate), 9);
    }

    [Fact]
    public void EventProviderAdvisesOneSinkPerHandler()
    {
        int firstCalls = 0, secondCalls = 0;
        __Math_AdvanceEventHandler first = (ref int a, ref int r) => firstCalls++;
        __Math_AdvanceEventHandler second = (ref int a, ref int r) => secondCalls++;
        object one = new double[,] { { 2 } };
        // A 1 × 1 matrix fires exactly one Advance per call.
        Action step = () => math.dDeterminant(ref one, ref validate);

        math.Advance += first;
        math.Advance += second;
        step();
        Assert.Equal(new[] { 1, 1 }, new[] { firstCalls, secondCalls });
        math.Advance -= first;
        step();
        // After first is removed, only second is still counted.
        Assert.Equal(new[] { 1, 2 }, new[] { firstCalls, secondCalls });

        // Removing the last drops the connection point; the next subscription finds it again.
        math.Advance -= second;
        math.Advance += first;
        step();
        Assert.Equal(new[] { 2, 2 }, new[] { firstCalls, secondCalls });

        // The same handler added twice is removed once per removal.
        math.Advance += first;
        step();
        math.Advance -= first;
        step();
        math.Advance -= first;
        step();
        // First is subscribed twice: 2 + 2 = 4, then one removal gives 5, and the second removal
        // adds nothing.
        Assert.Equal(5, firstCalls);
    }

    [Fact]
    public void EventProviderDisposeUnadvisesAll()
    {
        var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(__Math_Event), typeof(ComEventInterfaceAttribute));
        // Built the same way as the stub's own provider, but it is a second, separate provider on
        // the same stub.
        var provider = (__Math_Event)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { math }, null);
        int calls = 0;
        provider.Advance += (ref int a, ref int r) => calls++;
        provider.Advance += (ref int a, ref int r) => calls++;
        ((IDisposable)provider).Dispose();
        ((IDisposable)provider).Dispose();
        object one = new double[,] { { 2 } };
        // Dispose has unadvised both sinks, so this Advance reaches neither of them. The second
        // Dispose found the connection point null and returned.
        math.dDeterminant(ref one, ref validate);
        Assert.Equal(0, calls);
    }
}
