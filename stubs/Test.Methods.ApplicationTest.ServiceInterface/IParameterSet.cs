// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IParameterSet: see README.md, "Stand-ins".
using System;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// An ordered set of parameters with the diagram drawn behind their editors.
	/// </summary>
	public interface IParameterSet
	{
		/// <summary>The number of parameters.</summary>
		int Count { get; }
		/// <summary>The parameter at an index.</summary>
		IParameter this[int index] { get; }
		/// <summary>The diagram (a blank bitmap when the set has none).</summary>
		RasterImageBearer DiagramBearer { get; }
	}
}
