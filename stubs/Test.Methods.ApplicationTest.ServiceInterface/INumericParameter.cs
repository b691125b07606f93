// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.INumericParameter: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A number parameter.
	/// </summary>
	public interface INumericParameter : IParameter
	{
		/// <summary>The value.</summary>
		/// <exception cref="ArgumentOutOfRangeException">Set: the value is out of the parameter's range.</exception>
		QualifiedDouble Value { get; set; }
		/// <summary>The value as a script expression ("" for none).</summary>
		string ValueScript { get; set; }
		/// <summary>Typical values offered for choice.</summary>
		IQualifiedDouble[] Typicals { get; }
		/// <summary>The unit; ToString() gives it as text.</summary>
		object Unit { get; }
	}
}
