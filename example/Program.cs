// The example: uses the five parts as a client program would, with the stand-ins from stubs/ in
// place of the COM components, which cannot be had here.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxPrivoLor;
using AxValriTo;
using Stubs;

static class Program
{
    /// <summary>
    /// AxHost and the Windows Forms dialog at the end expect the main thread to be a
    /// single-threaded apartment.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Kept as MathStub as well as through the interface, because its connection point is
        // needed below to feed AxMath.
        var component = new MathStub();
        PrivoLor.Math math = component;
        bool validate = true;
        // Values are read row by row into [2 1 3; 0 4 1; 1 0 2], whose determinant is 2·8 − 1·(−1)
        // + 3·(−4) = 5.
        object matrix = math.afMxGenerate(3, 3, 2, 1, 3, 0, 4, 1, 1, 0, 2);
        Console.WriteLine("PrivoLor: determinant of [2 1 3; 0 4 1; 1 0 2] = " + math.dDeterminant(ref matrix, ref validate));
        object right = math.afMxGenerate(3, 1, 13, 11, 7);
        // Appends the column 13, 11, 7 to make the 3 × 4 augmented system, since
        // adEquationSystemSolve needs n rows and n + 1 columns.
        object system = math.afMxCPlus(ref matrix, ref right, ref validate);
        PrivoLor.__Math_AdvanceEventHandler progress = (ref int absolut, ref int relative) => Console.WriteLine("  Advance: step " + absolut + ", " + relative + "%");
        math.Advance += progress;
        // One Advance per eliminated column prints steps 1, 2 and 3 at 33, 66 and 100 percent
        // (integer division). The exact solution is 1, 2, 3.
        var solution = (double[])math.adEquationSystemSolve(ref system, ref validate);
        math.Advance -= progress;
        Console.WriteLine("  solution with right-hand side 13, 11, 7: " + string.Join(", ", solution));

        ValriTo.uscStatistics statistics = new StatisticsStub();
        object sales = new double[] { 12, 15, 11, 14, 18, 16, 13, 17, 20, 18, 15, 19 };
        object advertising = new double[] { 3, 4, 2, 4, 6, 5, 3, 5, 7, 6, 4, 6 };
        Console.WriteLine("ValriTo: sales average " + statistics.dAverage(ref sales) + ", variance " + statistics.dVariance(ref sales)
            + ", determination measurement with advertising " + statistics.dDeterminationMeasurement(ref sales, ref advertising).ToString("0.000"));
        int order = 2;
        // Gives the 2 × 3 Yule-Walker system with the right-hand side last, so Math can solve it
        // directly.
        object ar = statistics.adARMatrixGenerate(ref order, ref sales);
        Console.WriteLine("  AR(2) coefficients of sales: " + string.Join(", ", Array.ConvertAll((double[])math.adEquationSystemSolve(ref ar, ref validate), c => c.ToString("0.000"))));

        using (var axMath = new AxMath())
        {
            // The part AxHost's ConnectionPointCookie plays on Windows, which Mono does not implement.
            Guid events = typeof(PrivoLor.__Math).GUID;
            UCOMIConnectionPoint point;
            int cookie;
            // Only the __Math interface ID is accepted here; any other ID throws a COMException.
            component.FindConnectionPoint(ref events, out point);
            // The multicaster becomes a sink of the stub, so every Advance of the stub raises
            // axMath.Advance; the cookie identifies this sink for Unadvise.
            point.Advise(new AxMathEventMulticaster(axMath), out cookie);
            axMath.Advance += (sender, e) => Console.WriteLine("  AxMath.Advance from " + sender.GetType().Name + ": step " + e.lAbsolut + ", " + e.lRelative + "%");
            Console.WriteLine("AxPrivoLor: the same system solved again, its Advance events through AxMath");
            math.adEquationSystemSolve(ref system, ref validate);
            // Removes the sink while axMath still exists; the stub throws a COMException for a
            // cookie it does not hold.
            point.Unadvise(cookie);
        }
        using (var axStatistics = new AxuscStatistics())
        {
            try
            {
                // No control exists under Mono, so this throws InvalidActiveXStateException
                // instead of returning an average.
                axStatistics.dAverage(ref sales);
            }
            catch (AxHost.InvalidActiveXStateException e)
            {
                Console.WriteLine("AxValriTo: AxuscStatistics has no ActiveX control under Mono: " + e);
            }
        }

        GalvaTec.MatrixShow show = new MatrixShowStub();
        // Reduction leaves the identity on the left and the solution in the last column.
        object solved = math.adMxReduce(ref system);
        show.Assign(ref solved);
        Console.WriteLine("GalvaTec: showing the solved system; close its window to end.");
        // ShowDialog blocks until the window is closed, so Main ends only after that.
        show.Show();
    }
}
