// Stand-in for the framework type DataModels.QualifiedDoubleTable: see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// A rectangular table of numbers (rows x columns): the whole value of a vector or a waveform.
	/// As text, cells are separated by ',' and rows by ';' or a line break: "0, 1; 0.5, 2".
	/// </summary>
	public class QualifiedDoubleTable
	{
		#region Fields

		private readonly double[,] cells;

		#endregion

		#region Constructors

		/// <summary>Creates a table of zeros.</summary>
		public QualifiedDoubleTable(int rows, int columns)
		{
			if (rows < 0 || columns < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			this.cells = new double[rows, columns];
		}

		/// <summary>Creates a table from rows of equal length.</summary>
		/// <exception cref="ArgumentException">The rows differ in length.</exception>
		public QualifiedDoubleTable(double[][] rows)
			: this(rows.Length, rows.Length == 0 ? 0 : rows[0].Length)
		{
			for (int r = 0; r < rows.Length; r++)
			{
				if (rows[r].Length != this.ColumnCount)
				{
					throw new ArgumentException("All rows of a table must have the same number of cells.");
				}
				for (int c = 0; c < rows[r].Length; c++)
				{
					this.cells[r, c] = rows[r][c];
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>The number of rows.</summary>
		public int RowCount
		{
			get { return this.cells.GetLength(0); }
		}

		/// <summary>The number of columns.</summary>
		public int ColumnCount
		{
			get { return this.cells.GetLength(1); }
		}

		/// <summary>One cell.</summary>
		public double this[int row, int column]
		{
			get { return this.cells[row, column]; }
			set { this.cells[row, column] = value; }
		}

		#endregion

		#region Methods

		/// <summary>A copy of one row.</summary>
		public double[] GetRow(int row)
		{
			double[] result = new double[this.ColumnCount];
			for (int c = 0; c < result.Length; c++)
			{
				result[c] = this.cells[row, c];
			}
			return result;
		}

		/// <summary>A copy of the table.</summary>
		public QualifiedDoubleTable Clone()
		{
			QualifiedDoubleTable copy = new QualifiedDoubleTable(this.RowCount, this.ColumnCount);
			Array.Copy(this.cells, copy.cells, this.cells.Length);
			return copy;
		}

		/// <summary>Reads a table from text: cells separated by ',', rows by ';' or line breaks; empty rows are skipped.</summary>
		/// <exception cref="FormatException">A cell is no number or the rows differ in length.</exception>
		public static QualifiedDoubleTable Parse(string text)
		{
			List<double[]> rows = new List<double[]>();
			foreach (string line in (text ?? string.Empty).Split(new char[] { ';', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (line.Trim().Length == 0)
				{
					continue;
				}
				string[] parts = line.Split(',');
				double[] row = new double[parts.Length];
				for (int i = 0; i < parts.Length; i++)
				{
					row[i] = double.Parse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
				}
				if (rows.Count > 0 && rows[0].Length != row.Length)
				{
					throw new FormatException("All rows of a table must have the same number of cells.");
				}
				rows.Add(row);
			}
			return new QualifiedDoubleTable(rows.ToArray());
		}

		/// <summary>One row as text: "1, 2.5".</summary>
		public string RowToString(int row)
		{
			string[] parts = new string[this.ColumnCount];
			for (int c = 0; c < parts.Length; c++)
			{
				parts[c] = this.cells[row, c].ToString("R", CultureInfo.InvariantCulture);
			}
			return string.Join(", ", parts);
		}

		/// <summary>The table as text: "1, 2; 3, 4".</summary>
		public override string ToString()
		{
			string[] rows = new string[this.RowCount];
			for (int r = 0; r < rows.Length; r++)
			{
				rows[r] = this.RowToString(r);
			}
			return string.Join("; ", rows);
		}

		#endregion
	}
}
