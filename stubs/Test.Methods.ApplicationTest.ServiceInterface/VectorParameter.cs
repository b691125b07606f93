// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Xml.Linq;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A table-of-numbers parameter (kind "vector"): the table as &lt;Value&gt; with one
	/// &lt;Row&gt;0, 0.5, 1&lt;/Row&gt; a row, the range of each cell as &lt;Range&gt;, the
	/// allowed row and column counts as &lt;Rows min max/&gt; and &lt;Columns min max/&gt;,
	/// named choices as &lt;Options&gt; and the chosen one (if any) as &lt;Choice&gt;.
	/// </summary>
	public class VectorParameter : Parameter, IVectorParameter
	{
		#region Fields

		private QualifiedDoubleTable table = new QualifiedDoubleTable(0, 0);
		private DescriptorSet values = new DescriptorSet();
		private IDescriptor value;

		#endregion

		#region Constructors

		/// <summary>Creates an empty table with no limits.</summary>
		public VectorParameter()
		{
			this.Range = QualifiedDoubleRange.Unbounded;
			this.Dimension1Range = new QualifiedDoubleRange(0, double.PositiveInfinity);
			this.Dimension2Range = new QualifiedDoubleRange(0, double.PositiveInfinity);
		}

		#endregion

		#region Properties

		/// <summary>"vector".</summary>
		public override string Kind
		{
			get { return "vector"; }
		}

		/// <summary>The chosen named choice, or null.</summary>
		/// <exception cref="ArgumentOutOfRangeException">Set: not in <see cref="Values"/>.</exception>
		public IDescriptor Value
		{
			get { return this.value; }
			set { this.value = this.Choose(this.values, value); }
		}

		/// <summary>The named choices.</summary>
		public IDescriptorSet Values
		{
			get { return this.values; }
		}

		/// <summary>The range of each cell.</summary>
		public IQualifiedDoubleRange Range { get; private set; }

		/// <summary>The range of the number of rows.</summary>
		public IQualifiedDoubleRange Dimension1Range { get; private set; }

		/// <summary>The range of the number of columns.</summary>
		public IQualifiedDoubleRange Dimension2Range { get; private set; }

		object IVectorParameter.Unit
		{
			get { return this.Unit; }
		}

		#endregion

		#region Methods

		/// <summary>A copy of the table.</summary>
		public QualifiedDoubleTable GetValue()
		{
			return this.table.Clone();
		}

		/// <summary>Replaces the table after checking its size and cells.</summary>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">The row or column count or a cell is out of range.</exception>
		public void SetValue(QualifiedDoubleTable value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (!this.Dimension1Range.Contains(value.RowCount))
			{
				throw new ArgumentOutOfRangeException("value", value.RowCount + " rows are out of the range " + this.Dimension1Range + " of " + this.Name + ".");
			}
			if (value.RowCount > 0 && !this.Dimension2Range.Contains(value.ColumnCount))
			{
				throw new ArgumentOutOfRangeException("value", value.ColumnCount + " columns are out of the range " + this.Dimension2Range + " of " + this.Name + ".");
			}
			for (int r = 0; r < value.RowCount; r++)
			{
				for (int c = 0; c < value.ColumnCount; c++)
				{
					if (!this.Range.Contains(value[r, c]))
					{
						throw new ArgumentOutOfRangeException("value", DefinitionXml.Format(value[r, c]) + " is out of the range " + this.Range + " of " + this.Name + ".");
					}
				}
			}
			this.table = value.Clone();
		}

		/// <summary>Reads Value (the table), Range, Rows, Columns, Options and Choice.</summary>
		protected override void ReadValue(XElement element)
		{
			this.Range = ReadRange(element, "Range", double.NegativeInfinity, double.PositiveInfinity);
			this.Dimension1Range = ReadRange(element, "Rows", 0, double.PositiveInfinity);
			this.Dimension2Range = ReadRange(element, "Columns", 0, double.PositiveInfinity);
			this.table = ReadTable(element);
			this.values = new DescriptorSet(ReadOptions(element));
			int index = this.values.IndexOf(new Descriptor(DefinitionXml.Text(element, "Choice", string.Empty).Trim()));
			this.value = index >= 0 ? this.values[index] : null;
		}

		/// <summary>Writes Value, Range, Rows, Columns, Options and Choice.</summary>
		protected override void WriteValue(XElement element)
		{
			WriteTable(element, this.table);
			WriteRange(element, "Range", this.Range);
			WriteRange(element, "Rows", this.Dimension1Range);
			WriteRange(element, "Columns", this.Dimension2Range);
			WriteOptions(element, this.values);
			if (this.value != null)
			{
				element.Add(new XElement("Choice", this.value.Name));
			}
		}

		#endregion
	}
}
