// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.ITerminalParameter: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A parameter whose value is one of a set of terminals.
	/// </summary>
	public interface ITerminalParameter : IParameter
	{
		/// <summary>The chosen terminal (an element of <see cref="Values"/>, or null).</summary>
		/// <exception cref="ArgumentOutOfRangeException">Set: the terminal is not in <see cref="Values"/>.</exception>
		IDescriptor Value { get; set; }
		/// <summary>The terminals to choose from (an ITerminalDescriptorSet).</summary>
		IDescriptorSet Values { get; }
	}
}
