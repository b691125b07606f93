// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IParameter: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A setup parameter of a test.
	/// </summary>
	public interface IParameter
	{
		/// <summary>The parameter name.</summary>
		string Name { get; }
		/// <summary>The description (a tooltip).</summary>
		string Description { get; }
		/// <summary>Where the parameter's editor goes, and whether it is optional (extended).</summary>
		IParameterAlignment Alignment { get; }
	}
}
