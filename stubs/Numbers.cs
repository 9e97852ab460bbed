// Part of the stand-ins for the COM components: reads the numbers, series and matrices they are
// passed as object.
using System;

namespace Stubs
{
    internal static class Numbers
    {
        /// <summary>
        /// The value as a double. When validating, anything but a number raises an ArgumentException.
        /// </summary>
        public static double Value(object value, bool validate)
        {
            TypeCode code = Convert.GetTypeCode(value);
            if (validate && (code < TypeCode.SByte || code > TypeCode.Decimal)) throw new ArgumentException("'" + value + "' is not a number.");
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// A 2-D array of numbers as a matrix of doubles, its rows and columns counted from 0.
        /// </summary>
        public static double[,] Matrix(object value, bool validate)
        {
            var source = value as Array;
            if (validate && (source == null || source.Rank != 2)) throw new ArgumentException("A matrix must be a 2-D array.");
            int rows = source.GetLength(0), columns = source.GetLength(1), top = source.GetLowerBound(0), left = source.GetLowerBound(1);
            var m = new double[rows, columns];
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++) m[i, j] = Value(source.GetValue(top + i, left + j), validate);
            }
            return m;
        }

        public static void Square(double[,] m)
        {
            if (m.GetLength(0) != m.GetLength(1)) throw new ArgumentException("The matrix of " + m.GetLength(0) + " x " + m.GetLength(1) + " is not square.");
        }
    }
}
