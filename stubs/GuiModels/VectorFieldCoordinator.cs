// Stand-in for the framework's vector field coordinator (GuiModels; the module never names its type): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Binds a text box to a vector proxy. The table is shown and typed as text, cells separated by ',' and rows by
	/// ';' ("1, 2, 3; 4, 5, 6"; a cell may carry a unit prefix and the unit, "1.5m"). A table whose number of rows or
	/// columns or any of whose cells lies outside its range is refused. Unless <see cref="GridOnly"/>, the name of one of
	/// the proxy's named items chooses that item instead of a table, and is shown while it is chosen.
	/// </summary>
	public class VectorFieldCoordinator : TextFieldCoordinator, IKeypadCoordinator
	{
		#region Fields

		private IVectorProxy proxy;
		private bool gridEditable = true;
		private bool gridOnly;

		#endregion

		/// <summary>Binds the coordinator to a text box.</summary>
		public VectorFieldCoordinator(Control field) : base(field)
		{
		}

		#region Properties

		/// <summary>The proxy; setting it shows its value.</summary>
		public IVectorProxy Proxy
		{
			get { return this.proxy; }
			set
			{
				this.proxy = value;
				this.Bind(value);
			}
		}

		/// <summary>Whether a table may be typed (otherwise only a named item may be chosen).</summary>
		public bool GridEditable
		{
			get { return this.gridEditable; }
			set { this.gridEditable = value; }
		}

		/// <summary>Whether only the table is the value (named items are neither shown nor chosen).</summary>
		public bool GridOnly
		{
			get { return this.gridOnly; }
			set
			{
				this.gridOnly = value;
				this.ShowValue();
			}
		}

		#endregion

		#region TextFieldCoordinator members

		/// <summary>The chosen item's name, else the table as text (empty for none).</summary>
		protected override string ReadValue()
		{
			IDescriptor item = this.gridOnly ? null : this.proxy.FieldValue;
			if (item != null && !string.IsNullOrEmpty(item.Name))
			{
				return item.Name;
			}
			QualifiedDoubleTable data = this.proxy.Data;
			return data != null ? data.ToString() : string.Empty;
		}

		/// <summary>Chooses the named item of that name, or reads the text as a table, checks it and stores it.</summary>
		protected override void WriteValue(string text)
		{
			IDescriptorSet items = this.gridOnly ? null : this.proxy.FieldValues;
			for (int i = 0; items != null && i < items.Count; i++)
			{
				if (items[i].Name == text.Trim())
				{
					this.proxy.FieldValue = items[i];
					return;
				}
			}
			if (!this.gridEditable)
			{
				throw new ArgumentException("The table cannot be edited here.");
			}
			string unit = this.proxy.CellUnit;
			QualifiedDoubleTable table = ParseTable(text, unit);
			CheckSize("rows", table.RowCount, this.proxy.Dimension1Range);
			CheckSize("columns", table.ColumnCount, this.proxy.Dimension2Range);
			IQualifiedDoubleRange range = this.proxy.Range;
			for (int r = 0; range != null && r < table.RowCount; r++)
			{
				for (int c = 0; c < table.ColumnCount; c++)
				{
					if (!range.Contains(table[r, c]))
					{
						throw new ArgumentException("The value " + NumericFieldCoordinator.Format(table[r, c], unit) + " is out of range ("
							+ NumericFieldCoordinator.Format(range.Minimum, unit) + " to " + NumericFieldCoordinator.Format(range.Maximum, unit) + ").");
					}
				}
			}
			if (!this.gridOnly && this.proxy.FieldValue != null)
			{
				this.proxy.FieldValue = null;
			}
			this.proxy.Data = table;
		}

		#endregion

		#region Tables as text

		/// <summary>
		/// Reads a table: cells separated by ',', rows by ';' or line breaks, blank rows skipped; each cell a number that
		/// may carry a unit prefix and the unit. Throws a FormatException for a cell that is no number or rows of unequal length.
		/// </summary>
		internal static QualifiedDoubleTable ParseTable(string text, string unit)
		{
			List<double[]> rows = new List<double[]>();
			foreach (string line in text.Split(new char[] { ';', '\n', '\r' }))
			{
				if (line.Trim().Length == 0)
				{
					continue;
				}
				string[] cells = line.Split(',');
				double[] row = new double[cells.Length];
				for (int i = 0; i < cells.Length; i++)
				{
					row[i] = NumericFieldCoordinator.Parse(cells[i], unit);
				}
				if (rows.Count > 0 && row.Length != rows[0].Length)
				{
					throw new FormatException("Every row must have " + rows[0].Length + " values.");
				}
				rows.Add(row);
			}
			return new QualifiedDoubleTable(rows.ToArray());
		}

		/// <summary>Refuses a number of rows or columns outside its range.</summary>
		private static void CheckSize(string what, int count, IQualifiedDoubleRange range)
		{
			if (range != null && !range.Contains(count))
			{
				throw new ArgumentException("The number of " + what + " (" + count + ") is out of range (" + range.Minimum + " to " + range.Maximum + ").");
			}
		}

		#endregion
	}
}
