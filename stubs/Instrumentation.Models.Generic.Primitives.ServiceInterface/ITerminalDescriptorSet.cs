// Stand-in for the framework type Instrumentation.Models.Generic.Primitives.ServiceInterface.ITerminalDescriptorSet: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
	/// <summary>
	/// The terminals that a terminal parameter may take.
	/// </summary>
	public interface ITerminalDescriptorSet : IDescriptorSet
	{
		/// <summary>The index of the terminal named as <paramref name="item"/>, or -1.</summary>
		new int IndexOf(IDescriptor item);
		/// <summary>The terminal at an index.</summary>
		new IDescriptor this[int index] { get; }
	}
}
