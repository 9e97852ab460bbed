// Stand-in for GalvaTec's MatrixShow COM component, which cannot be had here (there is no COM under
// Mono). It implements the project's own GalvaTec.MatrixShow: it keeps the matrix, rows and columns
// counted from 0, and shows it in a Windows Forms grid.
using System;
using System.Windows.Forms;
using GalvaTec;

namespace Stubs
{
    public class MatrixShowStub : MatrixShow
    {
        private double[,] matrix = new double[0, 0];

        public virtual void _VtblGap7_482() { }

        /// <summary>
        /// Opens a window with the matrix in a grid, one cell per value; returns when it is closed.
        /// </summary>
        public void Show()
        {
            int rows = matrix.GetLength(0), columns = matrix.GetLength(1);
            using (var form = new Form { Text = "MatrixShow", Width = 120 + 100 * columns, Height = 80 + 24 * rows })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, ColumnCount = columns };
                if (columns > 0) grid.RowCount = rows;
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < columns; j++) grid[j, i].Value = matrix[i, j];
                }
                form.Controls.Add(grid);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Stores one cell, growing the matrix to hold it.
        /// </summary>
        public void SetadMatrix(int lRow, int lColumn, double dData)
        {
            int rows = matrix.GetLength(0), columns = matrix.GetLength(1);
            if (lRow >= rows || lColumn >= columns)
            {
                var grown = new double[System.Math.Max(rows, lRow + 1), System.Math.Max(columns, lColumn + 1)];
                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < columns; j++) grown[i, j] = matrix[i, j];
                }
                matrix = grown;
            }
            matrix[lRow, lColumn] = dData;
        }

        public double adMatrix(int lRow, int lColumn)
        {
            if (lRow < 0 || lColumn < 0 || lRow >= matrix.GetLength(0) || lColumn >= matrix.GetLength(1))
            {
                throw new ArgumentException("Row " + lRow + ", column " + lColumn + " is outside the matrix of " + matrix.GetLength(0) + " x " + matrix.GetLength(1) + ".");
            }
            return matrix[lRow, lColumn];
        }

        /// <summary>
        /// Takes a whole 2-D array of numbers as the matrix.
        /// </summary>
        public void Assign(ref object adMatrix)
        {
            matrix = Numbers.Matrix(adMatrix, true);
        }
    }
}
