// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestPluginProviderGroup: see README.md, "Stand-ins".
using System;
using Agilent.B1500.Scripting.Program.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The tests of a library offered as program components, with their own category filter.
	/// </summary>
	public interface IApplicationTestPluginProviderGroup : IProgramComponentProviderGroup
	{
		/// <summary>The categories and target models for this group's filter (one stable object, brought up to date on each read).</summary>
		IApplicationTestCategorySet Categories { get; }
		/// <summary>The tests that pass the filter, as an IProgramComponentProvider[] (each element is also an IApplicationTestDescriptor).</summary>
		object Categorize();
	}
}
