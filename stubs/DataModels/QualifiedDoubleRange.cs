// Stand-in for a framework type of DataModels (a range of numbers): see README.md, "Stand-ins".
using System;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// A closed range of numbers; <see cref="Unbounded"/> accepts every number.
	/// </summary>
	public class QualifiedDoubleRange : IQualifiedDoubleRange
	{
		/// <summary>The range of all numbers.</summary>
		public static readonly QualifiedDoubleRange Unbounded = new QualifiedDoubleRange(double.NegativeInfinity, double.PositiveInfinity);

		/// <summary>Creates the range [minimum, maximum].</summary>
		public QualifiedDoubleRange(double minimum, double maximum)
		{
			this.Minimum = minimum;
			this.Maximum = maximum;
		}

		/// <summary>The lowest value allowed.</summary>
		public double Minimum { get; private set; }

		/// <summary>The highest value allowed.</summary>
		public double Maximum { get; private set; }

		/// <summary>Whether <paramref name="value"/> lies in the range.</summary>
		public bool Contains(double value)
		{
			return value >= this.Minimum && value <= this.Maximum;
		}

		/// <summary>"[min, max]" in the invariant culture.</summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "[{0}, {1}]", this.Minimum, this.Maximum);
		}
	}
}
