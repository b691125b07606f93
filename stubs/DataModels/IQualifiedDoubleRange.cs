// Stand-in for the framework type DataModels.IQualifiedDoubleRange: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// A closed range of numbers [Minimum, Maximum].
	/// </summary>
	public interface IQualifiedDoubleRange
	{
		/// <summary>The lowest value allowed.</summary>
		double Minimum { get; }
		/// <summary>The highest value allowed.</summary>
		double Maximum { get; }
		/// <summary>Whether <paramref name="value"/> lies in the range.</summary>
		bool Contains(double value);
	}
}
