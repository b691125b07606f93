// Stand-in for the framework type DataModels.QualifiedDouble: see README.md, "Stand-ins".
using System;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// A number value, copied by value.
	/// </summary>
	public struct QualifiedDouble : IQualifiedDouble
	{
		/// <summary>Creates a value.</summary>
		public QualifiedDouble(double value) : this()
		{
			this.Value = value;
		}

		/// <summary>The number.</summary>
		public double Value { get; set; }

		/// <summary>Reads a number written in the invariant culture ("1.5", "-2e-3").</summary>
		/// <exception cref="FormatException">The text is no number.</exception>
		public static QualifiedDouble Parse(string text)
		{
			return new QualifiedDouble(double.Parse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture));
		}

		/// <summary>The number in the invariant culture, round-trip precision.</summary>
		public override string ToString()
		{
			return this.Value.ToString("R", CultureInfo.InvariantCulture);
		}
	}
}
