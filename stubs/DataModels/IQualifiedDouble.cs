// Stand-in for the framework type DataModels.IQualifiedDouble: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// A number value (a setup value, a typical value, a layout position).
	/// </summary>
	public interface IQualifiedDouble
	{
		/// <summary>The number.</summary>
		double Value { get; }
	}
}
