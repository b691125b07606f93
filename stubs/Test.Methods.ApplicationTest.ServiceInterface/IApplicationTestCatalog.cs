// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestCatalog: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The tests of a library, with the category and target-model filter that selects the ones shown.
	/// </summary>
	public interface IApplicationTestCatalog
	{
		/// <summary>The categories and target models of the library (one stable object, brought up to date on each read).</summary>
		IApplicationTestCategorySet Categories { get; }
		/// <summary>All tests, ordered by name.</summary>
		IApplicationTestDescriptor[] Uncategorize();
		/// <summary>The tests that have an enabled category and a chosen target model, ordered by name.</summary>
		IApplicationTestDescriptor[] Categorize();
	}
}
