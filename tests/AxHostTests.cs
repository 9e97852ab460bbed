/*
 * Checks the Ax wrappers of PrivoLor and ValriTo: each wrapped method throws
 * AxHost.InvalidActiveXStateException that names the method. AxMath's Advance event still works
 * through AxMathEventMulticaster, which raises it with the host as sender. The multicaster passes
 * its ref values in through the event arguments and copies the handlers' changes back out.
 */
using System.Windows.Forms;
using AxPrivoLor;
using AxValriTo;
using Xunit;

// AxMath and AxuscStatistics as Mono builds them: their ActiveX controls are never created here.
public class AxHostTests
{
    static void AssertNeedsControl(string method, System.Action call)
    {
        // ToString includes both the message and the stack trace, so the method name is found in
        // either.
        Assert.Contains(method, Assert.Throws<AxHost.InvalidActiveXStateException>(call).ToString());
    }

    [Fact]
    public void AxMathMethodsNeedTheControl()
    {
        using (var math = new AxMath())
        {
            object matrix = new double[,] { { 1 } };
            object[] values = { 1.0 };
            bool validate = true;
            AssertNeedsControl("dDeterminant", () => math.dDeterminant(ref matrix, ref validate));
            // On AxMath the values come as a ref object[], not as the params list of the Math
            // interface.
            AssertNeedsControl("afMxGenerate", () => math.afMxGenerate(1, 1, ref values));
        }
    }

    [Fact]
    public void AxuscStatisticsMethodsNeedTheControl()
    {
        using (var statistics = new AxuscStatistics())
        {
            object series = new double[] { 1, 2 };
            AssertNeedsControl("dAverage", () => statistics.dAverage(ref series));
            AssertNeedsControl("get_fT", () => statistics.get_fT(0.95f, 3));
        }
    }

    [Fact]
    public void AxMathAdvanceReachesHandlersAndReturnsTheirValues()
    {
        using (var math = new AxMath())
        {
            var multicaster = new AxMathEventMulticaster(math);
            int absolut = 3, relative = 30, calls = 0;
            // With no handler attached, the multicaster leaves 3 and 30 as they are.
            multicaster.Advance(ref absolut, ref relative);
            Assert.Equal(new[] { 3, 30 }, new[] { absolut, relative });

            __Math_AdvanceEventHandler handler = (sender, e) =>
            {
                calls++;
                Assert.Same(math, sender);
                Assert.Equal(new[] { 3, 30 }, new[] { e.lAbsolut, e.lRelative });
                e.lAbsolut = 4;
                e.lRelative = 40;
            };
            math.Advance += handler;
            multicaster.Advance(ref absolut, ref relative);
            // One call, and the handler's writes to e come back through the ref arguments as 4 and
            // 40.
            Assert.Equal(new[] { 1, 4, 40 }, new[] { calls, absolut, relative });

            math.Advance -= handler;
            multicaster.Advance(ref absolut, ref relative);
            // Once the handler is removed, the call count stays at 1.
            Assert.Equal(1, calls);
        }
    }
}
