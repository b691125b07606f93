// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestDefinition: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// An editable copy of a test definition: recalled from or stored to the library through
	/// <see cref="IApplicationTestSetupFixture"/>.
	/// </summary>
	public interface IApplicationTestDefinition
	{
		/// <summary>The profile (password, read-only flag, ...), writable.</summary>
		IApplicationTestProfile Profile { get; }
		/// <summary>The test name (unique in the library).</summary>
		string Name { get; set; }
		/// <summary>The description (may be multi-language text, see DataModels.LanguageFilter).</summary>
		string Description { get; set; }
		/// <summary>The names of the categories the test belongs to.</summary>
		string[] CategoryNames { get; set; }
		/// <summary>The instrument models the test is meant for.</summary>
		string[] TargetModels { get; set; }
		/// <summary>The names of other tests of the library that this test uses.</summary>
		string[] UsedTests { get; set; }
	}
}
