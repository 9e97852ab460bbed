// Stand-in for PrivoLor's Math COM server, which cannot be had here (there is no COM under Mono).
// It implements the project's own PrivoLor.Math and does the matrix and number work itself. Its
// Advance event goes through the project's __Math_EventProvider, as the runtime's would for the
// real component, and it is its own connection point for the __Math sinks.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using PrivoLor;

namespace Stubs
{
    public class MathStub : PrivoLor.Math, UCOMIConnectionPointContainer, UCOMIConnectionPoint
    {
        private readonly SortedList<int, __Math> sinks = new SortedList<int, __Math>();
        private int lastCookie;
        private __Math_Event eventProvider;

        public virtual void _VtblGap7_482() { }

        public event __Math_AdvanceEventHandler Advance
        {
            add { EventProvider().Advance += value; }
            remove { EventProvider().Advance -= value; }
        }

        /// <summary>
        /// What the runtime does for a COM object's event: the provider that [ComEventInterface]
        /// names, with this object as its connection point container.
        /// </summary>
        private __Math_Event EventProvider()
        {
            if (eventProvider == null)
            {
                var events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(__Math_Event), typeof(ComEventInterfaceAttribute));
                eventProvider = (__Math_Event)Activator.CreateInstance(events.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
            }
            return eventProvider;
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(__Math).GUID)
            {
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        /// <summary>
        /// A sink that is not a __Math makes this cast throw InvalidCastException in this stub,
        /// whereas a COM connection point refuses such a sink with a failure code that .NET sees as
        /// a COMException.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (__Math)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
            {
                throw new COMException("No sink is advised with cookie " + dwCookie, unchecked((int)0x80040200));
            }
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        /// <summary>
        /// GetConnectionInterface and GetConnectionPointContainer throw in this stub, whereas a COM
        /// connection point answers them with the interface ID it serves and the container that
        /// handed it out.
        /// </summary>
        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
        public void EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotImplementedException(); }

        /// <summary>
        /// Calls Advance on every advised sink with the steps done and the percent done. All sinks
        /// are handed the same two variables, so each gets what the one before it wrote.
        /// </summary>
        private void Report(int step, int steps)
        {
            int absolut = step, relative = step * 100 / steps;
            foreach (__Math sink in new List<__Math>(sinks.Values))
            {
                sink.Advance(ref absolut, ref relative);
            }
        }

        /// <summary>
        /// Gauss-Jordan elimination of the first columns of m, in place, with one Advance per
        /// column. Returns the determinant of that part: the product of the pivots, its sign
        /// flipped by every row swap; 0 when a column has no pivot.
        /// </summary>
        private double Eliminate(double[,] m, int columns)
        {
            int rows = m.GetLength(0), width = m.GetLength(1), row = 0;
            double determinant = 1, tolerance = 0;
            foreach (double value in m)
            {
                tolerance = System.Math.Max(tolerance, System.Math.Abs(value) * 1e-12);
            }
            for (int column = 0; column < columns; column++)
            {
                int pivot = row;
                for (int i = row + 1; i < rows; i++)
                {
                    if (System.Math.Abs(m[i, column]) > System.Math.Abs(m[pivot, column])) pivot = i;
                }
                if (row < rows && System.Math.Abs(m[pivot, column]) > tolerance)
                {
                    if (pivot != row)
                    {
                        for (int j = 0; j < width; j++) { double swap = m[row, j]; m[row, j] = m[pivot, j]; m[pivot, j] = swap; }
                        determinant = -determinant;
                    }
                    double divisor = m[row, column];
                    determinant *= divisor;
                    for (int j = 0; j < width; j++) m[row, j] /= divisor;
                    for (int i = 0; i < rows; i++)
                    {
                        double factor = m[i, column];
                        if (i == row || factor == 0) continue;
                        for (int j = 0; j < width; j++) m[i, j] -= factor * m[row, j];
                    }
                    row++;
                }
                else
                {
                    determinant = 0;
                }
                Report(column + 1, columns);
            }
            return determinant;
        }

        public object adMxReduce(ref object afMemory)
        {
            double[,] m = Numbers.Matrix(afMemory, false);
            Eliminate(m, m.GetLength(1));
            return m;
        }

        public int lFaculty(ref int lValue)
        {
            int faculty = 1;
            for (int i = 2; i <= lValue; i++) faculty *= i;
            return faculty;
        }

        public object adEquationSystemSolve(ref object afSystem, ref bool bValidate)
        {
            double[,] m = Numbers.Matrix(afSystem, bValidate);
            int n = m.GetLength(0);
            if (bValidate && m.GetLength(1) != n + 1) throw new ArgumentException("An equation system of " + n + " rows needs " + (n + 1) + " columns, not " + m.GetLength(1) + ".");
            if (Eliminate(m, n) == 0 && bValidate) throw new ArgumentException("The equation system is singular.");
            var solution = new double[n];
            for (int i = 0; i < n; i++) solution[i] = m[i, n];
            return solution;
        }

        public object vMax(ref object vValue1, ref object vValue2, ref bool bValidate)
        {
            return Numbers.Value(vValue1, bValidate) >= Numbers.Value(vValue2, bValidate) ? vValue1 : vValue2;
        }

        public object vMin(ref object vValue1, ref object vValue2, ref bool bValidate)
        {
            return Numbers.Value(vValue1, bValidate) <= Numbers.Value(vValue2, bValidate) ? vValue1 : vValue2;
        }

        public object afMxCPlus(ref object afMatrixLeft, ref object afMatrixRight, ref bool bValidate)
        {
            double[,] left = Numbers.Matrix(afMatrixLeft, bValidate), right = Numbers.Matrix(afMatrixRight, bValidate);
            int rows = left.GetLength(0), leftColumns = left.GetLength(1), columns = leftColumns + right.GetLength(1);
            if (bValidate && right.GetLength(0) != rows) throw new ArgumentException("The matrices joined side by side have different numbers of rows.");
            var result = new double[rows, columns];
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++) result[i, j] = j < leftColumns ? left[i, j] : right[i, j - leftColumns];
            }
            return result;
        }

        public object afMxRPlus(ref object afMatrixTop, ref object afMatrixBottom, ref bool bValidate)
        {
            double[,] top = Numbers.Matrix(afMatrixTop, bValidate), bottom = Numbers.Matrix(afMatrixBottom, bValidate);
            int topRows = top.GetLength(0), rows = topRows + bottom.GetLength(0), columns = top.GetLength(1);
            if (bValidate && bottom.GetLength(1) != columns) throw new ArgumentException("The matrices joined one under the other have different numbers of columns.");
            var result = new double[rows, columns];
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++) result[i, j] = i < topRows ? top[i, j] : bottom[i - topRows, j];
            }
            return result;
        }

        public object vMxSelection(ref object vMXSource, ref int lTop, ref int lLeft, ref int lRows, ref int lColumns, ref bool bValidate)
        {
            double[,] source = Numbers.Matrix(vMXSource, bValidate);
            int top = lTop - ((Array)vMXSource).GetLowerBound(0), left = lLeft - ((Array)vMXSource).GetLowerBound(1);
            if (bValidate && (top < 0 || left < 0 || lRows < 0 || lColumns < 0 || top + lRows > source.GetLength(0) || left + lColumns > source.GetLength(1)))
            {
                throw new ArgumentException("The block of " + lRows + " x " + lColumns + " at row " + lTop + ", column " + lLeft + " is outside the source.");
            }
            var result = new double[lRows, lColumns];
            for (int i = 0; i < lRows; i++)
            {
                for (int j = 0; j < lColumns; j++) result[i, j] = source[top + i, left + j];
            }
            return result;
        }

        public object afMxGenerate(int lRows, int lColumns, params object[] fValues)
        {
            var result = new double[lRows, lColumns];
            for (int i = 0; i < lRows; i++)
            {
                for (int j = 0; j < lColumns; j++) result[i, j] = Convert.ToDouble(fValues[i * lColumns + j]);
            }
            return result;
        }

        public object afSubdeterminant(ref object afMatrix, ref int lRow, ref int lColumn, ref bool bValidate)
        {
            double[,] m = Numbers.Matrix(afMatrix, bValidate);
            int n = m.GetLength(0), row = lRow - ((Array)afMatrix).GetLowerBound(0), column = lColumn - ((Array)afMatrix).GetLowerBound(1);
            if (bValidate) Numbers.Square(m);
            if (bValidate && (row < 0 || row >= n || column < 0 || column >= n)) throw new ArgumentException("Row " + lRow + " or column " + lColumn + " is outside the matrix.");
            var result = new double[n - 1, m.GetLength(1) - 1];
            for (int i = 0; i < n - 1; i++)
            {
                for (int j = 0; j < result.GetLength(1); j++) result[i, j] = m[i < row ? i : i + 1, j < column ? j : j + 1];
            }
            return result;
        }

        public double dDeterminant(ref object afMatrix, ref bool bValidate)
        {
            double[,] m = Numbers.Matrix(afMatrix, bValidate);
            if (bValidate) Numbers.Square(m);
            return Eliminate(m, m.GetLength(0));
        }
    }
}
