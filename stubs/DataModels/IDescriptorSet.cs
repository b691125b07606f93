// Stand-in for the framework type DataModels.IDescriptorSet: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// An ordered, read-only list of descriptors, such as the choices of a parameter.
	/// </summary>
	public interface IDescriptorSet
	{
		/// <summary>The number of descriptors.</summary>
		int Count { get; }
		/// <summary>The descriptor at an index.</summary>
		IDescriptor this[int index] { get; }
		/// <summary>The index of the descriptor with the name of <paramref name="item"/>, or -1.</summary>
		int IndexOf(IDescriptor item);
	}
}
