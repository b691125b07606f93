// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IResourceParameter: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A parameter whose value is one of a set of resources (e.g. a measurement unit).
	/// </summary>
	public interface IResourceParameter : IParameter
	{
		/// <summary>The chosen resource (an element of <see cref="Values"/>, or null).</summary>
		/// <exception cref="ArgumentOutOfRangeException">Set: the resource is not in <see cref="Values"/>.</exception>
		IDescriptor Value { get; set; }
		/// <summary>The resources to choose from.</summary>
		IResourceDescriptorSet Values { get; }
		/// <summary>The value as a script expression ("" for none).</summary>
		string ValueScript { get; set; }
	}
}
