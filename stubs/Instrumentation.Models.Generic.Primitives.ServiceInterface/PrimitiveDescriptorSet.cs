// Stand-in for a framework type of Instrumentation.Models.Generic.Primitives.ServiceInterface (a set of resources or terminals): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
	/// <summary>
	/// A list of resource or terminal descriptors, found by name.
	/// </summary>
	public class PrimitiveDescriptorSet : DescriptorSet, IResourceDescriptorSet, ITerminalDescriptorSet
	{
		/// <summary>Creates a set of the given descriptors, in their order.</summary>
		public PrimitiveDescriptorSet(IEnumerable<IDescriptor> items) : base(items)
		{
		}
	}
}
