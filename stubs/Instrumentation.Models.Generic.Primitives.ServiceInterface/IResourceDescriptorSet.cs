// Stand-in for the framework type Instrumentation.Models.Generic.Primitives.ServiceInterface.IResourceDescriptorSet: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
	/// <summary>
	/// The resources (e.g. measurement units) that a resource parameter may take.
	/// </summary>
	public interface IResourceDescriptorSet : IDescriptorSet
	{
		/// <summary>The index of the resource named as <paramref name="item"/>, or -1.</summary>
		new int IndexOf(IDescriptor item);
		/// <summary>The resource at an index.</summary>
		new IDescriptor this[int index] { get; }
	}
}
